/*
 * Four tag-name constants; Siren finds the game controller through gameController.
 */
using UnityEngine;

public class Tags : MonoBehaviour
{
	public const string gameController = "GameController";
	public const string player = "Player";
	public const string police = "Police";
	public const string audience = "Audience";
}
