/*
 * Draws an immediate-mode label and horizontal slider each GUI pass.
 */
using UnityEngine;

public class TorchSlider : MonoBehaviour {
	
	public GameObject TorcheObj;
	public GUISkin SkinSlider;
	
	void OnGUI(){		
		GUI.Label(new Rect(25,25,150,30), "Light Intensity",SkinSlider.label);
		
			// The slider reads and writes the Torchelight component's IntensityLight, clamped from
			// zero to its MaxLightIntensity.
			TorcheObj.GetComponent<Torchelight>().IntensityLight = GUI.HorizontalSlider(
															new Rect(25,50,150,30),
															TorcheObj.GetComponent<Torchelight>().IntensityLight,0,
															TorcheObj.GetComponent<Torchelight>().MaxLightIntensity,
					SkinSlider.horizontalSlider,SkinSlider.horizontalSliderThumb);
		}
	
	}
