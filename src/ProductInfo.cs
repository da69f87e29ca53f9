/*
 * Compile-time string constants for the app's display name, bundle identifier, version string and
 * numeric build code.
 */
using UnityEngine;

public class ProductInfo : MonoBehaviour
{
	public const string productName = "Police Car Driver 3D:Simulator";
	public const string bundleIdentifier = "com.evratro.PoliceCarDriverSimulator3D";
	public const string bundleVersion = "1.0.2";
	public const string bundleVersionCode = "3"; // Iphone version name	
}
