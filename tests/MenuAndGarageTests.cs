// The main menu and the garage, through the start's own scenes.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.Game;

namespace Tests
{
	public class MenuAndGarageTests
	{
		[Fact]
		public void FaderStartsBlackClearsInASecondAndClosesAgainOnEnd()
		{
			Game game = new Game();
			Image fader = Get<Image>("Pnl_Fader");
			// The fader starts opaque and clears within a second, after which its image is
			// switched off.
			Assert.Equal(1f, fader.color.a);
			game.Do("wait 1");
			Assert.False(fader.enabled);
			Assert.Equal(0f, fader.color.a);
			// Ending the scene turns the fader on and brings it back to opaque within a second.
			Get<SceneFader>("Pnl_Fader").FncEndScene();
			game.Do("wait 1");
			Assert.True(fader.enabled);
			Assert.Equal(1f, fader.color.a);
			Assert.True(Active("Img_FaderImages"));
		}

		[Fact]
		public void NextLoadsTheGarageWhileTheFaderCloses()
		{
			// At 0.9 seconds after Next, the menu is still loaded with the fader almost shut; the
			// garage arrives at one second.
			Game game = new Game().Do("wait 1", "click Btn_Next", "wait 0.9");
			Assert.Equal(Scenes.mainMenu, Application.loadedLevelName);
			Assert.True(Get<Image>("Pnl_Fader").color.a > 0.9f);
			game.Do("wait 0.1");
			Assert.Equal(Scenes.selectLevel, Application.loadedLevelName);
		}

		[Fact]
		public void MenuLinksAndQuitPanel()
		{
			Game game = new Game();
			// The gameplay UI, were it in this scene, must not break its frames.
			new GameObject("GameUi").AddComponent<GameUi>();
			game.Do("click Btn_MoreGames", "click Btn_RateUs");
			Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=", game.Output.ToString());
			Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", game.Output.ToString());
			Assert.False(Active("Pnl_Quit"));
			game.Do("key escape");
			// Escape toggles the quit panel: a second press shuts it, as No does.
			Assert.True(Active("Pnl_Quit"));
			game.Do("key escape");
			Assert.False(Active("Pnl_Quit"));
			game.Do("key escape", "click Btn_No");
			Assert.False(Active("Pnl_Quit"));
			game.Do("key escape", "click Btn_Yes");
			// Yes quits: the stub's Application.Quit saves the prefs and sets this flag.
			Assert.True(EngineHost.Quitting);
		}

		[Fact]
		public void FirstRunGrantsMoneyAndDefaultStatsOnce()
		{
			// Scene 1 is the garage; on a fresh save it grants 60000 and writes default stats, as
			// for car 10 here.
			Game game = new Game(1).Do("wait 0.1");
			Assert.Equal("$ 60000", Text("Txt_MoneyInBank"));
			Assert.Equal(85f, PlayerPrefs.GetFloat("Car10_RepairSpeedValue"));
			Assert.False(Active("Img_Lock"));
			Assert.True(Get<Button>("Btn_StartGame").interactable);
			// The armor sliders show the stat over 100: car 1's current 20 gives 0.2, and the next
			// level, 25, gives 0.25.
			Assert.Equal(0.2f, Get<Slider>("Sld_ArmorCurrent").value, 4);
			Assert.Equal(0.25f, Get<Slider>("Sld_ArmorNext").value, 4);
			// The star bar reads 80 of 480 at first and 85 of 480 after a 5-point armor upgrade.
			Assert.Equal(80f / 480f, Get<Image>("Img_LevelStarsFg").fillAmount, 4);

			PlayerPrefs.SetInt("CurrentMoney", 1500);
			// Reloading the garage keeps the saved 1500, because the grant happens only on the
			// first run.
			EngineHost.LoadScene(1);
			Assert.Equal("$ 1500", Text("Txt_MoneyInBank"));
		}

		[Fact]
		public void BrowsingShowsEachCarWithItsStatsLockAndPriceAndWraps()
		{
			Game game = new Game(1).Do("click Btn_NextCar");
			Assert.True(Active("PoliceCar_02"));
			Assert.False(Active("PoliceCar_01"));
			Assert.True(Active("Img_Lock"));
			Assert.Equal("100000", Text("Txt_CarPrice"));
			Assert.False(Get<Button>("Btn_StartGame").interactable);
			Assert.Equal(0.27f, Get<Slider>("Sld_ArmorCurrent").value, 4);
			// From car 2, two steps back wrap past car 1 to car 10, and one step forward wraps to
			// car 1.
			game.Do("click Btn_PrevCar", "click Btn_PrevCar");
			Assert.True(Active("PoliceCar_10"));
			Assert.Equal("500000", Text("Txt_CarPrice"));
			game.Do("click Btn_NextCar");
			Assert.True(Active("PoliceCar_01"));
			Assert.False(Active("Img_Lock"));
		}

		[Fact]
		public void BuyingACarUnlocksItAndChargesItsPrice()
		{
			Game game = new Game(1);
			PlayerPrefs.SetInt("CurrentMoney", 120000);
			game.Do("click Btn_NextCar", "click Btn_BuyCar");
			// 120000 less car 2's price of 100000 leaves 20000.
			Assert.Equal(20000, Money);
			// A value of 1 under Car2_Locked marks car 2 as owned; Drive writes the same value to
			// unlock a car.
			Assert.Equal(1, PlayerPrefs.GetInt("Car2_Locked"));
			Assert.False(Active("Img_Lock"));
			Assert.True(Get<Button>("Btn_StartGame").interactable);
		}

		[Fact]
		public void AnUpgradeRaisesTheStatChargesItAndStaysWithItsCar()
		{
			Game game = new Game(1).Do("click Btn_Upgrade", "click Btn_UpgradeArmor");
			// The price of the next armor level: 1000 now, and 5000 once one level is bought.
			Assert.Equal("Buy Armor\nPrice: 1000", Text("Btn_BuyArmor/Text"));
			Assert.False(Active("Btn_BuySpeed"));
			game.Do("click Btn_BuyArmor");
			Assert.Equal(25f, PlayerPrefs.GetFloat("Car1_ArmorValue"));
			Assert.Equal(59000, Money);
			Assert.Equal("$ 59000", Text("Txt_MoneyInBank"));
			Assert.Equal(0.3f, Get<Slider>("Sld_ArmorNext").value, 4);
			Assert.Equal(85f / 480f, Get<Image>("Img_LevelStarsFg").fillAmount, 4);
			Assert.Equal("Buy Armor\nPrice: 5000", Text("Btn_BuyArmor/Text"));
			game.Do("click Btn_NextCar", "click Btn_PrevCar");
			// Moving away and back still shows the bought level, 25 of 100, so the upgrade is
			// stored for car 1.
			Assert.Equal(0.25f, Get<Slider>("Sld_ArmorCurrent").value, 4);
			game.Do("click Btn_Upgrade", "click Btn_UpgradeRepair", "click Btn_BuyRepair");
			Assert.Equal(15f, PlayerPrefs.GetFloat("Car1_RepairSpeedValue"));
			// A repair level also costs 1000, so 59000 − 1000 = 58000, and the repair speed goes
			// to 15.
			Assert.Equal(58000, Money);
		}

		[Fact]
		public void GarageButtons()
		{
			Game game = new Game(1).Do("click Btn_Upgrade");
			Assert.True(Active("Pnl_SubMenuUpgrade"));
			game.Do("click Btn_Paint", "click Btn_WatchVideo", "click Btn_RateUs");
			Assert.False(Active("Pnl_SubMenuUpgrade"));
			Assert.Equal("No Video Available", Text("Txt_AdColony"));
			Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.policecardriving", game.Output.ToString());
			game.Do("key escape");
			Assert.True(Active("Pnl_Quit"));
			game.Do("click Btn_No");
			Assert.False(Active("Pnl_Quit"));
			game.Do("click Btn_Back");
			Assert.Equal(Scenes.mainMenu, Application.loadedLevelName);

			game = new Game(1);
			// Set after the fresh game starts but before the clicks, so car 2 can be driven;
			// CurrentCarId then saves 1, because car ids count from 0 while the lock keys count
			// from 1.
			PlayerPrefs.SetInt("Car2_Locked", 1);
			game.Do("click Btn_NextCar", "click Btn_StartGame", "wait 1");
			Assert.Equal(Scenes.scene1, Application.loadedLevelName);
			Assert.Equal(1, PlayerPrefs.GetInt("CurrentCarId"));
		}

		[Fact]
		public void CarsStandEvenlyOnTheEllipseFacingOutward()
		{
			new Game(1).Do("wait 0.1");
			for (int i = 0; i < 10; i++)
			{
				Vector3 position = Object("PoliceCar_" + (i + 1).ToString("00")).transform.position;
				// Car i stands at −(i − 5)/10 of a turn on an ellipse 8 out in x and 5 out in z: i
				// = 5 gives angle 0, so (0, 5); i = 0 gives π, so (0, −5).
				float angle = -(i - 5) / 10f * 2 * Mathf.PI;
				Assert.Equal(8 * Mathf.Sin(angle), position.x, 3);
				Assert.Equal(5 * Mathf.Cos(angle), position.z, 3);
				Vector3 facing = Object("PoliceCar_" + (i + 1).ToString("00")).transform.rotation * Vector3.forward;
				// Facing outward means a positive dot product of the car's flat facing with its
				// flat position.
				Assert.True(facing.x * position.x + facing.z * position.z > 0);
			}
			for (int i = 0; i < 4; i++)
			{
				Vector3 offset = Object("TestCar_0" + (i + 1)).transform.position - Object("TestBase").transform.position;
				// The four test cars stand 6 units from the base, measured flat.
				Assert.Equal(6f, new Vector3(offset.x, 0, offset.z).magnitude, 3);
			}
		}

		[Fact]
		public void TorchSliderSetsTheIntensityWithinItsRange()
		{
			new Game(1).Do("slide 5");
			Assert.Equal(5f, Get<Torchelight>("Torch").IntensityLight);
			new Game(1).Do("slide 20");
			// The slider stops at 8: a drag to 20 is clamped to its top.
			Assert.Equal(8f, Get<Torchelight>("Torch").IntensityLight);
		}
	}
}
