// Stand-ins for the outside packages the scripts call: the EVP vehicle physics (no physics: it keeps the
// values the game sets), the AdColony rewarded videos, the AdmobAd, IAS_Manager and GoogleAnalytics ad and
// analytics plug-ins (they log what they are asked), and the torch asset's Torchelight script.
using System.Collections.Generic;
using UnityEngine;

namespace EVP
{
	public class VehicleController : MonoBehaviour
	{
		public float maxSpeedForward = 27f;
		public float maxDriveForce = 2000f;
		public float tireFriction = 1f;
		public float steeringOverdrive;
	}

	public class VehicleAudio : MonoBehaviour
	{
		public class EngineAudio
		{
			public float wheelsToEngineRatio = 13.6f;
			public int gears = 5;
		}

		public EngineAudio engine = new EngineAudio();
	}

	public class VehicleDamage : MonoBehaviour
	{
		public float multiplier = 1f;
		public float vertexRepairRate = 0.1f;
	}

	/// <summary>Keeps the touch buttons' states that the driving would read.</summary>
	public class VehicleStandardInput : MonoBehaviour
	{
		public bool race, reverse, left, right;

		public void FncBoolRace(bool value) { race = value; }
		public void FncBoolReverse(bool value) { reverse = value; }
		public void FncBoolLeft(bool value) { left = value; }
		public void FncBoolRight(bool value) { right = value; }

		public void FncBtnPressSet(string btnName)
		{
			if (btnName != "Btn_ResetVehicle") return;
			// Upright where it stands: the heading is kept, any tilt goes.
			Vector3 heading = transform.rotation * Vector3.forward;
			heading.y = 0f;
			transform.rotation = Quaternion.LookRotation(heading.magnitude > 1e-3f ? heading : Vector3.forward);
		}
	}
}

/// <summary>No ad network here: no video is available unless a test's own call makes one.</summary>
public static class AdColony
{
	public delegate void VideoFinishedDelegate(bool ad_was_shown);
	public delegate void V4VCResultDelegate(bool success, string name, int amount);

	public static VideoFinishedDelegate OnVideoFinished;
	public static V4VCResultDelegate OnV4VCResult;
	private static readonly Dictionary<string, int> videos = new Dictionary<string, int>();

	public static void Configure(string version, string appId, params string[] zoneIds) { }

	public static bool IsV4VCAvailable(string zoneId) { return videos.ContainsKey(zoneId); }

	public static void OfferV4VC(bool postPopup, string zoneId) { Play(zoneId); }

	public static void ShowV4VC(bool postPopup, string zoneId) { Play(zoneId); }

	/// <summary>For tests only: one video in the zone, paying that reward when played.</summary>
	public static void MakeVideoAvailable(string zoneId, int reward) { videos[zoneId] = reward; }

	private static void Play(string zoneId)
	{
		int reward = videos[zoneId];
		videos.Remove(zoneId);
		if (OnV4VCResult != null) OnV4VCResult(true, zoneId, reward);
		if (OnVideoFinished != null) OnVideoFinished(true);
	}
}

public class AdmobAd
{
	private static readonly AdmobAd instance = new AdmobAd();
	private bool loaded;

	public static AdmobAd Instance() { return instance; }

	/// <summary>Logs a load only when no interstitial is waiting already.</summary>
	public void LoadInterstitialAd(bool isHidden)
	{
		if (!loaded) Debug.Log("AdmobAd: load interstitial");
		loaded = true;
	}

	public void ShowInterstitialAd()
	{
		Debug.Log("AdmobAd: show interstitial");
		loaded = false;
	}
}

public class IAS_Manager
{
	public static readonly IAS_Manager Instance = new IAS_Manager();

	public void ResetMainBanners() { Debug.Log("IAS_Manager: reset main banners"); }
}

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics Instance { get; } = new GoogleAnalytics();

	public void LogScreen(string title) { Debug.Log("GoogleAnalytics: screen " + title); }
}

public class Torchelight : MonoBehaviour
{
	public float IntensityLight = 1f;
	public float MaxLightIntensity = 8f;
}
