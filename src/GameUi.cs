/*
 * Runs the gameplay HUD and menus, but only in the S1_GamePlay scene: Awake finds the panels,
 * buttons and texts by name and hides most of them, Start finds the Player and its vehicle
 * scripts, and Update handles the Escape quit panel and the money popup. UI buttons are routed
 * through FncBtnPress by the button object's name, while hold buttons forward bools to the vehicle
 * input and nitro scripts. The mission flow runs FncSelectMission, then a mission button, then
 * FncMissionComplete. That last step reads the result label to either award money or offer a
 * rewarded video, whose callbacks resume play through SceneManager.FncSaveMe.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameUi : MonoBehaviour {

    private EVP.VehicleStandardInput VehicleStandardInputScript;
    private EVP.VehicleDamage VehicleDamageScript;
    private VehicleNitro VehicleNitroScript;
    private SceneManager SceneManagerScript;
    private GcObjectSpawner GcObjectSpawnerScript;

    private Button Btn_MissionType1;
    private Button Btn_MissionType2;
    private Button Btn_MissionType3;
	private Button Btn_Siren;
    private Button Btn_SaveMe;

    private Slider Slider_EnemyCarHealth;

    private Text Txt_Money;
    private Text Txt_PopupMoney;
    private Text Txt_MissionTime;
    private Text Txt_MissionPrizeValue;
    private Text Txt_TimeRemainingValue;
    private Text Txt_TotalMoneyEarnedValue;

    private GameObject Player;
    private GameObject Pnl_SelectMission;
    private GameObject Pnl_MissionComplete;
    private GameObject Pnl_Pause;
    private GameObject Pnl_Quit;
	private GameObject Pnl_AdvertLoading;

	private float SteerMobileTemp;
	private float ForwardMobileTemp;

    private float CarDamage = 0.0f;
    private float DamageReceived = 0.0f;
    private int MoneySpentOnRepair = 0;
    private int MissionTimeRemaining = 0;

    private bool BtnRaceTrue = false;
    private bool BtnReverseTrue = false;
    private bool BtnLeftTrue = false;
    private bool BtnRightTrue = false;
    private bool BtnRepairTrue = false;
    private bool SirenState = false;
	private bool isAdShownOnFail = true;

	void Awake ()
	{
		// AdColony callbacks and UI lookups happen only in the gameplay scene, so the callbacks
		// can rely on the panels found here.
		if(Application.loadedLevelName == "S1_GamePlay")
		{
			AdColony.OnVideoFinished = OnVideoFinished;
            AdColony.OnV4VCResult = OnV4VCResult;

			AwakeGetGameObjects();
			AwakeEnableDisableGameObjects();
		}
	}

	void Start ()
    {
		// The ad setup runs before the scene check, so AdColony is configured and an interstitial
		// is loaded in every scene that carries this script.
		AdColony.Configure ("1.0.2", "YOUR_ADCOLONY_APP_ID", new string[]{"YOUR_ADCOLONY_ZONE_ID_1","YOUR_ADCOLONY_ZONE_ID_2"});
		AdmobAd.Instance().LoadInterstitialAd(true);

        if(Application.loadedLevelName == "S1_GamePlay")
        {
			if(GoogleAnalytics.Instance)
			{
				GoogleAnalytics.Instance.LogScreen("Scene 1");
			}

            // The Player must already carry the "Player" tag, because StartGetComponents reads its
            // vehicle scripts right after this.
            Player = GameObject.FindGameObjectWithTag("Player");
            StartGetComponents();
            // "CurrentMoney" in PlayerPrefs is the saved total; GcObjectSpawner and
            // FncMissionComplete both add to it.
            Txt_Money.text = PlayerPrefs.GetInt("CurrentMoney").ToString();
        }
    }

    void Update ()
    {
        // The fields below are looked up in Awake only in the gameplay scene.
        if(Application.loadedLevelName != "S1_GamePlay")
            return;

        if (Input.GetKeyUp(KeyCode.Escape))
        {

            // Escape toggles the quit panel and keeps the pause state matched to it.
            if (Pnl_Quit.activeInHierarchy == true)
            {
                Pnl_Quit.SetActive(false);
                PauseGamePlay(false);
            }
            else
            {
                Pnl_Quit.SetActive(true);
                PauseGamePlay(true);
            }
        }

        // FncIncreaseMoney starts the popup at its local origin and animates it; once it comes
        // within 50 units of Txt_Money, it hides and the total is refreshed from PlayerPrefs.
        if(Txt_PopupMoney.gameObject.activeInHierarchy == true)
        {
            float distance = Vector3.Distance(Txt_PopupMoney.gameObject.transform.position,Txt_Money.gameObject.transform.position);
            if(distance < 50)
            {
                Txt_PopupMoney.gameObject.SetActive(false);
                Txt_Money.text = PlayerPrefs.GetInt("CurrentMoney").ToString();
            }
        }
	
	}

    /// <summary>
    /// Dispatches on the GameObject name of the pressed button, so each name string must match the
    /// scene exactly; a name that no case matches does nothing.
    /// </summary>
    public void FncBtnPress(Button btnName)
    {
        switch (btnName.name)
        {
            case "Btn_MainMenu":
                // The next scene starts loading asynchronously while the fader panel, found by
                // name on each press, plays its end transition.
                Application.LoadLevelAsync("S0_MainMenu");
                GameObject.Find("Pnl_Fader").GetComponent<SceneFader>().FncEndScene();
                break;
            case "Btn_Pause":
                Pnl_Pause.SetActive(true);
                PauseGamePlay(true);
                break;
            case "Btn_Resume":
                Pnl_Pause.SetActive(false);
                PauseGamePlay(false);
				AdmobAd.Instance().LoadInterstitialAd(true);
                break;
            case "Btn_Garage":
                Application.LoadLevelAsync("S0_SelectLevel");
                GameObject.Find("Pnl_Fader").GetComponent<SceneFader>().FncEndScene();
                break;
            case "Btn_ResetVehicle":
                VehicleStandardInputScript.FncBtnPressSet(btnName.name);
                break;
            case "Btn_Repair":
                break;
            case "Btn_MoreGames":
                Application.OpenURL("https://play.google.com/store/apps/developer?id=EVRATRO.COM");

                break;
			case "Btn_Siren":

				// This flips only the local flag and the Player's Siren; the button icons change
				// only through FncSirenState below.
				SirenState = !SirenState;

				if(SirenState == true)
				{
					Player.GetComponentInChildren<Siren>().FncSirenState(true);
				}
				else
				{
					Player.GetComponentInChildren<Siren>().FncSirenState(false);
				}

				break;
			case "Btn_SaveMe":

				// Shows the rewarded video straight away, with no pre- or post-popup; the outcome
				// arrives later in OnV4VCResult and OnVideoFinished.
				PlayV4VCAd("YOUR_ADCOLONY_ZONE_ID_1", false, false);
				AdmobAd.Instance().LoadInterstitialAd(true);

				break;
			case "Btn_Yes":

				Application.Quit();

				break;
			case "Btn_No":

				Pnl_Quit.SetActive(false);
				PauseGamePlay(false);

				break;
			case "Btn_RateUs":

				Application.OpenURL("https://play.google.com/store/apps/details?id=com.evratro.PoliceCarDriverSimulator3D");

				break;
            case "Btn_MissionType1":

				if(GoogleAnalytics.Instance)
				{
					GoogleAnalytics.Instance.LogScreen("Mission 1");
				}

				// Every mission start turns the siren on, except for the three car names excluded
				// here.
				if (Player.name != "PoliceCar_06" && Player.name != "PoliceCar_07" && Player.name != "PoliceCar_08") 
				{
                	Player.GetComponentInChildren<Siren> ().FncSirenState (true);
				}

                // Hides the dimming backdrop (the Image on the panel's parent) and closes the
                // selection panel through its animator flag.
                Pnl_SelectMission.transform.parent.GetComponent<Image>().enabled = false;
                Pnl_SelectMission.GetComponent<Animator>().SetBool("Open", false);

                SceneManagerScript.FncPreStartMis1();
                GcObjectSpawnerScript.FncSpawnStartMission1();

                // Int_MissionType is static; FncMissionComplete, OnVideoFinished and Btn_Continue
                // read it to pick prizes and end steps.
                SceneManager.Int_MissionType = 1;

                break;
            case "Btn_MissionType2":

				if(GoogleAnalytics.Instance)
				{
					GoogleAnalytics.Instance.LogScreen("Mission 2");
				}

				if (Player.name != "PoliceCar_06" && Player.name != "PoliceCar_07" && Player.name != "PoliceCar_08") 
				{
					Player.GetComponentInChildren<Siren> ().FncSirenState (true);
				}

                SceneManagerScript.FncStartMissionType2();

                // FncSelectMission sets the Btn_MissionType2 field's interactable state from the
                // car level each time it opens the panel.
                Pnl_SelectMission.transform.FindChild("Pnl_Buttons/Btn_MissionType2").GetComponent<Button>().interactable = false;
                Pnl_SelectMission.transform.parent.GetComponent<Image>().enabled = false;
                Pnl_SelectMission.GetComponent<Animator>().SetBool("Open", false);

                // Clears every Rigidbody constraint, undoing the position freeze that
                // PauseGamePlay applies.
                Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

                SceneManagerScript.FncEnemyVehicleDestroyed(false);

                // The enemy health bar starts at 0 and is shown for missions 2 and 3 only.
                Slider_EnemyCarHealth.value = 0.0f;
                Slider_EnemyCarHealth.gameObject.SetActive(true);

                SceneManager.Int_MissionType = 2;

                break;
            case "Btn_MissionType3":

				if(GoogleAnalytics.Instance)
				{
					GoogleAnalytics.Instance.LogScreen("Mission 3");
				}

				if (Player.name != "PoliceCar_06" && Player.name != "PoliceCar_07" && Player.name != "PoliceCar_08") 
				{
					Player.GetComponentInChildren<Siren> ().FncSirenState (true);
				}
 
                Pnl_SelectMission.transform.parent.GetComponent<Image>().enabled = false;
                Pnl_SelectMission.GetComponent<Animator>().SetBool("Open", false);

                Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

                SceneManagerScript.FncEnemyVehicleDestroyed(false);

                Slider_EnemyCarHealth.value = 0.0f;
                Slider_EnemyCarHealth.gameObject.SetActive(true);

                SceneManagerScript.FncStartMissionType3();

                SceneManager.Int_MissionType = 3;

                break;
            case "Btn_Continue":
				IAS_Manager.Instance.ResetMainBanners();
				AdmobAd.Instance().LoadInterstitialAd(true);
                Pnl_SelectMission.transform.parent.GetComponent<Image>().enabled = false;
                Pnl_MissionComplete.transform.parent.GetComponent<Animator>().SetBool("Open", false);

                // Missions 2 and 3 share the same end routine, which runs before the general
                // completion step.
                if(SceneManager.Int_MissionType == 2 || SceneManager.Int_MissionType == 3)
                    SceneManagerScript.FncEndMissionType2();

                SceneManagerScript.FncMissionCompleted();
                
                Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

                break;
        }
    }

    /// <summary>
    /// Each hold-button handler passes its bool straight to the Player's input script; reverse also
    /// goes to the nitro script.
    /// </summary>
    public void FncBtnRaceValue(bool boolValue)
    {
        VehicleStandardInputScript.FncBoolRace(boolValue);
    }

    public void FncBtnReverseValue(bool boolValue)
    {
        VehicleStandardInputScript.FncBoolReverse(boolValue);
        VehicleNitroScript.FncBoolReverse(boolValue);
    }

    public void FncBtnLeftValue(bool boolValue)
    {
        VehicleStandardInputScript.FncBoolLeft(boolValue);
    }

    public void FncBtnRightValue(bool boolValue)
    {
        VehicleStandardInputScript.FncBoolRight(boolValue);
    }

    public void FncBtnNitroValue(bool boolValue)
    {
        VehicleNitroScript.FncBoolNitro(boolValue);
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so these must be active in the scene when Awake
    /// runs; AwakeEnableDisableGameObjects deactivates several of them afterwards, so this call
    /// must come first.
    /// </summary>
    void AwakeGetGameObjects()
    {
        Pnl_SelectMission = GameObject.Find("Pnl_SelectMission");
        Pnl_MissionComplete = GameObject.Find("Pnl_MissionComplete");
        Pnl_Pause = GameObject.Find("Pnl_Pause");
        Pnl_Quit = GameObject.Find("Pnl_Quit");
		Pnl_AdvertLoading = GameObject.Find("Pnl_AdvertLoading");

        Btn_MissionType1 = GameObject.Find("Btn_MissionType1").GetComponent<Button>();
        Btn_MissionType2 = GameObject.Find("Btn_MissionType2").GetComponent<Button>();
        Btn_MissionType3 = GameObject.Find("Btn_MissionType3").GetComponent<Button >();
		Btn_Siren = GameObject.Find("Btn_Siren").GetComponent<Button>();
        Btn_SaveMe = GameObject.Find("Btn_SaveMe").GetComponent<Button>();

        Slider_EnemyCarHealth = GameObject.Find("Slider_EnemyCarHealth").GetComponent<Slider>();

        Txt_Money = GameObject.Find("Txt_Money").GetComponent<Text>();
        Txt_PopupMoney = GameObject.Find("Txt_PopupMoney").GetComponent<Text>();
        Txt_MissionTime = GameObject.Find("Txt_MissionTime").GetComponent<Text>();
        Txt_MissionPrizeValue = GameObject.Find("Txt_MissionPrizeValue").GetComponent<Text>();
        Txt_TimeRemainingValue = GameObject.Find("Txt_TimeRemainingValue").GetComponent<Text>();
        Txt_TotalMoneyEarnedValue = GameObject.Find("Txt_TotalMoneyEarnedValue").GetComponent<Text>();
    }

    void AwakeEnableDisableGameObjects()
    {
        Pnl_Pause.SetActive(false);
        Pnl_Quit.SetActive(false);

        Pnl_SelectMission.transform.parent.GetComponent<Image>().enabled = false;

        Txt_PopupMoney.gameObject.SetActive(false);

        Slider_EnemyCarHealth.value = 0.0f;
        Slider_EnemyCarHealth.gameObject.SetActive(false);

		// The siren icons start in the off state to match SirenState being false.
		Btn_Siren.transform.FindChild("Img_SirenOn").gameObject.SetActive(false);
		Btn_Siren.transform.FindChild("Img_SirenOff").gameObject.SetActive(true);

        Txt_MissionTime.text = string.Empty;

        Btn_SaveMe.transform.FindChild("Txt_AdColony").GetComponent<Text>().text = string.Empty;

		Pnl_AdvertLoading.SetActive(false);
    }

    void StartGetComponents()
    {
        VehicleStandardInputScript = Player.GetComponent<EVP.VehicleStandardInput>();
        VehicleDamageScript = Player.GetComponent<EVP.VehicleDamage>();
        VehicleNitroScript = Player.GetComponent<VehicleNitro>();
        SceneManagerScript = GetComponent<SceneManager>();
        GcObjectSpawnerScript = GetComponent<GcObjectSpawner>();
    }

    /// <summary>
    /// Only shows the popup; the saved total is raised in GcObjectSpawner.FncIncreaseMoney, and
    /// Update refreshes the visible total when the popup arrives.
    /// </summary>
    public void FncIncreaseMoney()
    {
        Txt_PopupMoney.gameObject.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

        Txt_PopupMoney.gameObject.SetActive(true);
        // The popup amount is the MoneyPerObject of the first spawn entry, the same value
        // GcObjectSpawner adds.
        Txt_PopupMoney.text = GcObjectSpawnerScript.SpawnObjects[0].MoneyPerObject.ToString();
        Txt_PopupMoney.gameObject.GetComponent<Animator>().Play(0);
    }

    public void FncDamage(float damage)
    {
    }

    public void FncRepair(bool repaired)
    {
    }

    /// <summary>
    /// Opens the mission panel and unlocks missions by the saved car level: below 0.25 only mission
    /// 1, from 0.25 to below 0.42 missions 1 and 2, and 0.42 or more all three. For example, a
    /// level of 0.3 enables mission 2 but not mission 3.
    /// </summary>
    public void FncSelectMission()
    {
		AdmobAd.Instance().LoadInterstitialAd(true);

        Pnl_SelectMission.transform.parent.GetComponent<Image>().enabled = true;
        Pnl_SelectMission.GetComponent<Animator>().SetBool("Open", true);

        if(PlayerPrefs.GetFloat("CurrentCarLevel") < 0.25f)
        {
            Btn_MissionType2.interactable = false;
            Btn_MissionType3.interactable = false;
        }
        else if (PlayerPrefs.GetFloat("CurrentCarLevel") >= 0.25f && PlayerPrefs.GetFloat("CurrentCarLevel") < 0.42f)
        {
            Btn_MissionType2.interactable = true;
            Btn_MissionType3.interactable = false;
        }
        else if (PlayerPrefs.GetFloat("CurrentCarLevel") >= 0.42f)
        {
            Btn_MissionType2.interactable = true;
            Btn_MissionType3.interactable = true;
        }

    }

    public void FncMissionComplete()
    {
		// The loading panel appears, the interstitial is shown 0.5 s later, and the panel is
		// hidden a further 0.5 s after that (see InvokeShowAd).
		Pnl_AdvertLoading.SetActive(true);
		Invoke("InvokeShowAd", 0.5f); 

        Pnl_SelectMission.transform.parent.GetComponent<Image>().enabled = true;
        Pnl_MissionComplete.transform.parent.GetComponent<Animator>().SetBool("Open", true);

        if(Slider_EnemyCarHealth.gameObject.activeInHierarchy == true)
            Slider_EnemyCarHealth.gameObject.SetActive(false);

        // The branch depends on the exact label text, which is set outside this class before this
        // call.
        if(Pnl_MissionComplete.transform.FindChild("Txt_Label").GetComponent<Text>().text == "Mission Complete")
        {
            if(SceneManager.Int_MissionType == 1)
            {
                GcObjectSpawnerScript.FncSpawnEndMission1();
                Txt_MissionPrizeValue.text = Values.Mission1_Prize.ToString();
            }
            if (SceneManager.Int_MissionType == 2)
            {
                Txt_MissionPrizeValue.text = Values.Mission2_Prize.ToString();
            }
            if (SceneManager.Int_MissionType == 3)
            {
                Txt_MissionPrizeValue.text = Values.Mission3_Prize.ToString();
            }

            // Worked example: 12 seconds left gives "12 x 200 = 2400", and with a prize of 5000
            // the total earned is 7400.
            Txt_TimeRemainingValue.text = MissionTimeRemaining + " x 200 = " + (MissionTimeRemaining * 200);
            // The prize is parsed back from the text just written, so a prize must render as an
            // integer; if the mission type is none of 1 to 3, the previous text is parsed instead.
            int MoneyEarned = (int.Parse(Txt_MissionPrizeValue.text) + (MissionTimeRemaining * 200));
            Txt_TotalMoneyEarnedValue.text = MoneyEarned.ToString();

            // Adds the reward to the saved total and shows the new value at once.
            PlayerPrefs.SetInt("CurrentMoney", PlayerPrefs.GetInt("CurrentMoney") + MoneyEarned);
            Txt_Money.text = PlayerPrefs.GetInt("CurrentMoney").ToString();

            Btn_SaveMe.gameObject.SetActive(false);
        }

		// Save Me is offered for both failure labels, and OnVideoFinished resumes both.
		if(Pnl_MissionComplete.transform.FindChild("Txt_Label").GetComponent<Text>().text == "Mission Failed" || 
			Pnl_MissionComplete.transform.FindChild("Txt_Label").GetComponent<Text>().text == "Vehicle Damaged")
        {
            // A failure earns nothing and offers Save Me with a cleared status line.
            Txt_MissionPrizeValue.text = "0";
            Txt_TimeRemainingValue.text = "0";
            Txt_TotalMoneyEarnedValue.text = "0";
            Btn_SaveMe.gameObject.SetActive(true);
            Btn_SaveMe.transform.FindChild("Txt_AdColony").GetComponent<Text>().text = string.Empty;
        }
    }

    /// <summary>
    /// Stores the time used by FncMissionComplete, so it has to be called before that method.
    /// </summary>
    public void FncTimeRemaining(int timeRemaining)
    {
        MissionTimeRemaining = timeRemaining;
    }

    public void FncRefreshMoney()
    {
        BtnRepairTrue = false;
    }

    /// <summary>
    /// Sets the flag and swaps the two child icons so the button matches the given siren state.
    /// </summary>
    public void FncSirenState(bool sirenState)
    {
        SirenState = sirenState;

        if(SirenState == true)
        {
			Btn_Siren.transform.FindChild("Img_SirenOn").gameObject.SetActive(true);
			Btn_Siren.transform.FindChild("Img_SirenOff").gameObject.SetActive(false);
        }
        else
        {
			Btn_Siren.transform.FindChild("Img_SirenOn").gameObject.SetActive(false);
			Btn_Siren.transform.FindChild("Img_SirenOff").gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// With true, pausing disables every AudioSource that FindObjectsOfType returns and freezes the
    /// Player's position; with false, resuming re-enables them and clears all constraints.
    /// </summary>
    void PauseGamePlay(bool _gameState)
    {
        AudioSource[] Audio = FindObjectsOfType<AudioSource>();

        if (_gameState)
        {
            for (int i = 0; i < Audio.Length; i++)
            {
                Audio[i].enabled = false;
            }
            Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
        }
        else
        {
            for (int i = 0; i < Audio.Length; i++)
            {
                Audio[i].enabled = true;
            }
            Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        }
    }

	/// <summary>
	/// If a rewarded video is ready, this clears the status text and either offers it with a prompt
	/// or shows it directly. Otherwise, it configures AdColony again and tells the player no video
	/// is available.
	/// </summary>
	public void PlayV4VCAd( string zoneID, bool prePopup, bool postPopup) 
	{
		if( AdColony.IsV4VCAvailable(zoneID))
		{
			Btn_SaveMe.transform.FindChild("Txt_AdColony").GetComponent<Text>().text = string.Empty;

			if( prePopup ) 
			{
				AdColony.OfferV4VC(postPopup, zoneID);
			}
			else 
			{ 
				AdColony.ShowV4VC(postPopup, zoneID);
			}
		}
		else
		{
			AdColony.Configure ("1.0.2", "YOUR_ADCOLONY_APP_ID", new string[]{"YOUR_ADCOLONY_ZONE_ID_1", "YOUR_ADCOLONY_ZONE_ID_2"});
			Btn_SaveMe.transform.FindChild("Txt_AdColony").GetComponent<Text>().text = "Video Not Available";
		}
	}
	
    /* Callback triggered with the result of a rewarded video. */
    private void OnV4VCResult (bool success, string name, int amount)
	{
		// On failure only the status text changes; resuming play is handled in OnVideoFinished.
		if(success == true)
		{
		}
		else
		{
            Btn_SaveMe.transform.FindChild("Txt_AdColony").GetComponent<Text>().text = "Video Failed...";
		}
	}
	
    /* Callback triggered when the ad is closed. */
	private void OnVideoFinished (bool ad_was_shown)
	{
        // Runs whether or not the ad was actually shown, and always closes the result panel.
        Btn_SaveMe.transform.FindChild("Txt_AdColony").GetComponent<Text>().text = string.Empty;

        Pnl_SelectMission.transform.parent.GetComponent<Image>().enabled = false;
        Pnl_MissionComplete.transform.parent.GetComponent<Animator>().SetBool("Open", false);

		// Both failure labels that offer Save Me resume play; "Mission Complete" just closes the panel.
		if(Pnl_MissionComplete.transform.FindChild("Txt_Label").GetComponent<Text>().text == "Mission Failed" ||
			Pnl_MissionComplete.transform.FindChild("Txt_Label").GetComponent<Text>().text == "Vehicle Damaged")
		{
			// Missions 2 and 3 show the enemy health bar again, lowered by 0.3 and clamped at 0;
			// for example, 0.5 becomes 0.2 and 0.1 becomes 0.
			if(SceneManager.Int_MissionType != 1)
			{
				Slider_EnemyCarHealth.gameObject.SetActive(true);

				Slider_EnemyCarHealth.value -= 0.3f;

				if(Slider_EnemyCarHealth.value < 0.0f)
					Slider_EnemyCarHealth.value = 0.0f;
			}
			
			SceneManagerScript.FncSaveMe();
		}
	}

	/// <summary>
	/// Shows the loaded interstitial, requests new loads, and schedules the loading panel to be
	/// hidden.
	/// </summary>
	void InvokeShowAd()
	{
		AdmobAd.Instance().ShowInterstitialAd();
		AdmobAd.Instance().LoadInterstitialAd(true);
		AdmobAd.Instance().LoadInterstitialAd(true);
		Invoke("InvokeHideAdvertLoadingScreen", 0.5f);
		AdmobAd.Instance().LoadInterstitialAd(true);
	}

	void InvokeHideAdvertLoadingScreen()
	{
		Pnl_AdvertLoading.SetActive(false);
	}
}
