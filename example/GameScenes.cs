// The build's scenes, as code: each creates just the objects that the game's scripts look up or are
// given in the inspector, with their names, tags, hierarchy and values. No art and no scene files.
using System;
using EVP;
using UnityEngine;
using UnityEngine.UI;

namespace GameStart
{
	/// <summary>
	/// Each scene method builds bare GameObjects with Go, Btn, Txt, Img and Touch. It then wires
	/// the scripts' public fields and button handlers directly. EngineHost.LoadScene runs these
	/// methods while Wake is suppressed, so every Awake runs only after the whole scene exists.
	/// </summary>
	public static class GameScenes
	{
		public static void Register()
		{
			// EngineHost keeps scenes in the order they are added, so the main menu is index 0,
			// the scene the start program loads first. SceneIndex looks scenes up by these names.
			EngineHost.AddScene(Scenes.mainMenu, MainMenu);
			EngineHost.AddScene(Scenes.selectLevel, SelectLevel);
			EngineHost.AddScene(Scenes.scene1, GamePlay);
		}

		private static void MainMenu()
		{
			// Every button in this scene reports its press to MainMenuUi.FncBtnPress, which
			// receives the Button that was pressed.
			MainMenuUi menu = Go("MainMenu").AddComponent<MainMenuUi>();
			GameObject quit = Go("Pnl_Quit");
			Btn("Btn_Yes", quit, menu.FncBtnPress);
			Btn("Btn_No", quit, menu.FncBtnPress);
			foreach (string name in new[] { "Btn_Next", "Btn_MoreGames", "Btn_RateUs" }) Btn(name, null, menu.FncBtnPress);
			// Every scene ends by building the fader, after all other objects.
			Fader();
		}

		private static void SelectLevel()
		{
			GameObject controller = Go("GameController");
			// The tag is what scripts use to reach this object through FindGameObjectWithTag. The
			// three scripts share one object, so they can reach each other with GetComponent.
			controller.tag = Tags.gameController;
			SelectLevelUi ui = controller.AddComponent<SelectLevelUi>();
			controller.AddComponent<CarSelection>();
			CarsFormation formation = controller.AddComponent<CarsFormation>();

			// Commands.Click sends FncChangeCar and FncChangeCarStates to this object by name
			// after Btn_NextCar or Btn_PrevCar.
			GameObject tunnel = Go("Quad_BaseTunnel");
			tunnel.AddComponent<Animator>();
			tunnel.AddComponent<BaseTunnel>();

			GameObject garageBase = Go("Base");
			garageBase.transform.localScale = new Vector3(4, 1, 4);
			// Ten bare root objects, PoliceCar_01 to PoliceCar_10, with no components. These are
			// unlike the fully equipped cars of the gameplay scene.
			ui.PoliceCars = Row("PoliceCar_", 10, null);
			formation.Base = garageBase;
			formation.radiusX = 8;
			formation.radiusY = 5;
			formation.vertical = false;

			Test test = Go("Test").AddComponent<Test>();
			// The test formation gets its own base 40 units along z from the origin, with four
			// cars.
			test.Base = Go("TestBase", null, 0, 0, 40);
			test.PoliceCars = Row("TestCar_", 4, null);
			test.radiusX = 6;
			test.radiusY = 6;
			test.vertical = false;

			// Most buttons go to FncBtnPress, but the buy buttons go to FncUpgradeCar.
			Action<Button> press = ui.FncBtnPress, upgrade = ui.FncUpgradeCar;
			GameObject panels = Go("Pnl_Parent");
			GameObject topMenu = Go("Pnl_TopMenu", panels);
			topMenu.AddComponent<Animator>();
			Img("Img_NotEnoughMoney", topMenu);
			GameObject subMenu = Go("Pnl_TopSubMenu", panels);
			Btn("Btn_Paint", subMenu, press);
			Btn("Btn_Upgrade", subMenu, press);
			GameObject upgrades = Go("Pnl_SubMenuUpgrade", panels);
			foreach (string stat in new[] { "Armor", "Speed", "Accel", "Handling", "Nitro", "Repair" })
				Btn("Btn_Upgrade" + stat, upgrades, press);
			GameObject buy = Go("Pnl_BuyUpgrades", panels);
			foreach (string stat in new[] { "Armor", "Speed", "Accel", "Handling", "Nitro" })
				Txt("Text", Btn("Btn_Buy" + stat, buy, upgrade).gameObject);
			Btn("Btn_BuyRepair", buy, upgrade);
			// Both Pnl_Quit and Pnl_Parent are parents of buttons with shared names, so a command
			// can reach these by a path such as "Pnl_Parent/Pnl_Quit/Btn_Yes".
			GameObject quit = Go("Pnl_Quit", panels);
			Btn("Btn_Yes", quit, press);
			Btn("Btn_No", quit, press);

			Btn("Btn_StartGame", panels, press);
			Txt("Txt_CarPrice", Btn("Btn_BuyCar", panels, press).gameObject);
			Img("Img_Lock", panels);
			Img("Img_LevelStarsFg", panels);
			Txt("Txt_MoneyInBank", Img("Img_BgMoneyTxt", panels).gameObject);
			foreach (string stat in new[] { "Armor", "Speed", "Accel", "Handling", "Nitro" })
			{
				// Each stat gets a pair of sliders, one for the next level and one for the current
				// level.
				Go("Sld_" + stat + "Next", panels).AddComponent<Slider>();
				Go("Sld_" + stat + "Current", panels).AddComponent<Slider>();
			}
			Txt("Txt_AdColony", panels);
			Txt("Txt_UpgradeFinished", panels);
			foreach (string name in new[] { "Btn_Back", "Btn_WatchVideo", "Btn_NextCar", "Btn_PrevCar", "Btn_RateUs" })
				Btn(name, panels, press);

			GameObject torch = Go("Torch");
			Torchelight light = torch.AddComponent<Torchelight>();
			// The torch starts at intensity 4 with a maximum of 8. TorchSlider gets the torch
			// object and an empty GUISkin.
			light.MaxLightIntensity = 8;
			light.IntensityLight = 4;
			TorchSlider slider = Go("TorchSlider").AddComponent<TorchSlider>();
			slider.TorcheObj = torch;
			slider.SkinSlider = new GUISkin();
			Fader();
		}

		private static void GamePlay()
		{
			GameObject controller = Go("GameController");
			controller.tag = Tags.gameController;
			SceneManager manager = controller.AddComponent<SceneManager>();
			GameUi ui = controller.AddComponent<GameUi>();
			GcObjectSpawner spawner = controller.AddComponent<GcObjectSpawner>();

			manager.PoliceCars = new GameObject[10];
			// ToString("00") pads the number, giving PoliceCar_01 to PoliceCar_10. Each car is
			// built inactive by PoliceCar.
			for (int i = 0; i < 10; i++) manager.PoliceCars[i] = PoliceCar("PoliceCar_" + (i + 1).ToString("00"));

			manager.Missions = new GameObject[4];
			for (int i = 0; i < 4; i++)
			{
				// The four markers sit at 90° steps on a circle of radius 300: i=0 gives (0, 0,
				// 300), i=1 gives (300, 0, ~0), i=2 gives (~0, 0, -300) and i=3 gives (-300, 0,
				// ~0). Sin(π) is not exactly zero, hence the ~0.
				float angle = i * Mathf.PI / 2;
				manager.Missions[i] = Go("MissionPoint_" + (i + 1), null, 300 * Mathf.Sin(angle), 0, 300 * Mathf.Cos(angle));
			}
			// The arrow is taken out of the scene before its script is added, so it gets no Awake
			// and no Find sees it. Only its copies made by Instantiate wake.
			GameObject arrow = EngineHost.Prefab(Go("DirectionalArrow"));
			arrow.AddComponent<DirectionalArrow>();
			manager.DirectionalArrow = arrow;

			GameObject pickup = EngineHost.Prefab(Go("MoneyPickup"));
			// The Trigger child sits under Model. Clone copies children recursively, so each
			// spawned pickup carries its own Collider and PropCollect.
			GameObject trigger = Go("Trigger", Go("Model", pickup));
			trigger.AddComponent<Collider>();
			trigger.AddComponent<PropCollect>();
			spawner.SpawnObjects = new[]
			{
				new ObjectsToSpawn { Name = "Money", SpawnObject = pickup, NumberOfObjects = 5 },
				new ObjectsToSpawn { Name = "Audience", SpawnObject = Human("Audience", Tags.audience) },
				new ObjectsToSpawn { Name = "Police", SpawnObject = Human("Police", Tags.police) },
			};
			spawner.ObjectSpawnPoints = new GameObject[8];
			// The points run along x = 40·(i−4), from -160 for i=0 to 120 for i=7, all at z = 60.
			for (int i = 0; i < 8; i++) spawner.ObjectSpawnPoints[i] = Go("SpawnPoint_" + (i + 1), null, 40 * (i - 4), 0, 60);

			GameObject enemies = Go("EnemyVehicles");
			GameObject tracks = Go("EnemyVehicleTracks");
			for (int group = 1; group <= 2; group++)
			{
				// The group x is 150·(2g−3): -150 for group 1 and 150 for group 2. Car numbers
				// 2g−2+i give EnemyCar_1 and 2 in group 1, and 3 and 4 in group 2, at local x 10
				// and 20.
				GameObject cars = Go("EnemyGroup_" + group, enemies, 150 * (2 * group - 3), 0, 150);
				for (int i = 1; i <= 2; i++)
				{
					GameObject enemy = Go("EnemyCar_" + (2 * group - 2 + i), cars, 10 * i, 0, 0);
					enemy.AddComponent<Rigidbody>();
					enemy.AddComponent<Collider>();
					enemy.AddComponent<CivilianCarDamage>();
					// Enemy cars and tracks start inactive. The cars sit two levels under
					// EnemyVehicles, as groups and then cars, which is the shape DirectionalArrow
					// searches.
					enemy.SetActive(false);
				}
				Go("EnemyTrack_" + group, tracks).SetActive(false);
			}

			Action<Button> press = ui.FncBtnPress;
			GameObject missionBackground = Go("Pnl_MissionBackground");
			missionBackground.AddComponent<Image>();
			GameObject select = Go("Pnl_SelectMission", missionBackground);
			// Commands.Click refuses a button whose ancestor Animator has "Open" false. So the
			// mission-type buttons under this panel, and the result buttons under
			// Pnl_MissionResult below, can be tapped only while their panel is open.
			select.AddComponent<Animator>();
			GameObject missionButtons = Go("Pnl_Buttons", select);
			for (int i = 1; i <= 3; i++) Btn("Btn_MissionType" + i, missionButtons, press);

			GameObject result = Go("Pnl_MissionResult");
			result.AddComponent<Animator>();
			GameObject complete = Go("Pnl_MissionComplete", result);
			foreach (string name in new[] { "Txt_Label", "Txt_MissionPrizeValue", "Txt_TimeRemainingValue", "Txt_TotalMoneyEarnedValue" })
				Txt(name, complete);
			// Btn_SaveMe carries its own Txt_AdColony child, separate from any other object with
			// that name.
			Txt("Txt_AdColony", Btn("Btn_SaveMe", complete, press).gameObject);
			Btn("Btn_Continue", complete, press);

			GameObject pause = Go("Pnl_Pause");
			foreach (string name in new[] { "Btn_Resume", "Btn_MainMenu", "Btn_Garage" }) Btn(name, pause, press);
			GameObject quit = Go("Pnl_Quit");
			Btn("Btn_Yes", quit, press);
			Btn("Btn_No", quit, press);
			Img("Pnl_AdvertLoading", null);
			Button siren = Btn("Btn_Siren", null, press);
			Img("Img_SirenOn", siren.gameObject);
			Img("Img_SirenOff", siren.gameObject);
			foreach (string name in new[] { "Btn_Pause", "Btn_MoreGames", "Btn_RateUs", "Btn_ResetVehicle", "Btn_Repair" })
				Btn(name, null, press);
			Go("Slider_EnemyCarHealth").AddComponent<Slider>();
			// The money counter sits at local (0, 300). The popup's clip flies toward this
			// transform.
			Text money = Txt("Txt_Money", null, 0, 300);
			Txt("Txt_MissionTime", null);
			Text popup = Txt("Txt_PopupMoney", null);
			popup.gameObject.AddComponent<Animator>();
			popup.gameObject.AddComponent<PopupClip>().Target = money.transform;

			// Each touch button forwards down (true) and up (false) to its GameUi method, through
			// Commands' hold and release.
			Touch("Btn_Race", ui.FncBtnRaceValue);
			Touch("Btn_Reverse", ui.FncBtnReverseValue);
			Touch("Btn_Left", ui.FncBtnLeftValue);
			Touch("Btn_Right", ui.FncBtnRightValue);
			Touch("Btn_Nitro", ui.FncBtnNitroValue);
			Fader();
		}

		private static GameObject PoliceCar(string name)
		{
			GameObject car = Go(name);
			car.tag = Tags.player;
			car.AddComponent<Rigidbody>();
			car.AddComponent<VehicleController>();
			car.AddComponent<VehicleAudio>();
			car.AddComponent<VehicleDamage>();
			car.AddComponent<VehicleStandardInput>();
			car.AddComponent<VehicleNitro>();
			// The car's child layout is CoM at (0, 0.5, 0), DriverFront/DriverFrontPos at (0, 1.5,
			// 2), Body/Collider, and Siren at height 1.6 with its AudioSource and two light
			// children.
			Go("CoM", car, 0, 0.5f, 0);
			Go("DriverFrontPos", Go("DriverFront", car), 0, 1.5f, 2);
			Go("Collider", Go("Body", car)).AddComponent<Collider>();
			GameObject siren = Go("Siren", car, 0, 1.6f, 0);
			siren.AddComponent<AudioSource>();
			Go("Light_Point_Blue", siren);
			Go("Light_Point_Red", siren);
			siren.AddComponent<Siren>();
			// The car is left inactive. An inactive object is skipped by GameObject.Find,
			// FindGameObjectWithTag and Wake, so it gets no Awake until it is switched on.
			car.SetActive(false);
			return car;
		}

		private static GameObject Human(string name, string tag)
		{
			// Like the arrow, each human is a prefab: out of the scene, tagged, and awake only in
			// the copies spawned from it.
			GameObject human = EngineHost.Prefab(Go(name));
			human.tag = tag;
			human.AddComponent<Animation>();
			human.AddComponent<HumanScript>();
			return human;
		}

		private static void Fader()
		{
			GameObject fader = Go("Pnl_Fader");
			fader.AddComponent<Image>();
			Img("Img_FaderImages", fader);
			fader.AddComponent<SceneFader>();
		}

		private static GameObject[] Row(string prefix, int count, GameObject parent)
		{
			GameObject[] row = new GameObject[count];
			// Names are numbered from 01 with two digits, so a count of 4 gives prefix01 to
			// prefix04.
			for (int i = 0; i < count; i++) row[i] = Go(prefix + (i + 1).ToString("00"), parent);
			return row;
		}

		private static GameObject Go(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
		{
			// The constructor registers the object as a scene root. SetParent with
			// worldPositionStays false then keeps the coordinates local, so x, y and z are offsets
			// from the parent.
			GameObject gameObject = new GameObject(name);
			if (parent != null) gameObject.transform.SetParent(parent.transform, false);
			gameObject.transform.localPosition = new Vector3(x, y, z);
			return gameObject;
		}

		private static Button Btn(string name, GameObject parent, Action<Button> press)
		{
			GameObject gameObject = Go(name, parent);
			gameObject.AddComponent<Image>();
			Button button = gameObject.AddComponent<Button>();
			// The lambda captures the button, so the handler learns which button was pressed. The
			// assignment replaces any previous handler instead of adding to it.
			button.onClick = () => press(button);
			return button;
		}

		private static Text Txt(string name, GameObject parent, float x = 0, float y = 0)
		{
			return Go(name, parent, x, y).AddComponent<Text>();
		}

		private static Image Img(string name, GameObject parent)
		{
			return Go(name, parent).AddComponent<Image>();
		}

		private static void Touch(string name, Action<bool> press)
		{
			GameObject gameObject = Go(name);
			gameObject.AddComponent<Image>();
			// Touch buttons are roots, and Commands.Hold calls this Action<bool> directly.
			gameObject.AddComponent<TouchButton>().Press = press;
		}
	}

	/// <summary>The host's part of a touch button: the pointer going down and up (Unity's EventTrigger).</summary>
	public class TouchButton : MonoBehaviour
	{
		/// <summary>
		/// Set by GameScenes.Touch and called with true on hold and false on release.
		/// </summary>
		public Action<bool> Press;
	}

	/// <summary>The host's part of the money popup's clip: it flies from where it shows to the money counter.</summary>
	public class PopupClip : MonoBehaviour
	{
		public Transform Target;

		void Update()
		{
			// MoveTowards never overshoots the target. At 600 units per second and 30 frames a
			// second, the popup covers up to 20 units per frame.
			transform.position = Vector3.MoveTowards(transform.position, Target.position, 600f * Time.deltaTime);
		}
	}
}
