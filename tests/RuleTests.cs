// The game's rules, branches and error paths, behind the features that the other tests run.
using System.Linq;
using EVP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.DrivingTests;
using static Tests.Game;

namespace Tests
{
	public class RuleTests
	{
		/// <summary>
		/// Car id 1 is saved as current, and its upgrade keys carry the Car2_ prefix. Starting
		/// money is 60000, so two purchases leave 60000 - 2000 - 10000 = 48000.
		/// </summary>
		[Fact]
		public void UpgradePriceGrowsWithEachStepAndStopsPastTheFinalValue()
		{
			Game game = new Game(1, save: () => { PlayerPrefs.SetInt("CurrentCarId", 1); PlayerPrefs.SetInt("Car2_Locked", 1); });
			game.Do("click Btn_Upgrade", "click Btn_UpgradeHandling");
			Assert.Equal("Buy Handling\nPrice: 2000", Text("Btn_BuyHandling/Text"));
			game.Do("click Btn_BuyHandling");
			Assert.Equal("Buy Handling\nPrice: 10000", Text("Btn_BuyHandling/Text"));
			game.Do("click Btn_BuyHandling");
			Assert.Equal(22f, PlayerPrefs.GetFloat("Car2_HandlingValue"));
			Assert.Equal(48000, Money);
			// After the second purchase, handling reads 22 and the next-level slider shows 0.44,
			// compared to four decimal places.
			Assert.Equal(0.44f, Get<Slider>("Sld_HandlingNext").value, 4);
			// A third click finds no further step: it only shows the message, and the money stays
			// at 48000.
			game.Do("click Btn_BuyHandling");
			Assert.Equal("No Upgrade Available", Text("Txt_UpgradeFinished"));
			Assert.Equal(48000, Money);
			// The finished message clears itself after one second.
			game.Do("wait 1");
			Assert.Equal(string.Empty, Text("Txt_UpgradeFinished"));
		}

		[Fact]
		public void TooLittleMoneyFlashesTheMoneyBoxAndBuysNothing()
		{
			Game game = new Game(1);
			// The money is written after the game is built, so the scene is loaded again to start
			// the menu from 500.
			PlayerPrefs.SetInt("CurrentMoney", 500);
			EngineHost.LoadScene(1);
			game.Do("click Btn_Upgrade", "click Btn_UpgradeSpeed", "click Btn_BuySpeed");
			// The money box flashes to a dark red of 150/255 and returns to black after one
			// second, while speed stays at its base of 40.
			Assert.Equal(new Color(150 / 255f, 0, 0, 1), Get<Image>("Img_BgMoneyTxt").color);
			Assert.Equal(40f, PlayerPrefs.GetFloat("Car1_SpeedValue"));
			Assert.Equal(500, Money);
			game.Do("wait 1");
			Assert.Equal(Color.black, Get<Image>("Img_BgMoneyTxt").color);
		}

		[Fact]
		public void BuyingACarWithoutEnoughMoneyOpensTheTopMenuAndTakesNothing()
		{
			// The next car costs more than the default 60000, so the purchase is refused. The top
			// menu opens instead, and Start is disabled.
			new Game(1).Do("click Btn_NextCar", "click Btn_BuyCar");
			Assert.Equal(60000, Money);
			Assert.Equal(0, PlayerPrefs.GetInt("Car2_Locked"));
			Assert.True(Active("Img_NotEnoughMoney"));
			Assert.True(Get<Animator>("Pnl_TopMenu").GetBool("Open"));
			Assert.False(Get<Button>("Btn_StartGame").interactable);
		}

		[Fact]
		public void WatchVideoRewardAddsToTheMoney()
		{
			Game game = new Game(1);
			// The video grants 750 on top of 60000, and both the stored total and the bank label
			// show 60750.
			AdColony.MakeVideoAvailable("YOUR_ADCOLONY_ZONE_ID_2", 750);
			game.Do("click Btn_WatchVideo");
			Assert.Equal(60750, Money);
			Assert.Equal("$ 60750", Text("Txt_MoneyInBank"));
			Assert.Equal(string.Empty, Text("Txt_AdColony"));
		}

		[Fact]
		public void MissionsUnlockByCarLevel()
		{
			// Each tuple gives a car level and whether mission types 2 and 3 are enabled; type 1
			// is enabled at every level.
			foreach ((int car, bool second, bool third) in new[] { (0, false, false), (2, true, false), (4, true, true) })
			{
				Drive(car).Do("goto " + ActiveMarker());
				Assert.True(Get<Button>("Btn_MissionType1").interactable);
				Assert.Equal(second, Get<Button>("Btn_MissionType2").interactable);
				Assert.Equal(third, Get<Button>("Btn_MissionType3").interactable);
			}
		}

		[Fact]
		public void ChaseTimeIsDistanceOverSpeedWithAFloorOf100Seconds()
		{
			// Every enemy is moved the given distance along x from the marker, so whichever one is
			// active sits there. At 50 units the 100-second floor applies, read as 99 after the
			// 0.1-second wait; at 1200 units the timer reads 199.
			foreach ((int type, float distance, string seconds) in new[] { (2, 50f, "99"), (3, 1200f, "199") })
			{
				Game game = Drive(4);
				Vector3 start = Object(ActiveMarker()).transform.position;
				foreach (string enemy in new[] { "EnemyCar_1", "EnemyCar_2", "EnemyCar_3", "EnemyCar_4" })
					game.Do(string.Format(System.Globalization.CultureInfo.InvariantCulture, "move {0} {1} 0 {2}", enemy, start.x + distance, start.z));
				game.Do("goto " + ActiveMarker(), "click Btn_MissionType" + type, "wait 0.1");
				Assert.Equal(seconds, Text("Txt_MissionTime"));
			}
		}

		[Fact]
		public void ChaseOutcomeDependsOnWhetherTheEnemyIsDestroyed()
		{
			Game game = StartMission(2);
			string enemy = ActiveEnemy();
			// In mission type 2, reaching an enemy that is already destroyed fails the mission,
			// pays nothing and offers Save Me.
			DestroyEnemy(game, enemy);
			game.Do("goto " + enemy);
			Assert.Equal("Mission Failed", Text("Txt_Label"));
			Assert.Equal(60000, Money);
			Assert.True(Active("Btn_SaveMe"));

			game = StartMission(3);
			enemy = ActiveEnemy();
			// In type 3, hitting the enemy and reaching it does not close the result panel, and
			// the timer keeps running.
			game.Do("goto " + enemy + " 40", "hit " + enemy, "goto " + enemy, "wait 1");
			Assert.False(Get<Animator>("Pnl_MissionResult").GetBool("Open"));
			Assert.NotEqual(string.Empty, Text("Txt_MissionTime"));
			Assert.Equal(60000, Money);
		}

		[Fact]
		public void SaveMeWithAVideoResumesTheFailedMission()
		{
			// Waiting 5 and then 61 more seconds runs out the mission-1 timer, which hides the end
			// marker.
			Game game = StartMission(1, car: 0).Do("wait 5");
			string end = ActiveMarker();
			game.Do("wait 61");
			Assert.False(Active(end));
			AdColony.MakeVideoAvailable("YOUR_ADCOLONY_ZONE_ID_1", 0);
			// Save Me with a video resets the timer to 29, restores the marker, frees the
			// rigidbody and restarts the siren.
			game.Do("click Btn_SaveMe");
			Assert.Equal("29", Text("Txt_MissionTime"));
			Assert.True(Active(end));
			Assert.Equal(RigidbodyConstraints.None, Car.GetComponent<Rigidbody>().constraints);
			Assert.True(Get<AudioSource>("Siren").isPlaying);

			game = StartMission(2);
			string enemy = ActiveEnemy();
			// After two hits the player drives away until time runs out. Resuming brings back the
			// enemy health slider at 0.1.
			game.Do("goto " + enemy + " 40", "hit " + enemy, "wait 1", "hit " + enemy, "goto SpawnPoint_1", "wait 100");
			Assert.Equal("Mission Failed", Text("Txt_Label"));
			AdColony.MakeVideoAvailable("YOUR_ADCOLONY_ZONE_ID_1", 0);
			game.Do("click Btn_SaveMe");
			Assert.True(Active("Slider_EnemyCarHealth"));
			Assert.Equal(0.1f, Get<Slider>("Slider_EnemyCarHealth").value, 4);
			Assert.Equal("29", Text("Txt_MissionTime"));
		}

		[Fact]
		public void GearsDependOnTheCar()
		{
			// Pairs of car id and the gear count its engine must report.
			foreach ((int car, int gears) in new[] { (0, 4), (1, 5), (5, 5), (8, 6), (9, 7) })
			{
				new Game(2, save: () => PlayerPrefs.SetInt("CurrentCarId", car)).Do("wait 0.1");
				Assert.Equal(gears, Car.GetComponent<VehicleAudio>().engine.gears);
			}
		}

		[Fact]
		public void PickupsAlwaysMoveToAFreeSpawnPoint()
		{
			for (int seed = 1; seed <= 5; seed++)
			{
				Game game = Drive(seed: seed);
				for (int i = 0; i < 20; i++)
				{
					// Twenty pickups per seed cycle through the active points. After each, there
					// must still be five, each holding exactly one collectable.
					game.Do("enter " + ActiveSpawnPoints()[i % 5]);
					Assert.Equal(5, ActiveSpawnPoints().Length);
					Assert.All(ActiveSpawnPoints(), p => Assert.Equal(1, EngineHost.Subtree(Object(p)).Count(g => g.GetComponent<PropCollect>() != null)));
				}
			}
		}

		[Fact]
		public void ReturningFromTheGarageAfterAChaseStartsWithNoMission()
		{
			// After a chase, returning through the garage must leave the next marker offering
			// mission selection.
			Game game = StartMission(2);
			game.Do("goto " + ActiveEnemy(), "wait 1", "click Btn_Continue", "click Btn_Pause", "click Btn_Garage", "wait 1",
				"click Btn_StartGame", "wait 1");
			game.Do("goto " + ActiveMarker());
			Assert.True(Get<Animator>("Pnl_SelectMission").GetBool("Open"));
		}
	}
}
