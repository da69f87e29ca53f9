/*
 * Three choices for an item's visual effect: pulsing, fading or none.
 */
using UnityEngine;

public enum ItemEffect
{
    Pulsing, Fade, None
}
