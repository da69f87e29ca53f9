/*
 * Runs the driving missions of the gameplay scene. It activates the car stored in PlayerPrefs,
 * applies its stored stats, picks random start and end markers, and checks each frame whether to
 * start, time out, complete or fail a mission. That per-frame check depends on the static
 * Int_MissionType, which this class only resets to 0. Type 1 is a timed drive between markers.
 * Types 2 and 3 chase a random vehicle along its track, using a destroyed flag supplied through
 * FncEnemyVehicleDestroyed. GameUi is told when to show selection and results, and the public
 * methods start, resume or reset missions.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneManager : MonoBehaviour {
	
	
	
	public GameObject[] PoliceCars;
	
	/// <summary>
	/// Static handles to the CoM and DriverFrontPos objects; Awake reassigns them in each loaded
	/// scene.
	/// </summary>
	public static GameObject Target;
	public static GameObject TargetFixedPosition;
	private GameObject Player;
	
	public GameObject[] Missions;
	public GameObject DirectionalArrow;
	[HideInInspector]
	public static int Int_MissionType;

	private GameObject CivilianVehiclesParent;
	private GameObject EnemyVehicleTrackParent;

	private Transform EnemyVehicle;
	private Transform EnemyVehicleTrack;

	private bool MissionStarted;
	private bool EnemyVehicleDestroyed;

	private float Flt_DistanceToMission;
	private float Flt_DistanceToTarget;
	/// <summary>
	/// Straight-line distance from the start marker to the end marker or to the chased vehicle; the
	/// time limits are derived from it.
	/// </summary>
	private float Flt_DistanceInMissionPoints;

	/// <summary>
	/// Counts down by Time.deltaTime in FncGetDistance; the start methods set it and FncSaveMe sets
	/// it to 30.
	/// </summary>
	private float MissionTimeRemaining;
	private float MissionTimeTotal;

	private int Int_MissionStart;
	private int Int_MissionEnd;

	/// <summary>
	/// Index of the traffic group under EnemyVehicles; the same index picks its route under
	/// EnemyVehicleTracks.
	/// </summary>
	private int Int_Parent;

	private int Int_ChildVehicle;

	private Text Txt_MissionTime;

	private EVP.VehicleController EvpVehicleControllerScript;
	private EVP.VehicleAudio EvpVehicleAudioScript;
	private EVP.VehicleDamage EvpVehicleDamageScript;
	private DirectionalArrow DirectionalArrowScript;
	private GameUi GameUiScript;

    // Use this for initialization
    private void Awake()
	{
		// Int_MissionType is static and outlives a scene load, so a new scene starts with no mission.
		Int_MissionType = 0;
		// CurrentCarId indexes PoliceCars directly; with no stored key PlayerPrefs returns 0, so
		// the first car is used.
		PoliceCars[PlayerPrefs.GetInt("CurrentCarId")].SetActive(true);
		Target = GameObject.Find ("CoM");
		TargetFixedPosition = GameObject.Find ("DriverFrontPos");
		// The object is found before its parent is disabled, because Find cannot see inactive
		// objects.
		TargetFixedPosition.transform.parent.gameObject.SetActive(false);
		Player = PoliceCars[PlayerPrefs.GetInt("CurrentCarId")];

		Txt_MissionTime = GameObject.Find("Txt_MissionTime").GetComponent<Text>();

		// Player must be set first, since FncGetComponents reads its vehicle scripts.
		FncGetGameObjects();
		FncGetComponents();
	}

	// Use this for initialization
	private void Start () 
	{
		 // Start runs before the first Update, so the marker indices exist before FncGetDistance
		 // reads them.
		 FncMissionSelect();
		 FncUpdateCarSpecs();
		 FncSpawnDirectionalArrow();
	}
	
	// Update is called once per frame
	private void Update () 
	{
		FncGetDistance();
	}
	
	private void FncGetGameObjects()
	{
		CivilianVehiclesParent = GameObject.Find ("EnemyVehicles");
		EnemyVehicleTrackParent = GameObject.Find ("EnemyVehicleTracks");
	}

	private void FncGetComponents()
	{
		EvpVehicleControllerScript = Player.GetComponent<EVP.VehicleController>();
		EvpVehicleAudioScript = Player.GetComponent<EVP.VehicleAudio>();
		EvpVehicleDamageScript = Player.GetComponent<EVP.VehicleDamage>();
		GameUiScript = GetComponent<GameUi>();
	}
	
	private void FncEnableDisableGameObjects()
	{

	}
	
	private void FncUpdateCarSpecs()
	{
		// Armor lowers damage linearly: armor 40 gives 5 - 40/50*2.5 = 3, and 100 gives 0.
		EvpVehicleDamageScript.multiplier = 5f - (PlayerPrefs.GetFloat("Car_ArmorValue")/50f*2.5f) ;
		EvpVehicleControllerScript.maxSpeedForward = PlayerPrefs.GetFloat("Car_SpeedValue");
		// Acceleration 10 gives drive force 6000 and an engine sound ratio of 13.6 - 1 = 12.6.
		EvpVehicleControllerScript.maxDriveForce = PlayerPrefs.GetFloat("Car_AccelerationValue") * 600;
		EvpVehicleAudioScript.engine.wheelsToEngineRatio =  13.6f - PlayerPrefs.GetFloat("Car_AccelerationValue")/10; 
		// Handling 50 gives tire friction 2 and steering overdrive 0.5.
		EvpVehicleControllerScript.tireFriction = 1f + PlayerPrefs.GetFloat("Car_HandlingValue")/50;
		EvpVehicleControllerScript.steeringOverdrive = PlayerPrefs.GetFloat("Car_HandlingValue")/100f;
		
		// Repair 100 gives a vertex repair rate of 0.2.
		EvpVehicleDamageScript.vertexRepairRate = PlayerPrefs.GetFloat("Car_RepairValue")/500f;
		
		// Gears by car id: 0 gives 4, 1 to 7 give 5, 8 gives 6, and 9 gives 7 because the last
		// test overwrites the 6. Other ids keep the component's value.
		if(PlayerPrefs.GetInt("CurrentCarId") == 0)
		{
			EvpVehicleAudioScript.engine.gears = 4;
		}
		if(PlayerPrefs.GetInt("CurrentCarId") > 0 && PlayerPrefs.GetInt("CurrentCarId") < 5)
		{
			EvpVehicleAudioScript.engine.gears = 5;
		}
		if(PlayerPrefs.GetInt("CurrentCarId") > 4 && PlayerPrefs.GetInt("CurrentCarId") < 8)
		{
			EvpVehicleAudioScript.engine.gears = 5;
		}
		if(PlayerPrefs.GetInt("CurrentCarId") == 8 || PlayerPrefs.GetInt("CurrentCarId") == 9)
		{
			EvpVehicleAudioScript.engine.gears = 6;
		}
		if(PlayerPrefs.GetInt("CurrentCarId") == 9)
		{
			EvpVehicleAudioScript.engine.gears = 7;
		}
		
	}

	private void FncMissionSelect()
	{
		Int_MissionStart = Random.Range(0, Missions.Length);
		Int_MissionEnd = Random.Range(0, Missions.Length);

		// Runs once, but i-- repeats the pass each time the end index equals the start, redrawing
		// the end until they differ.
		for(int i = 0; i < 1; i++)
		{
			if(Int_MissionStart == Int_MissionEnd)
			{
				Int_MissionEnd = Random.Range(0, Missions.Length);
				i--;
			}
			else
			{
				for(int j = 0; j < Missions.Length; j++)
				{
					// Hides every marker and shows only the start; the end marker appears later
					// through FncPreStartMis1 or FncStartMissionType4.
					Missions[j].SetActive(false);
				}
				Missions[Int_MissionStart].SetActive(true);

				Flt_DistanceInMissionPoints = (Vector3.Distance(Missions[Int_MissionStart].transform.position, Missions[Int_MissionEnd].transform.position));

				// One second per 10 units, so markers 600 apart give 60 seconds; types 1 and 4 use
				// this limit.
				MissionTimeTotal = Flt_DistanceInMissionPoints / 10f;
			}
		}
	}

	private void FncGetDistance()
	{
		// Measured for every type, so with type 0 the start marker still triggers mission
		// selection.
		Flt_DistanceToMission = Vector3.Distance(Player.transform.position, Missions[Int_MissionStart].transform.position);
		FncMissionStart();

		switch(Int_MissionType)
		{
			case 1:
				Flt_DistanceToTarget = Vector3.Distance(Player.transform.position, Missions[Int_MissionEnd].transform.position);

				// Type 1 decrements the timer whether or not the mission has started; only the
				// display and timeout wait for MissionStarted.
				MissionTimeRemaining -= Time.deltaTime;
				
				if(MissionStarted)
				{
					if(MissionTimeRemaining <= 0)
					{
						Txt_MissionTime.text = string.Empty;
						GameObject.Find("Pnl_MissionComplete").transform.FindChild("Txt_Label").GetComponent<Text>().text = "Mission Failed";
						FncMissionFailed();
					}
					else
						Txt_MissionTime.text = ((int)MissionTimeRemaining).ToString ();
				}
				
				FncMissionStart();
				
				// The end-marker check matters because ending or failing deactivates that marker,
				// which stops this test from firing again.
				if(Flt_DistanceToTarget < 3f && Missions[Int_MissionEnd].activeInHierarchy)
				{
					Txt_MissionTime.text = string.Empty;
					GameObject.Find("Pnl_MissionComplete").transform.FindChild("Txt_Label").GetComponent<Text>().text = "Mission Complete";
					// FncMissionEnd finishes only below speed 3, so arriving fast repeats this
					// branch each frame until the car slows.
					FncMissionEnd();
				}	
			break;

			case 2:
				Flt_DistanceToTarget = Vector3.Distance(Player.transform.position, EnemyVehicle.position);

				if(MissionStarted)
				{
					MissionTimeRemaining -= Time.deltaTime;
					if(MissionTimeRemaining <= 0)
					{
						Txt_MissionTime.text = string.Empty;
						GameObject.Find("Pnl_MissionComplete").transform.FindChild("Txt_Label").GetComponent<Text>().text = "Mission Failed";
						FncMissionFailed();
					}
					else
						Txt_MissionTime.text = ((int)MissionTimeRemaining).ToString ();
				}

				FncMissionStart();
				
				// Type 2 succeeds when the player is within 5 units and the chased vehicle is
				// below speed 2; if the vehicle was destroyed, the same condition counts as a
				// failure.
				if(Flt_DistanceToTarget < 5f)
				{
					if(EnemyVehicle.GetComponent<Rigidbody>().velocity.magnitude < 2f)
					{
						if(!EnemyVehicleDestroyed)
						{
							Txt_MissionTime.text = string.Empty;
							GameObject.Find("Pnl_MissionComplete").transform.FindChild("Txt_Label").GetComponent<Text>().text = "Mission Complete";
							// Freezing its position keeps the caught vehicle in place.
							EnemyVehicle.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
							FncMissionEnd();
						}
						else
						{
							Txt_MissionTime.text = string.Empty;
							GameObject.Find("Pnl_MissionComplete").transform.FindChild("Txt_Label").GetComponent<Text>().text = "Mission Failed";
							FncMissionFailed();
						}
					}
					
				}	
			break;

			case 3:
				Flt_DistanceToTarget = Vector3.Distance(Player.transform.position, EnemyVehicle.position);

				if(MissionStarted)
				{
					MissionTimeRemaining -= Time.deltaTime;
					if(MissionTimeRemaining <= 0)
					{
						Txt_MissionTime.text = string.Empty;
						GameObject.Find("Pnl_MissionComplete").transform.FindChild("Txt_Label").GetComponent<Text>().text = "Mission Failed";
						FncMissionFailed();
					}
					else
						Txt_MissionTime.text = ((int)MissionTimeRemaining).ToString ();
				}
				FncMissionStart();				

				if(Flt_DistanceToTarget < 5f)
				{
					// Type 3 instead requires the vehicle to be destroyed as well as close and
					// nearly stopped; a stopped intact vehicle triggers nothing.
					if(EnemyVehicle.GetComponent<Rigidbody>().velocity.magnitude < 2f && EnemyVehicleDestroyed)
					{
						Txt_MissionTime.text = string.Empty;
						GameObject.Find("Pnl_MissionComplete").transform.FindChild("Txt_Label").GetComponent<Text>().text = "Mission Complete";
						EnemyVehicle.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
						FncMissionEnd();
					}
				}	
			break;
		}
	}

	private void FncMissionStart()
	{
		// Needs all three: within 3 units, no mission running, and the start marker visible. Then
		// the car must be below speed 3.
		if(Flt_DistanceToMission < 3f && MissionStarted == false && Missions[Int_MissionStart].activeInHierarchy)
		{
			if(Player.GetComponent<Rigidbody>().velocity.magnitude < 3f)
			{
				// The player stays frozen while selection shows; FncSaveMe is the only method here
				// that sets constraints back to None.
				Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
				GameUiScript.FncSelectMission();
			}
		}
	}
	
	private void FncMissionEnd()
	{
		// Clearing MissionStarted stops the countdown and makes later per-frame calls do nothing.
		if(MissionStarted)
		{
			if(Player.GetComponent<Rigidbody>().velocity.magnitude < 3f)
			{
				MissionStarted = false;
				Missions[Int_MissionEnd].SetActive(false);
				// The remaining time is truncated to whole seconds before the completion panel is
				// shown.
				GameUiScript.FncTimeRemaining((int)MissionTimeRemaining);
				GameUiScript.FncMissionComplete();
				Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
				Player.GetComponentInChildren<Siren>().FncSirenState(false);
			}
		}
	}

	/// <summary>
	/// Unlike FncMissionEnd, a failure ends the mission at any speed and reports no remaining time.
	/// </summary>
	private void FncMissionFailed()
	{
		if(MissionStarted)
		{
				MissionStarted = false;
				Missions[Int_MissionEnd].SetActive(false);
				GameUiScript.FncMissionComplete();
				Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
				Player.GetComponentInChildren<Siren>().FncSirenState(false);
		}
	}

	/// <summary>
	/// Resumes the current mission with a fresh 30 seconds. It unfreezes the player and re-shows
	/// the type 1 end marker hidden by ending or failing. The destroyed flag is left as it was.
	/// </summary>
	public void FncSaveMe()
	{
		IAS_Manager.Instance.ResetMainBanners();
		AdmobAd.Instance().LoadInterstitialAd(true);

		MissionStarted = true;
		Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		MissionTimeRemaining = 30f;
		if(Int_MissionType == 1)
		{
			Missions[Int_MissionEnd].SetActive(true);
		}
		// Cars are matched by GameObject name; these three are not switched on.
		if(Player.name != "PoliceCar_06" && Player.name != "PoliceCar_07" && Player.name != "PoliceCar_08")
		{
			Player.GetComponentInChildren<Siren>().FncSirenState(true);
		}
	}

	/// <summary>
	/// Swaps the start marker for the end marker without starting the timer.
	/// </summary>
	public void FncPreStartMis1()
	{
		Missions[Int_MissionStart].SetActive(false);
		Missions[Int_MissionEnd].SetActive(true);

	}

	public void FncStartMissionType1()
	{
		// Uses the limit from FncMissionSelect; once MissionStarted is set, FncGetDistance shows
		// and checks the countdown.
		MissionTimeRemaining = MissionTimeTotal;

		MissionStarted = true;

		DirectionalArrowScript.FncFindTarget();
	}

	public void FncStartMissionType2()
	{
		// Integer Random.Range excludes the maximum, so both indices stay in range as long as each
		// group has children.
		Int_Parent = UnityEngine.Random.Range(0, CivilianVehiclesParent.transform.childCount);
		Int_ChildVehicle = UnityEngine.Random.Range(0, CivilianVehiclesParent.transform.GetChild (Int_Parent).transform.childCount);

		// Same index as the traffic group, so both parents must list groups in matching order.
		EnemyVehicleTrack = EnemyVehicleTrackParent.transform.GetChild (Int_Parent);
		EnemyVehicleTrack.gameObject.SetActive(true);

		EnemyVehicle = CivilianVehiclesParent.transform.GetChild (Int_Parent).GetChild(Int_ChildVehicle);
		EnemyVehicle.gameObject.SetActive(true);

		Flt_DistanceInMissionPoints = (Vector3.Distance(Missions[Int_MissionStart].transform.position, EnemyVehicle.position));
		
		// One second per 5 units with a 100-second floor: 300 units gives 60, raised to 100, and
		// 800 units gives 160.
		MissionTimeTotal = Flt_DistanceInMissionPoints / 5f;

		if(MissionTimeTotal < 100)
		{
			MissionTimeTotal = 100f;

			MissionTimeRemaining = MissionTimeTotal;
		}
		else
		{
			MissionTimeRemaining = MissionTimeTotal;
		}

		MissionStarted = true;
		
		Missions[Int_MissionStart].SetActive(false);

		DirectionalArrowScript.FncFindTarget();
	}

	/// <summary>
	/// Valid only after a type 2 or 3 start has assigned the vehicle and track.
	/// </summary>
	public void FncEndMissionType2()
	{
		EnemyVehicle.gameObject.SetActive(false);
		EnemyVehicleTrack.gameObject.SetActive(false);
	}

	public void FncStartMissionType3()
	{
		Int_Parent = UnityEngine.Random.Range(0, CivilianVehiclesParent.transform.childCount);
		Int_ChildVehicle = UnityEngine.Random.Range(0, CivilianVehiclesParent.transform.GetChild (Int_Parent).transform.childCount);
		
		EnemyVehicleTrack = EnemyVehicleTrackParent.transform.GetChild (Int_Parent);
		EnemyVehicleTrack.gameObject.SetActive(true);
		Debug.Log ("Vehicle Track: " + EnemyVehicleTrack.name);

		EnemyVehicle = CivilianVehiclesParent.transform.GetChild (Int_Parent).GetChild(Int_ChildVehicle);
		EnemyVehicle.gameObject.SetActive(true);

		Flt_DistanceInMissionPoints = (Vector3.Distance(Missions[Int_MissionStart].transform.position, EnemyVehicle.position));
		
		// Type 3 allows one second per 6 units, again at least 100: 900 units gives 150.
		MissionTimeTotal = Flt_DistanceInMissionPoints / 6f;

		if(MissionTimeTotal < 100)
		{
			MissionTimeTotal = 100f;
			
			MissionTimeRemaining = MissionTimeTotal;
		}
		else
		{
			MissionTimeRemaining = MissionTimeTotal;
		}
		
		MissionStarted = true;
		
		Missions[Int_MissionStart].SetActive(false);
		
		DirectionalArrowScript.FncFindTarget();	
	}

	public void FncStartMissionType4()
	{
		// Reuses the FncMissionSelect limit and shows the end marker itself, where type 1 leaves
		// that to FncPreStartMis1.
		MissionTimeRemaining = MissionTimeTotal;
		
		MissionStarted = true;
		
		Missions[Int_MissionStart].SetActive(false);
		Missions[Int_MissionEnd].SetActive(true);
		
		DirectionalArrowScript.FncFindTarget();
	}

	public void FncMissionCompleted()
	{
		// A new pair re-hides all markers and leaves only the new start visible.
		FncMissionSelect ();
		DirectionalArrowScript.FncFindTarget();
	}

	public void FncEnemyVehicleDestroyed(bool isDestroyed)
	{
		// This flag decides the type 2 and 3 outcomes; nothing in this class clears it.
		EnemyVehicleDestroyed = isDestroyed;
	}
	
	private void FncSpawnDirectionalArrow()
	{
	// Spawned at the player's pose; this must happen before any start method calls
	// DirectionalArrowScript.
	GameObject directionalArrow = Instantiate(DirectionalArrow, Player.transform.position, Player.transform.rotation) as GameObject;
	DirectionalArrowScript = directionalArrow.GetComponent<DirectionalArrow>();	
	}
}
