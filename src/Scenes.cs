using UnityEngine;

// Esta clase sirve solo para colocar la ubicacion de cada escena.
public class Scenes : MonoBehaviour
{
	/// <summary>
	/// These must match scene names in the build exactly, or loading by name fails.
	/// </summary>
	public const string mainMenu = "S0_MainMenu";
	public const string selectLevel = "S0_SelectLevel";
	public const string scene1 = "S1_GamePlay";
}
