using UnityEngine;

/// <summary>
/// On each police car. While Nitro is held and Reverse is not, the top speed is the car's speed stat
/// plus its nitro stat; otherwise it is the speed stat alone, as SceneManager sets it.
/// </summary>
public class VehicleNitro : MonoBehaviour
{
	private EVP.VehicleController EvpVehicleControllerScript;

	private bool NitroTrue;
	private bool ReverseTrue;

	void Awake ()
	{
		EvpVehicleControllerScript = GetComponent<EVP.VehicleController>();
	}

	public void FncBoolNitro (bool boolValue)
	{
		NitroTrue = boolValue;
		FncUpdateMaxSpeed();
	}

	public void FncBoolReverse (bool boolValue)
	{
		ReverseTrue = boolValue;
		FncUpdateMaxSpeed();
	}

	private void FncUpdateMaxSpeed ()
	{
		if(NitroTrue && !ReverseTrue)
		{
			EvpVehicleControllerScript.maxSpeedForward = PlayerPrefs.GetFloat("Car_SpeedValue") + PlayerPrefs.GetFloat("Car_NitroValue");
		}
		else
		{
			EvpVehicleControllerScript.maxSpeedForward = PlayerPrefs.GetFloat("Car_SpeedValue");
		}
	}
}
