/*
 * Runs the main menu. On wake it keeps the screen from sleeping and hides the quit panel. On start
 * it sets up ads and logs the screen. The Escape key toggles the quit panel, and every button
 * routes through FncBtnPress.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuUi : MonoBehaviour 
{
	private GameObject Pnl_Quit;

    // Use this for initialization
    private void Awake()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// GameObject.Find skips inactive objects, so the panel is found while still active and
		// hidden right after, keeping the reference for Update and FncBtnPress.
		Pnl_Quit = GameObject.Find("Pnl_Quit");
		Pnl_Quit.SetActive(false);
	}

	// Use this for initialization
	void Start () 
	{
		AdColony.Configure("1.0.2", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID_1","YOUR_ADCOLONY_ZONE_ID_2");
		AdmobAd.Instance().LoadInterstitialAd(true);
	
		GoogleAnalytics.Instance.LogScreen("Main Menu");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (Pnl_Quit.activeInHierarchy)
			{
				Pnl_Quit.SetActive(false);
			}
			else
			{
				Pnl_Quit.SetActive(true);
			}

		}
	}

	public void FncBtnPress (Button btnName)
	{
		// Dispatches on the button object's name, so a renamed button matches no case and does
		// nothing.
		switch(btnName.name)
		{
		case "Btn_Next":
			// Starts loading the next build index in the background, then has Pnl_Fader play its
			// closing transition.
			Application.LoadLevelAsync(Application.loadedLevel+1);
			GameObject.Find ("Pnl_Fader").GetComponent<SceneFader>().FncEndScene();
			break;
		case "Btn_MoreGames":			
			Application.OpenURL("https://play.google.com/store/apps/developer?id=EVRATRO.COM");
			break;
		case "Btn_Yes":
			Application.Quit();
			break;
		case "Btn_No":
			Pnl_Quit.SetActive(false);
			break;
		case "Btn_RateUs":
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.evratro.PoliceCarDriverSimulator3D");
			break;
		}
	}	
	
	private void OnVideoFinished(bool ad_was_shown)
	{
	}
}
