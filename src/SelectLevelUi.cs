/*
 * Drives a car selection screen in which the player cycles through ten police car models, buys
 * locked cars, buys upgrades for the selected car's stats, and earns money by watching reward
 * videos. Every persistent value lives in PlayerPrefs: money, the selected car id, the per-car
 * unlock flags, and each stat's start, current and final values. Stat values are re-read into
 * fields before they are shown or priced. UI buttons call FncBtnPress or FncUpgradeCar with
 * themselves as the argument, and each is dispatched by its GameObject name. Changing car is a
 * two-step flow: the Next/Prev buttons set a direction flag and start the tunnel animation, and
 * the public FncChangeCar and FncChangeCarStates then swap the visible model and refresh stats,
 * prices and lock state.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLevelUi : MonoBehaviour 
{
	#region Variables:
	/// <summary>
	/// Indexed directly by CurrentCar, which FncChangeCar wraps within 0..9, so the array needs at
	/// least ten entries. Only the entry for the selected car is kept active.
	/// </summary>
	public GameObject[] PoliceCars;
	/// <summary>
	/// Set to the first array entry in Awake and used only as the reference position and rotation
	/// in ResetCarPosition.
	/// </summary>
	private GameObject PlayerCar;

	/// <summary>
	/// Index of the shown car, from 0 to 9. It is saved to "CurrentCarId" only when Start Game is
	/// pressed. RequiredMoney also uses it as a price multiplier of CurrentCar + 1.
	/// </summary>
	private int CurrentCar;

	/// <summary>
	/// Sum of the five shown stat values divided by 480, as computed in ShowCarSpecs. It drives the
	/// level star fill and is stored under "CurrentCarLevel".
	/// </summary>
	private float CurrentCarLevel;

	/// <summary>
	/// Each stat has a start, current and final triple, copied from PlayerPrefs by
	/// GetStartCurFinalStats. An upgrade is offered while Current &lt; Final, and its price grows
	/// with Current - Start.
	/// </summary>
	private float StartArmor, CurrentArmor, FinalArmor;
	private float StartSpeed, CurrentSpeed, FinalSpeed;
	private float StartAcceleration, CurrentAcceleration, FinalAcceleration;
	private float StartHandling, CurrentHandling, FinalHandling;
	private float StartNitro, CurrentNitro, FinalNitro;
	private float StartRepairSpeed, CurrentRepairSpeed, FinalRepairSpeed;

	/// <summary>
	/// Cached copy of the "CurrentMoney" pref. The buy-car and video-reward paths reload it from
	/// PlayerPrefs before changing it, and each purchase writes it back straight away.
	/// </summary>
	private int Int_CurrentMoney;
	/// <summary>
	/// Price of the next upgrade step, written only by RequiredMoney and compared against money in
	/// FncUpgradeCar.
	/// </summary>
	private int Int_RequiredMoney;
	/// <summary>
	/// Price of the car the player last failed to buy. It stays 0 until such a failure, and
	/// OnV4VCResult compares the rewarded balance against it.
	/// </summary>
	private int Int_CarPrice;


	/// <summary>
	/// Looked up by name in AwakeGetGameObjects, so each object must exist and be active in the
	/// scene when Awake runs.
	/// </summary>
	private GameObject Pnl_Parent;
	private GameObject Pnl_TopMenu;
	private GameObject Pnl_TopSubMenu;
	private GameObject Pnl_SubMenuUpgrade;
	private GameObject Pnl_BuyUpgrades;
	private GameObject Pnl_Quit;
	private GameObject Btn_StartGame;
	private GameObject Btn_BuyCar;
	private GameObject Btn_BuyArmor;
	private GameObject Btn_BuySpeed;
	private GameObject Btn_BuyAcceleration;
	private GameObject Btn_BuyHandling;
	private GameObject Btn_BuyNitro;

	/// <summary>
	/// Each stat has two sliders: "Current" shows the stored value, and "Next" shows the value
	/// after one +5 upgrade, or the same value when no upgrade is left.
	/// </summary>
	private Slider Sld_ArmorNext;
	private Slider Sld_ArmorCurrent;
	private Slider Sld_SpeedNext;
	private Slider Sld_SpeedCurrent;
	private Slider Sld_AccelNext;
	private Slider Sld_AccelCurrent;
	private Slider Sld_HandlingNext;
	private Slider Sld_HandlingCurrent;
	private Slider Sld_NitroNext;
	private Slider Sld_NitroCurrent;


	private Text Txt_MoneyInBank;
	private Text Txt_CarPrice;
	private Text Txt_AdColony;
	private Text Txt_UpgradeFinished;

	/// <summary>
	/// Fill image whose fillAmount is set to CurrentCarLevel, a value from 0 to 1 when every stat
	/// stays within its slider scale.
	/// </summary>
	private Image Img_LevelStarsFg;
	private Image Img_BgMoneyTxt;
	private Image Img_Lock;
	private Image Img_NotEnoughMoney;

	/// <summary>
	/// Direction for FncChangeCar, with true meaning the next index. It is set by the Btn_NextCar
	/// and Btn_PrevCar cases before the tunnel animation starts.
	/// </summary>
	private bool NextCar;

	/// <summary>
	/// Found on the same GameObject in Awake. Its GetCarSpecs is called before the stat prefs are
	/// read for a car, and its SetCarSpecs after a stat pref is raised.
	/// </summary>
	private CarSelection CarSelectionScript;
	private BaseTunnel BaseTunnelScript;
	#endregion


	#region Monobehaviour Functions:
	/// <summary>
	/// Order matters here: UI references are looked up before anything writes to them, the
	/// first-run money is seeded before it is read, and the lock state is applied last because it
	/// depends on both CurrentCar and the found objects.
	/// </summary>
	private void Awake()
	{

		// Video functions
		AdColony.OnVideoFinished = this.OnVideoFinished;
		// The reward callbacks are hooked up before any video can be requested, so a reward is
		// always routed to OnV4VCResult.
		AdColony.OnV4VCResult = this.OnV4VCResult;

		// Unlock the first car money for no money spend for the first time
		PlayerPrefs.SetInt("Car1_Locked", 1);

		// Get CarSelection script
		CarSelectionScript = GetComponent<CarSelection>();

		// Current car ID
		CurrentCar = PlayerPrefs.GetInt("CurrentCarId");

		// Disable all cars
		for(var i = 0; i < PoliceCars.Length; i ++)
		{
			// Every model is hidden first, so only the one at CurrentCar ends up visible.
			// CurrentCar comes from "CurrentCarId", which GetInt returns as 0 when the key is
			// missing.
			PoliceCars[i].SetActive(false);
		}
		// Enable the car that user has selected
		PoliceCars[CurrentCar].SetActive(true);
		// Current car
		PlayerCar = PoliceCars[0];

		// This must run before StartEnableDisableGameObjects. GameObject.Find only returns active
		// objects, so panels have to be found while they are still active and are hidden
		// afterwards.
		AwakeGetGameObjects();

		// Hides the sub menus, quit panel, lock and not-enough-money image, and clears the status
		// texts, so the screen opens in a neutral state before CarLockedState decides what to
		// show.
		StartEnableDisableGameObjects();

		// "FirstGameRun" reads as 0 on a fresh install, so this block runs once. It then writes 1
		// so that later launches keep the saved money.
		if(PlayerPrefs.GetInt("FirstGameRun") < 1)
		{
			CarSelectionScript.FirstGameRun();
			PlayerPrefs.SetInt("FirstGameRun", 1);
			// Seeds the balance before the read below. Without it a new player would start with 0,
			// which GetInt returns for the missing key.
			PlayerPrefs.SetInt("CurrentMoney", Values.GameStartMoney);// Initial Cash
		}

		// The field and the "$ " label are filled here, so the FncUpgradeCar and RequiredMoney
		// paths have a current balance even before any button is pressed.
		Int_CurrentMoney = PlayerPrefs.GetInt("CurrentMoney");
		Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;

		// Locked state
		CarLockedState();
	}

	/// <summary>
	/// Runs after every Awake. It configures the video SDK, preloads an interstitial, logs the
	/// screen, and then loads and displays the stats of the car chosen in Awake. GetCarSpecs must
	/// precede ShowCarSpecs, because ShowCarSpecs reads the stat prefs that the selected car is
	/// expected to populate.
	/// </summary>
	private void Start()
	{
		// AdColony Ad !
		AdColony.Configure("1.0.2", // Arbitrary version number for your app (optional)
		                   "YOUR_ADCOLONY_APP_ID", // AdColony app ID (required)
		                   "YOUR_ADCOLONY_ZONE_ID_1", // Zone ID of first video ad : Skip Video (required - see documentation)
		                   "YOUR_ADCOLONY_ZONE_ID_2");// Add as many zone IDs as you need
		
		// Prepare load / cache interstitial ad for next state / scene(Limited)
		AdmobAd.Instance().LoadInterstitialAd(true);

        // Google Analytics
		if(GoogleAnalytics.Instance)
		GoogleAnalytics.Instance.LogScreen("Selection Scene");

		// Current Stats
		CarSelectionScript.GetCarSpecs(CurrentCar);
		// Show Stats of the car
		ShowCarSpecs();
	}

	/// <summary>
	/// Escape toggles the quit confirmation panel, so pressing it twice closes the panel again.
	/// </summary>
	private void Update()
	{
		// GetKeyUp fires once per release, which keeps a held key from toggling the panel every
		// frame.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(Pnl_Quit.activeInHierarchy)
			{
				Pnl_Quit.SetActive(false);
			}
			else
			{
				Pnl_Quit.SetActive(true);
			}
		}
	}
	#endregion


	#region Main Menu Functions:
	/// <summary>
	/// Dispatch uses the clicked Button's GameObject name, so renaming a button in the scene
	/// silently detaches it from its case. Names that match no case do nothing.
	/// </summary>
	public void FncBtnPress(Button btnName)
	{
		switch(btnName.name)
		{
		case "Btn_StartGame":
			// The chosen car is persisted only here, so browsing cars without starting leaves
			// "CurrentCarId" unchanged for the next visit.
			PlayerPrefs.SetInt("CurrentCarId", CurrentCar);
			Application.LoadLevelAsync("S1_GamePlay");
			// The fade-out is triggered after the async load begins and needs an active object
			// named "Pnl_Fader" that carries a SceneFader.
			GameObject.Find("Pnl_Fader").GetComponent<SceneFader>().FncEndScene();
			break;
		case "Btn_Back":
			// Returns to the scene one build index before the current one, so the build order has
			// to keep the previous menu right before this scene.
			Application.LoadLevel(Application.loadedLevel-1);
			break;
		case "Btn_WatchVideo":
			Txt_AdColony.text = string.Empty;
			Debug.Log ("Video Playing");
			// The first flag being true makes PlayV4VCAd call OfferV4VC, which shows the pre-video
			// popup instead of playing the video directly.
			PlayV4VCAd ("YOUR_ADCOLONY_ZONE_ID_2", true, false);
			break;
		case "Btn_NextCar":
			Txt_AdColony.text = string.Empty;
			// The flag is set before the animation starts, because FncChangeCar reads it later to
			// pick the direction.
			NextCar = true;
			MoveBaseTunnel();
			break;
		case "Btn_PrevCar":
			Txt_AdColony.text = string.Empty;
			NextCar = false;
			MoveBaseTunnel();
			break;
		case "Btn_BuyCar":
			// Money is reloaded from PlayerPrefs first, so a reward credited since the last read
			// counts toward the car price.
			Int_CurrentMoney = PlayerPrefs.GetInt("CurrentMoney");
			Debug.Log("Current Money: " + Int_CurrentMoney);
			FncBuyCar();
			break;


			// Top Sub Menu Buttons
		case "Btn_Paint":
			// Paint and Upgrade only switch the upgrade sub menu, with Paint hiding it and Upgrade
			// showing it.
			Pnl_SubMenuUpgrade.SetActive(false);
			break;
		case "Btn_Upgrade":
			Pnl_SubMenuUpgrade.SetActive(true);
			break;


			// Quit Panel
		case "Btn_Yes":
			Application.Quit();
			break;
		case "Btn_No":
			Pnl_Quit.SetActive(false);
			break;
		case "Btn_RateUs":
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.policecardriving");
		break;


		// Exactly one stat buy button is left active. RequiredMoney locates buy buttons with
		// GameObject.Find, which skips inactive objects, so this step determines which stat gets
		// priced.
		case "Btn_UpgradeArmor":
			Pnl_BuyUpgrades.SetActive(true);
			Btn_BuyArmor.SetActive(true);
			Btn_BuySpeed.SetActive(false);
			Btn_BuyAcceleration.SetActive(false);
			Btn_BuyHandling.SetActive(false);
			Btn_BuyNitro.SetActive(false);
			// Stats are refreshed before pricing because RequiredMoney reads the Current and Start
			// fields. For example, car index 1 with armor 10 above start gives 10 * 1000 * 2 =
			// 20000.
			GetStartCurFinalStats();
			RequiredMoney();
			break;
		case "Btn_UpgradeSpeed":
			Pnl_BuyUpgrades.SetActive(true);
			Btn_BuyArmor.SetActive(false);
			Btn_BuySpeed.SetActive(true);
			Btn_BuyAcceleration.SetActive(false);
			Btn_BuyHandling.SetActive(false);
			Btn_BuyNitro.SetActive(false);
			GetStartCurFinalStats();
			RequiredMoney();
			break;
		case "Btn_UpgradeAccel":
			Pnl_BuyUpgrades.SetActive(true);
			Btn_BuyArmor.SetActive(false);
			Btn_BuySpeed.SetActive(false);
			Btn_BuyAcceleration.SetActive(true);
			Btn_BuyHandling.SetActive(false);
			Btn_BuyNitro.SetActive(false);
			GetStartCurFinalStats();
			RequiredMoney();
			break;
		case "Btn_UpgradeHandling":
			Pnl_BuyUpgrades.SetActive(true);
			Btn_BuyArmor.SetActive(false);
			Btn_BuySpeed.SetActive(false);
			Btn_BuyAcceleration.SetActive(false);
			Btn_BuyHandling.SetActive(true);
			Btn_BuyNitro.SetActive(false);
			GetStartCurFinalStats();
			RequiredMoney();
			break;
		case "Btn_UpgradeNitro":
			Pnl_BuyUpgrades.SetActive(true);
			Btn_BuyArmor.SetActive(false);
			Btn_BuySpeed.SetActive(false);
			Btn_BuyAcceleration.SetActive(false);
			Btn_BuyHandling.SetActive(false);
			Btn_BuyNitro.SetActive(true);
			GetStartCurFinalStats();
			RequiredMoney();
			break;
		// The five stat buy buttons are hidden here, so RequiredMoney prices the repair step.
		case "Btn_UpgradeRepair":
			Pnl_BuyUpgrades.SetActive(true);
			Btn_BuyArmor.SetActive(false);
			Btn_BuySpeed.SetActive(false);
			Btn_BuyAcceleration.SetActive(false);
			Btn_BuyHandling.SetActive(false);
			Btn_BuyNitro.SetActive(false);
			GetStartCurFinalStats();
			RequiredMoney();
			break;
		}
	}

	/// <summary>
	/// Handles a stat buy button. It refreshes the stat fields, checks that money is positive and
	/// the stat is below its final value, and then charges Int_RequiredMoney for a +5 step. That
	/// price must already have been set by the matching Btn_Upgrade case, which runs RequiredMoney
	/// before the buy button becomes visible.
	/// </summary>
	public void FncUpgradeCar(Button btnName)
	{
		Txt_UpgradeFinished.text = string.Empty;
		// The Current, Start and Final fields may be stale after a car change, so they are
		// reloaded before the comparisons below.
		GetStartCurFinalStats();
		switch(btnName.name)
		{
		case "Btn_BuyArmor":
			// Money must be strictly positive and the stat must still be under its cap. For
			// example, armor 95 with a final value of 100 passes, and 100 falls through to "No
			// Upgrade Available".
			if(Int_CurrentMoney > 0 && CurrentArmor < FinalArmor)
			{
				// The start-value and above-start branches below do the same work. The price
				// difference between them is already built into Int_RequiredMoney by
				// RequiredMoney.
				if(CurrentArmor == StartArmor)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_ArmorValue", (CurrentArmor+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						// The balance is written back in the same step as the stat, so the new
						// stat and the reduced money are both stored together.
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						// Short of money: the money background flashes dark red and is reset to
						// black one second later by ResetBgMoneyTextColor.
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}
				else if(CurrentArmor > StartArmor)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_ArmorValue", (CurrentArmor+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}

				// Re-reading the stats and re-pricing after the purchase updates the button label
				// to the next step. For example, on car index 0 armor moves from start to start +
				// 5, and the price goes from 1000 to 5 * 1000 * 1 = 5000.
				GetStartCurFinalStats();
				RequiredMoney();
			}
			else if(Int_CurrentMoney <= 0)
			{
				// A zero or negative balance gets the same red flash but no price check.
				Img_BgMoneyTxt.color = new Color32(150,0,0,255);
				Invoke("ResetBgMoneyTextColor", 1);
			}
			else
			{
				// Reached when the stat is at or above its final value while money is positive.
				// The message is cleared one second later by UpgradeFinished.
				print("Upgrade Finished");
				Txt_UpgradeFinished.text = "No Upgrade Available";
				Invoke("UpgradeFinished", 1);
			}
			break;
		// Same flow as armor, applied to the speed prefs.
		case "Btn_BuySpeed":
			if(Int_CurrentMoney > 0 && CurrentSpeed < FinalSpeed)
			{
				if(CurrentSpeed == StartSpeed)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_SpeedValue", (CurrentSpeed+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}
				else if(CurrentSpeed > StartSpeed)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_SpeedValue", (CurrentSpeed+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}

				GetStartCurFinalStats();
				RequiredMoney();
			}
			else if(Int_CurrentMoney <= 0)
			{
				Img_BgMoneyTxt.color = new Color32(150,0,0,255);
				Invoke("ResetBgMoneyTextColor", 1);
			}
			else
			{
				print("Upgrade Finished");
				Txt_UpgradeFinished.text = "No Upgrade Available";
				Invoke("UpgradeFinished", 1);
			}
			break;
		// The case name matches the scene object "Btn_BuyAccel", which is also the name
		// AwakeGetGameObjects and RequiredMoney look up.
		case "Btn_BuyAccel":
			if(Int_CurrentMoney > 0 && CurrentAcceleration < FinalAcceleration)
			{
				if(CurrentAcceleration == StartAcceleration)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_AccelerationValue", (CurrentAcceleration+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}
				else if(CurrentAcceleration > StartAcceleration)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_AccelerationValue", (CurrentAcceleration+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}

				GetStartCurFinalStats();
				RequiredMoney();
			}
			else if(Int_CurrentMoney <= 0)
			{
				Img_BgMoneyTxt.color = new Color32(150,0,0,255);
				Invoke("ResetBgMoneyTextColor", 1);
			}
			else
			{
				print("Upgrade Finished");
				Txt_UpgradeFinished.text = "No Upgrade Available";
				Invoke("UpgradeFinished", 1);
			}
			break;
		// Same flow as armor, applied to the handling prefs.
		case "Btn_BuyHandling":
			if(Int_CurrentMoney > 0 && CurrentHandling < FinalHandling)
			{
				if(CurrentHandling == StartHandling)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_HandlingValue", (CurrentHandling+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}
				else if(CurrentHandling > StartHandling)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_HandlingValue", (CurrentHandling+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}

				GetStartCurFinalStats();
				RequiredMoney();
			}
			else if(Int_CurrentMoney <= 0)
			{
				Img_BgMoneyTxt.color = new Color32(150,0,0,255);
				Invoke("ResetBgMoneyTextColor", 1);
			}
			else
			{
				print("Upgrade Finished");
				Txt_UpgradeFinished.text = "No Upgrade Available";
				Invoke("UpgradeFinished", 1);
			}
			break;
		// Same flow as armor, applied to the nitro prefs.
		case "Btn_BuyNitro":
			if(Int_CurrentMoney > 0 && CurrentNitro < FinalNitro)
			{
				if(CurrentNitro == StartNitro)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_NitroValue", (CurrentNitro+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}
				else if(CurrentNitro > StartNitro)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_NitroValue", (CurrentNitro+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}

				GetStartCurFinalStats();
				RequiredMoney();
			}
			else if(Int_CurrentMoney <= 0)
			{
				Img_BgMoneyTxt.color = new Color32(150,0,0,255);
				Invoke("ResetBgMoneyTextColor", 1);
			}
			else
			{
				print("Upgrade Finished");
				Txt_UpgradeFinished.text = "No Upgrade Available";
				Invoke("UpgradeFinished", 1);
			}
			break;
		// Same flow as the stat cases, applied to "Car_RepairValue". Its price comes from the
		// repair block in RequiredMoney.
		case "Btn_BuyRepair":
			if(Int_CurrentMoney > 0 && CurrentRepairSpeed < FinalRepairSpeed)
			{
				if(CurrentRepairSpeed == StartRepairSpeed)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_RepairValue", (CurrentRepairSpeed+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}
				else if(CurrentRepairSpeed > StartRepairSpeed)
				{
					if(Int_CurrentMoney >= Int_RequiredMoney)
					{
						// Increment
						PlayerPrefs.SetFloat("Car_RepairValue", (CurrentRepairSpeed+5.0f) );
						// Apply it to the actual car
						CarSelectionScript.SetCarSpecs(CurrentCar);
						// Show it on slider
						ShowCarSpecs();
						// Money decline
						Int_CurrentMoney = Int_CurrentMoney - Int_RequiredMoney;
						PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
						
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
					}
					else
					{
						Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;
						Img_BgMoneyTxt.color = new Color32(150,0,0,255);
						Invoke("ResetBgMoneyTextColor", 1);
					}
				}

				GetStartCurFinalStats();
				RequiredMoney();
			}
			else if(Int_CurrentMoney <= 0)
			{
				Img_BgMoneyTxt.color = new Color32(150,0,0,255);
				Invoke("ResetBgMoneyTextColor", 1);
			}
			else
			{
				print("Upgrade Finished");
				Txt_UpgradeFinished.text = "No Upgrade Available";
				Invoke("UpgradeFinished", 1);
			}
			break;
		}
	}
	#endregion


	#region Private Functions:
	/// <summary>
	/// Caches scene references by exact GameObject name, all found in one pass at Awake. Any object
	/// that is missing or inactive at that moment makes Find return null, and the GetComponent
	/// calls then throw.
	/// </summary>
	private void AwakeGetGameObjects()
	{
		// 3D Objects
		BaseTunnelScript = GameObject.Find("Quad_BaseTunnel").GetComponent<BaseTunnel>();

		// Panels
		Pnl_Parent				= GameObject.Find("Pnl_Parent");
		Pnl_TopMenu				= GameObject.Find("Pnl_TopMenu");
		Pnl_TopSubMenu			= GameObject.Find("Pnl_TopSubMenu");
		Pnl_SubMenuUpgrade		= GameObject.Find("Pnl_SubMenuUpgrade");
		Pnl_BuyUpgrades			= GameObject.Find("Pnl_BuyUpgrades");
		Pnl_Quit				= GameObject.Find("Pnl_Quit");

		// Buttons
		Btn_StartGame			= GameObject.Find("Btn_StartGame");
		Btn_BuyCar				= GameObject.Find("Btn_BuyCar");
		Btn_BuyArmor			= GameObject.Find("Btn_BuyArmor");
		Btn_BuySpeed			= GameObject.Find("Btn_BuySpeed");
		// The field is named Acceleration, but the scene object it looks up is "Btn_BuyAccel".
		Btn_BuyAcceleration		= GameObject.Find("Btn_BuyAccel");
		Btn_BuyHandling			= GameObject.Find("Btn_BuyHandling");
		Btn_BuyNitro			= GameObject.Find("Btn_BuyNitro");

		// Images
		Img_LevelStarsFg		= GameObject.Find("Img_LevelStarsFg").GetComponent<Image>();
		Img_BgMoneyTxt			= GameObject.Find("Img_BgMoneyTxt").GetComponent<Image>();
		Img_Lock				= GameObject.Find("Img_Lock").GetComponent<Image>();
		Img_NotEnoughMoney		= GameObject.Find("Img_NotEnoughMoney").GetComponent<Image>();

		// Sliders
		Sld_ArmorNext			= GameObject.Find("Sld_ArmorNext").GetComponent<Slider>();
		Sld_ArmorCurrent		= GameObject.Find("Sld_ArmorCurrent").GetComponent<Slider>();
		Sld_SpeedNext			= GameObject.Find("Sld_SpeedNext").GetComponent<Slider>();
		Sld_SpeedCurrent		= GameObject.Find("Sld_SpeedCurrent").GetComponent<Slider>();
		Sld_AccelNext			= GameObject.Find("Sld_AccelNext").GetComponent<Slider>();
		Sld_AccelCurrent		= GameObject.Find("Sld_AccelCurrent").GetComponent<Slider>();
		Sld_HandlingNext		= GameObject.Find("Sld_HandlingNext").GetComponent<Slider>();
		Sld_HandlingCurrent		= GameObject.Find("Sld_HandlingCurrent").GetComponent<Slider>();
		Sld_NitroNext			= GameObject.Find("Sld_NitroNext").GetComponent<Slider>();
		Sld_NitroCurrent		= GameObject.Find("Sld_NitroCurrent").GetComponent<Slider>();

		// Texts
		Txt_MoneyInBank = GameObject.Find("Txt_MoneyInBank").GetComponent<Text>();
		Txt_CarPrice	= GameObject.Find("Txt_CarPrice").GetComponent<Text>();
		Txt_AdColony	= GameObject.Find("Txt_AdColony").GetComponent<Text>();
		Txt_UpgradeFinished = GameObject.Find("Txt_UpgradeFinished").GetComponent<Text>();
	}

	private void StartEnableDisableGameObjects()
	{
		// Panels
		Pnl_SubMenuUpgrade.SetActive(false);
		// The buy-upgrade panel starts hidden, and it appears only after an Upgrade button selects
		// which single stat buy button to show.
		Pnl_BuyUpgrades.SetActive(false);
		Pnl_Quit.SetActive(false);
		// Buttons
		Img_Lock.gameObject.SetActive(false);
		// Animators
		Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
		// Images
		Img_NotEnoughMoney.gameObject.SetActive(false);
		// Texts
		Txt_AdColony.text = string.Empty;
		Txt_UpgradeFinished.text = string.Empty;
	}

	/// <summary>
	/// Copies all eighteen stat prefs into fields. GetFloat returns 0 for a missing key, so a stat
	/// whose keys were never written reads as Start = Current = Final = 0 and therefore counts as
	/// fully upgraded.
	/// </summary>
	private void GetStartCurFinalStats()
	{
		StartArmor = PlayerPrefs.GetFloat("StartArmor");
		CurrentArmor = PlayerPrefs.GetFloat("Car_ArmorValue");
		FinalArmor = PlayerPrefs.GetFloat("FinalArmor");
		
		StartSpeed = PlayerPrefs.GetFloat("StartSpeed");
		CurrentSpeed = PlayerPrefs.GetFloat("Car_SpeedValue");
		FinalSpeed = PlayerPrefs.GetFloat("FinalSpeed");
		
		StartAcceleration = PlayerPrefs.GetFloat("StartAcceleration");
		CurrentAcceleration = PlayerPrefs.GetFloat("Car_AccelerationValue");
		FinalAcceleration = PlayerPrefs.GetFloat("FinalAcceleration");

		StartHandling = PlayerPrefs.GetFloat("StartHandling");
		CurrentHandling = PlayerPrefs.GetFloat("Car_HandlingValue");
		FinalHandling = PlayerPrefs.GetFloat("FinalHandling");

		StartNitro = PlayerPrefs.GetFloat("StartNitro");
		CurrentNitro = PlayerPrefs.GetFloat("Car_NitroValue");
		FinalNitro = PlayerPrefs.GetFloat("FinalNitro");

		StartRepairSpeed = PlayerPrefs.GetFloat("StartRepairSpeed");
		CurrentRepairSpeed = PlayerPrefs.GetFloat("Car_RepairValue");
		FinalRepairSpeed = PlayerPrefs.GetFloat("FinalRepairSpeed");
	}

	/// <summary>
	/// Computes the next upgrade price for whichever buy button is currently active. A stat still
	/// at its start value costs 1000 * (CurrentCar + 1), and one above start costs (Current -
	/// Start) * 1000 * (CurrentCar + 1), truncated to int. Each active stat button also gets its
	/// label rewritten with that price.
	/// </summary>
	private void RequiredMoney()
	{
		// Stays 0 when no priced button is active, and in that case Int_RequiredMoney becomes 0.
		int ReqMoney = 0;

		// The top menu animator is closed before pricing, which also dismisses the
		// not-enough-money menu left open by a failed car purchase.
		Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
		// Repair is priced first, so an active stat buy button below sets the price instead.
		if(GameObject.Find("Btn_BuyRepair"))
		{
			if(CurrentRepairSpeed > StartRepairSpeed)
			{
				// Example: car index 3, repair 10 above its start, gives 10 * 1000 * 4 = 40000.
				ReqMoney = (int)(( CurrentRepairSpeed - StartRepairSpeed) * 1000 * (CurrentCar + 1));
			}
			else
			{
				ReqMoney = (1000) * (CurrentCar + 1);
			}
		}

		if(GameObject.Find("Btn_BuyArmor"))
		{
			if(CurrentArmor > StartArmor)
			{
				// Example: car index 0, armor 5 above its start, gives 5 * 1000 * 1 = 5000.
				// Fractional differences are truncated by the int cast.
				ReqMoney = (int)(( CurrentArmor - StartArmor) * 1000 * (CurrentCar + 1));
			}
			else
			{
				ReqMoney = (1000) * (CurrentCar + 1);
			}

			// Money of button
			Btn_BuyArmor.transform.FindChild("Text").GetComponent<Text>().text = "Buy Armor\nPrice: "+ReqMoney;
		}

		// Same pricing rule as armor, applied to speed.
		if(GameObject.Find("Btn_BuySpeed"))
		{
			if(CurrentSpeed > StartSpeed)
			{
				ReqMoney = (int)(( CurrentSpeed - StartSpeed) * 1000 * (CurrentCar + 1));
			}
			else
			{
				ReqMoney = (1000) * (CurrentCar + 1);
			}

			// Money of button
			Btn_BuySpeed.transform.FindChild("Text").GetComponent<Text>().text = "Buy Speed\nPrice: "+ReqMoney;
		}

		// Same pricing rule as armor, applied to acceleration.
		if(GameObject.Find("Btn_BuyAccel"))
		{
			if(CurrentAcceleration > StartAcceleration)
			{
				ReqMoney = (int)(( CurrentAcceleration - StartAcceleration) * 1000 * (CurrentCar + 1));
			}
			else
			{
				ReqMoney = (1000) * (CurrentCar + 1);
			}
			
			// Money of button
			Btn_BuyAcceleration.transform.FindChild("Text").GetComponent<Text>().text = "Buy Accel\nPrice: "+ReqMoney;
		}

		// Same pricing rule as armor, applied to handling.
		if(GameObject.Find("Btn_BuyHandling"))
		{
			if(CurrentHandling > StartHandling)
			{
				ReqMoney = (int)(( CurrentHandling - StartHandling) * 1000 * (CurrentCar + 1));
			}
			else
			{
				ReqMoney = (1000) * (CurrentCar + 1);
			}
			
			// Money of button
			Btn_BuyHandling.transform.FindChild("Text").GetComponent<Text>().text = "Buy Handling\nPrice: "+ReqMoney;
		}

		// Same pricing rule as armor, applied to nitro.
		if(GameObject.Find("Btn_BuyNitro"))
		{
			if(CurrentNitro > StartNitro)
			{
				ReqMoney = (int)(( CurrentNitro - StartNitro) * 1000 * (CurrentCar + 1));
			}
			else
			{
				ReqMoney = (1000) * (CurrentCar + 1);
			}
			
			// Money of button
			Btn_BuyNitro.transform.FindChild("Text").GetComponent<Text>().text = "Buy Nitro\nPrice: "+ReqMoney;
		}


		// Whichever block ran last sets the price that FncUpgradeCar compares against.
		Int_RequiredMoney = ReqMoney;
	}

	/// <summary>
	/// Converts the stored stats into slider positions by dividing each one by a fixed scale: armor
	/// 100, speed 200, accel 100, handling 50, nitro 30. It also computes the overall level fill.
	/// The stat fields are refreshed first so the Next-slider checks compare current values against
	/// the caps.
	/// </summary>
	private void ShowCarSpecs()
	{
		// Must call
		GetStartCurFinalStats();

		Sld_ArmorCurrent.value = PlayerPrefs.GetFloat("Car_ArmorValue") / 100;
		// Example: a stored speed of 120 gives 120 / 200 = 0.6 on the Current slider.
		Sld_SpeedCurrent.value = PlayerPrefs.GetFloat("Car_SpeedValue") / 200;
		Sld_AccelCurrent.value = PlayerPrefs.GetFloat("Car_AccelerationValue") / 100;
		Sld_HandlingCurrent.value = PlayerPrefs.GetFloat("Car_HandlingValue") / 50;
		Sld_NitroCurrent.value = PlayerPrefs.GetFloat("Car_NitroValue") / 30;

		// While below the cap, the Next slider shows one +5 step ahead. For example, armor 40
		// gives 0.4 on Current and 45 / 100 = 0.45 on Next. At or past the cap, Next equals
		// Current.
		if(CurrentArmor < FinalArmor)
		{
			Sld_ArmorNext.value = (PlayerPrefs.GetFloat("Car_ArmorValue")+5) / 100;
		}
		else if(CurrentArmor >= FinalArmor)
		{
			Sld_ArmorNext.value = PlayerPrefs.GetFloat("Car_ArmorValue") / 100;
		}

		if(CurrentSpeed < FinalSpeed)
		{
			Sld_SpeedNext.value = (PlayerPrefs.GetFloat("Car_SpeedValue")+5) / 200;
		}
		else if(CurrentSpeed >= FinalSpeed)
		{
			Sld_SpeedNext.value = PlayerPrefs.GetFloat("Car_SpeedValue") / 200;
		}

		if(CurrentAcceleration < FinalAcceleration)
		{
			Sld_AccelNext.value = (PlayerPrefs.GetFloat("Car_AccelerationValue")+5) / 100;
		}
		else if(CurrentAcceleration >= FinalAcceleration)
		{
			Sld_AccelNext.value = PlayerPrefs.GetFloat("Car_AccelerationValue") / 100;
		}

		if(CurrentHandling < FinalHandling)
		{
			Sld_HandlingNext.value = (PlayerPrefs.GetFloat("Car_HandlingValue")+5) / 50;
		}
		else if(CurrentHandling >= FinalHandling)
		{
			Sld_HandlingNext.value = PlayerPrefs.GetFloat("Car_HandlingValue") / 50;
		}

		if(CurrentNitro < FinalNitro)
		{
			Sld_NitroNext.value = (PlayerPrefs.GetFloat("Car_NitroValue")+5) / 30;
		}
		else if(CurrentNitro >= FinalNitro)
		{
			Sld_NitroNext.value = PlayerPrefs.GetFloat("Car_NitroValue") / 30;
		}

		// Car Level
		CurrentCarLevel = ( PlayerPrefs.GetFloat("Car_ArmorValue")
		                   +PlayerPrefs.GetFloat("Car_SpeedValue")
		                   +PlayerPrefs.GetFloat("Car_AccelerationValue")
		                   +PlayerPrefs.GetFloat("Car_HandlingValue")
		                   +PlayerPrefs.GetFloat("Car_NitroValue"))

		                   /
		                   				480f;
		// 480 is the sum of the five slider scales (100 + 200 + 100 + 50 + 30), so the fill
		// reaches 1 only when every stat sits at its slider maximum. For example, 50 + 120 + 60 +
		// 30 + 20 = 280 gives 280 / 480 ≈ 0.58.
		Img_LevelStarsFg.fillAmount = CurrentCarLevel;
		// The computed level is stored so other scenes can read it under "CurrentCarLevel".
		PlayerPrefs.SetFloat("CurrentCarLevel", CurrentCarLevel);
	}

	/// <summary>
	/// Applies the owned or not-owned UI for the shown car. Car index i reads "Car{i+1}_Locked",
	/// where a value of 1 means the car is owned. An owned car hides the lock and buy button, shows
	/// the top sub menu, and enables Start Game. A car that is not owned shows the lock and its
	/// price, and disables Start Game. Indices outside 0..9 match no case and leave the UI
	/// unchanged.
	/// </summary>
	private void CarLockedState()
	{
		switch(CurrentCar)
		{
		// Awake always writes "Car1_Locked" = 1, so car index 0 always takes the owned branch.
		case 0:
			// At First , All Cars are locked
			if(PlayerPrefs.GetInt("Car1_Locked") == 1)
			{
				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Img_Lock.gameObject.SetActive(true);
				Btn_BuyCar.SetActive(true);
				// The price shown is the Values constant for this car, and FncBuyCar checks the
				// balance against that same constant.
				Txt_CarPrice.text = Values.car1_Price.ToString();
				Pnl_TopSubMenu.SetActive(false);
				Pnl_SubMenuUpgrade.SetActive(false);
				Btn_StartGame.GetComponent<Button>().interactable = false;
			}
			break;
		case 1:
			// At First , All Cars are locked
			if(PlayerPrefs.GetInt("Car2_Locked") == 1)
			{
				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Img_Lock.gameObject.SetActive(true);
				Btn_BuyCar.SetActive(true);
				Txt_CarPrice.text = Values.car2_Price.ToString();
				Pnl_TopSubMenu.SetActive(false);
				Pnl_SubMenuUpgrade.SetActive(false);
				Btn_StartGame.GetComponent<Button>().interactable = false;
			}
			break;
		case 2:
			// At First , All Cars are locked
			if(PlayerPrefs.GetInt("Car3_Locked") == 1)
			{
				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Img_Lock.gameObject.SetActive(true);
				Btn_BuyCar.SetActive(true);
				Txt_CarPrice.text = Values.car3_Price.ToString();
				Pnl_TopSubMenu.SetActive(false);
				Pnl_SubMenuUpgrade.SetActive(false);
				Btn_StartGame.GetComponent<Button>().interactable = false;
			}
			break;
		case 3:
			// At First , All Cars are locked
			if(PlayerPrefs.GetInt("Car4_Locked") == 1)
			{
				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Img_Lock.gameObject.SetActive(true);
				Btn_BuyCar.SetActive(true);
				Txt_CarPrice.text = Values.car4_Price.ToString();
				Pnl_TopSubMenu.SetActive(false);
				Pnl_SubMenuUpgrade.SetActive(false);
				Btn_StartGame.GetComponent<Button>().interactable = false;
			}
			break;
		case 4:
			// At First , All Cars are locked
			if(PlayerPrefs.GetInt("Car5_Locked") == 1)
			{
				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Img_Lock.gameObject.SetActive(true);
				Btn_BuyCar.SetActive(true);
				Txt_CarPrice.text = Values.car5_Price.ToString();
				Pnl_TopSubMenu.SetActive(false);
				Pnl_SubMenuUpgrade.SetActive(false);
				Btn_StartGame.GetComponent<Button>().interactable = false;
			}
			break;
		case 5:
			// At First , All Cars are locked
			if(PlayerPrefs.GetInt("Car6_Locked") == 1)
			{
				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Img_Lock.gameObject.SetActive(true);
				Btn_BuyCar.SetActive(true);
				Txt_CarPrice.text = Values.car6_Price.ToString();
				Pnl_TopSubMenu.SetActive(false);
				Pnl_SubMenuUpgrade.SetActive(false);
				Btn_StartGame.GetComponent<Button>().interactable = false;
			}
			break;
		case 6:
			// At First , All Cars are locked
			if(PlayerPrefs.GetInt("Car7_Locked") == 1)
			{
				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Img_Lock.gameObject.SetActive(true);
				Btn_BuyCar.SetActive(true);
				Txt_CarPrice.text = Values.car7_Price.ToString();
				Pnl_TopSubMenu.SetActive(false);
				Pnl_SubMenuUpgrade.SetActive(false);
				Btn_StartGame.GetComponent<Button>().interactable = false;
			}
			break;
		case 7:
			// At First , All Cars are locked
			if(PlayerPrefs.GetInt("Car8_Locked") == 1)
			{
				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Img_Lock.gameObject.SetActive(true);
				Btn_BuyCar.SetActive(true);
				Txt_CarPrice.text = Values.car8_Price.ToString();
				Pnl_TopSubMenu.SetActive(false);
				Pnl_SubMenuUpgrade.SetActive(false);
				Btn_StartGame.GetComponent<Button>().interactable = false;
			}
			break;
		case 8:
			// At First , All Cars are locked
			if(PlayerPrefs.GetInt("Car9_Locked") == 1)
			{
				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Img_Lock.gameObject.SetActive(true);
				Btn_BuyCar.SetActive(true);
				Txt_CarPrice.text = Values.car9_Price.ToString();
				Pnl_TopSubMenu.SetActive(false);
				Pnl_SubMenuUpgrade.SetActive(false);
				Btn_StartGame.GetComponent<Button>().interactable = false;
			}
			break;
		case 9:
			// At First , All Cars are locked
			if(PlayerPrefs.GetInt("Car10_Locked") == 1)
			{
				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Img_Lock.gameObject.SetActive(true);
				Btn_BuyCar.SetActive(true);
				Txt_CarPrice.text = Values.car10_Price.ToString();
				Pnl_TopSubMenu.SetActive(false);
				Pnl_SubMenuUpgrade.SetActive(false);
				Btn_StartGame.GetComponent<Button>().interactable = false;
			}
			break;
		}
	}

	/// <summary>
	/// Tries to buy the shown car at its Values price. On success it stores the owned flag, deducts
	/// and saves the money, and switches the UI to the owned state, matching CarLockedState's owned
	/// branch. On failure it remembers the price in Int_CarPrice and opens the top menu with the
	/// not-enough-money image.
	/// </summary>
	private void FncBuyCar()
	{
		switch(CurrentCar)
		{
		case 0:
			if(Int_CurrentMoney >= Values.car1_Price)
			{
				// Writing 1 here is what CarLockedState reads as owned the next time this car is
				// shown, including after a restart.
				PlayerPrefs.SetInt("Car1_Locked", 1);

				Int_CurrentMoney -= Values.car1_Price;

				PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
				// The balance is saved before the lock UI is cleared, so the purchase stays stored
				// even if the UI update does not finish.
				Txt_MoneyInBank.text = Int_CurrentMoney.ToString();

				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
				Img_NotEnoughMoney.gameObject.SetActive(false);

				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				// The remembered price lets OnV4VCResult close the top menu once a video reward
				// brings the balance up to it.
				Int_CarPrice = Values.car1_Price;
				Img_NotEnoughMoney.gameObject.SetActive(true);
				// Setting "Open" to true shows the top menu animation. RequiredMoney, a later
				// successful purchase, or a sufficient reward sets it back to false.
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", true);
			}
			break;
		case 1:
			if(Int_CurrentMoney >= Values.car2_Price)
			{
				PlayerPrefs.SetInt("Car2_Locked", 1);

				Int_CurrentMoney -= Values.car2_Price;

				PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
				Txt_MoneyInBank.text = Int_CurrentMoney.ToString();

				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
				Img_NotEnoughMoney.gameObject.SetActive(false);

				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Int_CarPrice = Values.car2_Price;
				Img_NotEnoughMoney.gameObject.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", true);
			}
			break;
		case 2:
			if(Int_CurrentMoney >= Values.car3_Price)
			{
				PlayerPrefs.SetInt("Car3_Locked", 1);

				Int_CurrentMoney -= Values.car3_Price;

				PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
				Txt_MoneyInBank.text = Int_CurrentMoney.ToString();

				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
				Img_NotEnoughMoney.gameObject.SetActive(false);

				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Int_CarPrice = Values.car3_Price;
				Img_NotEnoughMoney.gameObject.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", true);
			}
			break;
		case 3:
			if(Int_CurrentMoney >= Values.car4_Price)
			{
				PlayerPrefs.SetInt("Car4_Locked", 1);

				Int_CurrentMoney -= Values.car4_Price;

				PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
				Txt_MoneyInBank.text = Int_CurrentMoney.ToString();

				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
				Img_NotEnoughMoney.gameObject.SetActive(false);

				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Int_CarPrice = Values.car4_Price;
				Img_NotEnoughMoney.gameObject.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", true);
			}
			break;
		case 4:
			if(Int_CurrentMoney >= Values.car5_Price)
			{
				PlayerPrefs.SetInt("Car5_Locked", 1);

				Int_CurrentMoney -= Values.car5_Price;

				PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
				Txt_MoneyInBank.text = Int_CurrentMoney.ToString();

				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
				Img_NotEnoughMoney.gameObject.SetActive(false);

				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Int_CarPrice = Values.car5_Price;
				Img_NotEnoughMoney.gameObject.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", true);
			}
			break;
		case 5:
			if(Int_CurrentMoney >= Values.car6_Price)
			{
				PlayerPrefs.SetInt("Car6_Locked", 1);

				Int_CurrentMoney -= Values.car6_Price;

				PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
				Txt_MoneyInBank.text = Int_CurrentMoney.ToString();

				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
				Img_NotEnoughMoney.gameObject.SetActive(false);

				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Int_CarPrice = Values.car6_Price;
				Img_NotEnoughMoney.gameObject.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", true);
			}
			break;
		case 6:
			if(Int_CurrentMoney >= Values.car7_Price)
			{
				PlayerPrefs.SetInt("Car7_Locked", 1);

				Int_CurrentMoney -= Values.car7_Price;

				PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
				Txt_MoneyInBank.text = Int_CurrentMoney.ToString();

				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
				Img_NotEnoughMoney.gameObject.SetActive(false);

				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Int_CarPrice = Values.car7_Price;
				Img_NotEnoughMoney.gameObject.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", true);
			}
			break;
		case 7:
			if(Int_CurrentMoney >= Values.car8_Price)
			{
				PlayerPrefs.SetInt("Car8_Locked", 1);

				Int_CurrentMoney -= Values.car8_Price;

				PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
				Txt_MoneyInBank.text = Int_CurrentMoney.ToString();

				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
				Img_NotEnoughMoney.gameObject.SetActive(false);

				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Int_CarPrice = Values.car8_Price;
				Img_NotEnoughMoney.gameObject.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", true);
			}
			break;
		case 8:
			if(Int_CurrentMoney >= Values.car9_Price)
			{
				PlayerPrefs.SetInt("Car9_Locked", 1);

				Int_CurrentMoney -= Values.car9_Price;

				PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
				Txt_MoneyInBank.text = Int_CurrentMoney.ToString();

				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
				Img_NotEnoughMoney.gameObject.SetActive(false);

				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Int_CarPrice = Values.car9_Price;
				Img_NotEnoughMoney.gameObject.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", true);
				Debug.Log("Required Money: "+Int_RequiredMoney+" | Car Price: " + Values.car9_Price);
			}
			break;
		case 9:
			if(Int_CurrentMoney >= Values.car10_Price)
			{
				PlayerPrefs.SetInt("Car10_Locked", 1);

				Int_CurrentMoney -= Values.car10_Price;

				PlayerPrefs.SetInt("CurrentMoney", Int_CurrentMoney);
				Txt_MoneyInBank.text = Int_CurrentMoney.ToString();

				Img_Lock.gameObject.SetActive(false);
				Btn_BuyCar.SetActive(false);
				Pnl_TopSubMenu.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
				Img_NotEnoughMoney.gameObject.SetActive(false);

				Btn_StartGame.GetComponent<Button>().interactable = true;
			}
			else
			{
				Int_CarPrice = Values.car10_Price;
				Img_NotEnoughMoney.gameObject.SetActive(true);
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", true);
				Debug.Log("Required Money: "+Int_RequiredMoney+" | Car Price: " + Values.car10_Price);
			}
			break;
		}
	}

	/// <summary>
	/// Moves the shown model to the pose of the first car. For index 0 the model is copied onto
	/// itself, so nothing changes.
	/// </summary>
	private void ResetCarPosition()
	{
        PoliceCars[CurrentCar].transform.position = PlayerCar.transform.position;
        PoliceCars[CurrentCar].transform.rotation = PlayerCar.transform.rotation;
	}

	/// <summary>
	/// Hides both upgrade panels so a new car never opens with the previous car's buy button or
	/// price showing.
	/// </summary>
	private void FncHideSubMenus()
	{
		Pnl_SubMenuUpgrade.SetActive(false);
		Pnl_BuyUpgrades.SetActive(false);
	}

	/// <summary>
	/// Called through Invoke one second after a red flash, and returns the money background to
	/// opaque black.
	/// </summary>
	private void ResetBgMoneyTextColor()
	{
		Img_BgMoneyTxt.color = new Color32(0,0,0,255);
	}
	#endregion

	// Video Functions
	#region V4VCAd:
	public void PlayV4VCAd(string zoneID, bool prePopup, bool postPopup)
	{
		// Plays or offers the reward video only when the zone reports one as available. Otherwise
		// the SDK is configured again and a message is shown, so the next press can retry.
		if (AdColony.IsV4VCAvailable (zoneID))
		{
			Txt_AdColony.text = string.Empty;
			// With prePopup true the SDK shows its offer popup first, and with false the video
			// starts directly. postPopup is passed straight through to either call.
			if (prePopup)
				AdColony.OfferV4VC (postPopup, zoneID);
			else
			    AdColony.ShowV4VC (postPopup, zoneID);
		}
		else
		{
			// re Configure Again !
			AdColony.Configure("1.0.2", // Arbitrary version number for your app (optional)
			                   "YOUR_ADCOLONY_APP_ID", // AdColony app ID (required)
			                   "YOUR_ADCOLONY_ZONE_ID_1", // Zone ID of first video ad : Skip Video (required - see documentation)
			                   "YOUR_ADCOLONY_ZONE_ID_2");
			// This text is cleared by the next video-related button press or by OnVideoFinished.
			Txt_AdColony.text = "No Video Available";
		}
	}
	/// <summary>
	/// Reward callback registered in Awake. On success the reported amount is added to the stored
	/// balance, which is re-read from PlayerPrefs first so no earlier change is lost. The new total
	/// is saved and shown, and the top menu is closed once the balance covers the price of the last
	/// car that failed to sell.
	/// </summary>
	private void OnV4VCResult(bool success, string name, int amount)
	{
		if (success)
		{
			Txt_AdColony.text = string.Empty;
			Int_CurrentMoney = PlayerPrefs.GetInt("CurrentMoney");
			Int_CurrentMoney += amount;
			PlayerPrefs.SetInt("CurrentMoney",Int_CurrentMoney);
			Txt_MoneyInBank.text = "$ " + Int_CurrentMoney;

			// Int_CarPrice is 0 until a car purchase fails, so before any failure every successful
			// reward takes this branch.
			if(Int_CurrentMoney >= Int_CarPrice)
			{
				Pnl_TopMenu.GetComponent<Animator>().SetBool("Open", false);
			}
		}
		else
		{
			Txt_AdColony.text = "Video Failed...";
		}
	}
	/// <summary>
	/// Registered in Awake. It only clears the status text, because money is credited in
	/// OnV4VCResult.
	/// </summary>
	private void OnVideoFinished(bool ad_was_shown)
	{
		Txt_AdColony.text = string.Empty;
	}
	/// <summary>
	/// Invoked one second after "No Upgrade Available" is shown, to clear the message.
	/// </summary>
	private void UpgradeFinished()
	{
		Txt_UpgradeFinished.text = string.Empty;
	}
	#endregion


	#region Car Functions:
	/// <summary>
	/// Starts the tunnel animation. The car itself is swapped later by FncChangeCar, which reads
	/// NextCar.
	/// </summary>
	private void MoveBaseTunnel()
	{
		BaseTunnelScript.FncPlayAnimation();
	}

	/// <summary>
	/// Public entry that swaps the visible model one step in the NextCar direction and wraps around
	/// the ten cars. It should be followed by FncChangeCarStates to refresh stats, prices and the
	/// lock state.
	/// </summary>
	public void FncChangeCar()
	{
		if(NextCar)
		{
			// Disable current car
			PoliceCars[CurrentCar].SetActive(false);

			// Change car
			CurrentCar = CurrentCar + 1;
			// Wraps forward from index 9 to 0.
			if(CurrentCar > 9)
			{
				CurrentCar = 0;
			}

			// Enable other car
			PoliceCars[CurrentCar].SetActive(true);
		}
		else
		{
			// Disable current car
			PoliceCars[CurrentCar].SetActive(false);

			// Change car
			CurrentCar = CurrentCar - 1;
			// Wraps backward from index 0 to 9.
			if(CurrentCar < 0)
			{
				CurrentCar = 9;
			}

			// Enable other car
			PoliceCars[CurrentCar].SetActive(true);
		}
	}

	/// <summary>
	/// Refreshes everything that depends on CurrentCar, in a set order. Menus are hidden, the car's
	/// stats are loaded through CarSelection, and the fields are re-read. Sliders and level are
	/// redrawn, the upgrade price is recomputed, and the lock UI is applied last. The model is then
	/// placed at the reference pose.
	/// </summary>
	public void FncChangeCarStates()
	{
		// Hide everything
		FncHideSubMenus();
		// Get selected car stats
		CarSelectionScript.GetCarSpecs(CurrentCar);
		// Get the stats
		GetStartCurFinalStats();
		// Change slider's values
		ShowCarSpecs();
		// Get required money
		RequiredMoney();
		// Check if car is locked or not !
		CarLockedState();
		// Re - Position the car
		ResetCarPosition();
	}
	#endregion
}
