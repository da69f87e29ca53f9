// The driving scene, entered from the garage as a player does.
using System.Linq;
using EVP;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Tests.Game;

namespace Tests
{
	public class DrivingTests
	{
		/// <summary>
		/// Checks the eight spawn point names in order and keeps the active ones; the tests expect
		/// five at a time.
		/// </summary>
		internal static string[] ActiveSpawnPoints()
		{
			return Enumerable.Range(1, 8).Select(i => "SpawnPoint_" + i).Where(Active).ToArray();
		}

		/// <summary>Stops at the start marker and picks the mission; returns the car's game.</summary>
		internal static Game StartMission(int type, int car = 4)
		{
			Game game = Drive(car);
			// A goto with no speed arrives stopped, which is what opens the mission panel, as
			// StoppingAtTheMarkerOpensTheMissionPanel shows.
			return game.Do("goto " + ActiveMarker(), "click Btn_MissionType" + type);
		}

		/// <summary>Five runs into the enemy at speed 40, a second apart: its health goes to 0.</summary>
		internal static void DestroyEnemy(Game game, string enemy)
		{
			// Each run at speed 40 raises the enemy health slider by 0.2
			// (Mission2CatchesTheEnemyCarAlive), so five runs fill it: 5 × 0.2 = 1.
			for (int i = 0; i < 5; i++) game.Do("goto " + enemy + " 40", "hit " + enemy, "wait 1");
		}

		/// <summary>The prize and the time bonus, checked against the money that was added.</summary>
		internal static void AssertPaid(int prize, int moneyBefore)
		{
			Assert.Equal("Mission Complete", Text("Txt_Label"));
			Assert.Equal(prize.ToString(), Text("Txt_MissionPrizeValue"));
			int secondsLeft = int.Parse(Text("Txt_TimeRemainingValue").Split(' ')[0]);
			Assert.True(secondsLeft > 0);
			// Each second left is worth 200: a prize of 4000 with 12 seconds left gives 4000 +
			// 2400 = 6400, and the money goes from 60000 to 66400.
			Assert.Equal(prize + 200 * secondsLeft, int.Parse(Text("Txt_TotalMoneyEarnedValue")));
			Assert.Equal(moneyBefore + prize + 200 * secondsLeft, Money);
		}

		[Fact]
		public void TheChosenCarDrivesWithItsStats()
		{
			Drive();
			Assert.Equal("PoliceCar_01", Car.name);
			Assert.False(Active("PoliceCar_02"));
			Assert.Equal(40f, Car.GetComponent<VehicleController>().maxSpeedForward);
			Assert.Equal(6000f, Car.GetComponent<VehicleController>().maxDriveForce);
			Assert.Equal(1.2f, Car.GetComponent<VehicleController>().tireFriction, 4);
			Assert.Equal(0.1f, Car.GetComponent<VehicleController>().steeringOverdrive, 4);
			Assert.Equal(12.6f, Car.GetComponent<VehicleAudio>().engine.wheelsToEngineRatio, 4);
			Assert.Equal(4, Car.GetComponent<VehicleAudio>().engine.gears);
			Assert.Equal(4f, Car.GetComponent<VehicleDamage>().multiplier, 4);
			Assert.Equal(0.02f, Car.GetComponent<VehicleDamage>().vertexRepairRate, 4);
			// 60000 is what the garage grants on a fresh save, as
			// FirstRunGrantsMoneyAndDefaultStatsOnce checks.
			Assert.Equal("60000", Text("Txt_Money"));
			// Called only for its check: Single throws unless exactly one of the four markers is
			// active.
			ActiveMarker();
			Assert.All(ActiveSpawnPoints(), p => Assert.NotNull(Object(p).GetComponentInChildren<PropCollect>()));
			Assert.Equal(5, ActiveSpawnPoints().Length);
			Assert.True(Active("DirectionalArrow(Clone)"));
		}

		[Fact]
		public void APickupPaysAndMovesToAnotherFreeSpawnPoint()
		{
			Game game = Drive();
			string point = ActiveSpawnPoints()[0];
			// Entering the point pays 200 at once, so 60000 becomes 60200.
			game.Do("enter " + point);
			Assert.Equal(60200, Money);
			Assert.Equal("200", Text("Txt_PopupMoney"));
			Assert.True(Active("Txt_PopupMoney"));
			game.Do("wait 1");
			Assert.False(Active("Txt_PopupMoney"));
			Assert.Equal("60200", Text("Txt_Money"));
			Assert.False(Active(point));
			// Still five active while this one is off, so another free point took its place.
			Assert.Equal(5, ActiveSpawnPoints().Length);
			Assert.All(ActiveSpawnPoints(), p => Assert.NotNull(Object(p).GetComponentInChildren<PropCollect>()));
		}

		[Fact]
		public void StoppingAtTheMarkerOpensTheMissionPanel()
		{
			Game game = Drive();
			string marker = ActiveMarker();
			game.Do("goto " + marker + " 10");
			// At speed 10 the car passes the marker, so the panel stays shut and the car is not
			// frozen.
			Assert.False(Get<Animator>("Pnl_SelectMission").GetBool("Open"));
			Assert.Equal(RigidbodyConstraints.None, Car.GetComponent<Rigidbody>().constraints);
			game.Do("goto " + marker);
			Assert.True(Get<Animator>("Pnl_SelectMission").GetBool("Open"));
			Assert.Equal(RigidbodyConstraints.FreezePosition, Car.GetComponent<Rigidbody>().constraints);
			// On a fresh save only mission type 1 can be chosen.
			Assert.True(Get<Button>("Btn_MissionType1").interactable);
			Assert.False(Get<Button>("Btn_MissionType2").interactable);
		}

		[Fact]
		public void Mission1BringsThePeopleThenPaysAtTheEndMarker()
		{
			Game game = StartMission(1, car: 0);
			string end = ActiveMarker();
			Assert.True(Car.GetComponentInChildren<AudioSource>().isPlaying);
			// Two seconds in, the car is still held in place; by five seconds it is free and the
			// mission clock shows.
			game.Do("wait 2");
			Assert.Equal(RigidbodyConstraints.FreezePosition, Car.GetComponent<Rigidbody>().constraints);
			game.Do("wait 3");
			Assert.Equal(RigidbodyConstraints.None, Car.GetComponent<Rigidbody>().constraints);
			Assert.NotEqual(string.Empty, Text("Txt_MissionTime"));
			game.Do("goto " + end);
			AssertPaid(2000, 60000);
			Assert.True(Active("Audience(Clone)"));
			game.Do("wait 6");
			// GameObject.Find is used because the audience is expected to be gone six seconds
			// after the payout, not merely inactive.
			Assert.Null(GameObject.Find("Audience(Clone)"));
		}

		[Fact]
		public void Mission2CatchesTheEnemyCarAlive()
		{
			Game game = StartMission(2);
			string enemy = ActiveEnemy();
			// Enemies 1 and 2 run on track 1 and enemies 3 and 4 on track 2: EnemyCar_3 needs
			// EnemyTrack_2 active.
			Assert.True(Active("EnemyTrack_" + (enemy == "EnemyCar_1" || enemy == "EnemyCar_2" ? 1 : 2)));
			Assert.Equal(0f, Get<Slider>("Slider_EnemyCarHealth").value);
			game.Do("goto " + enemy + " 40", "hit " + enemy);
			Assert.Equal(0.2f, Get<Slider>("Slider_EnemyCarHealth").value, 4);
			// A goto with no speed ends stopped at the enemy, which catches it while its slider is
			// still at 0.2.
			game.Do("goto " + enemy);
			AssertPaid(4000, 60000);
		}

		[Fact]
		public void Mission3PaysOnceTheEnemyCarIsDestroyed()
		{
			Game game = StartMission(3);
			string enemy = ActiveEnemy();
			DestroyEnemy(game, enemy);
			Assert.Equal(1f, Get<Slider>("Slider_EnemyCarHealth").value, 4);
			game.Do("goto " + enemy);
			AssertPaid(6000, 60000);
		}

		[Fact]
		public void ContinuePutsTheChaseAwayAndPicksNewMarkers()
		{
			Game game = StartMission(2);
			string enemy = ActiveEnemy();
			game.Do("goto " + enemy, "wait 1", "click Btn_Continue");
			Assert.False(Get<Animator>("Pnl_MissionResult").GetBool("Open"));
			Assert.False(Active(enemy));
			Assert.False(Active("EnemyTrack_1") || Active("EnemyTrack_2"));
			Assert.Equal(RigidbodyConstraints.None, Car.GetComponent<Rigidbody>().constraints);
			string marker = ActiveMarker();
			Vector3 toMarker = (Object(marker).transform.position - Object("DirectionalArrow(Clone)").transform.position).normalized;
			game.Do("wait 0.1");
			// A dot product of 1 to three decimals between unit vectors means at least 0.9995, so
			// the arrow's forward is within about 1.8 degrees of the marker, as acos(0.9995) ≈
			// 1.8°.
			Assert.Equal(1f, Vector3.Dot(Object("DirectionalArrow(Clone)").transform.rotation * Vector3.forward, toMarker), 3);
		}

		[Fact]
		public void SaveMeWithoutAVideoSaysSo()
		{
			// Mission 1 holds the car for five seconds; 61 more seconds without reaching the end
			// marker fail it, and no money is paid.
			Game game = StartMission(1, car: 0).Do("wait 5", "wait 61");
			Assert.Equal("Mission Failed", Text("Txt_Label"));
			Assert.True(Active("Btn_SaveMe"));
			Assert.Equal(60000, Money);
			game.Do("click Btn_SaveMe");
			Assert.Equal("Video Not Available", Text("Btn_SaveMe/Txt_AdColony"));
		}

		[Fact]
		public void SirenSoundsAndAlternatesItsLights()
		{
			Game game = Drive().Do("click Btn_Siren");
			Assert.True(Get<AudioSource>("Siren").isPlaying);
			Assert.True(Active("Img_SirenOn"));
			Assert.False(Active("Img_SirenOff"));
			// Turning the siren on lights red first; a second later only blue is on, and turning
			// it off puts both out.
			Assert.True(Active("Light_Point_Red"));
			Assert.False(Active("Light_Point_Blue"));
			game.Do("wait 1");
			Assert.True(Active("Light_Point_Blue"));
			Assert.False(Active("Light_Point_Red"));
			game.Do("click Btn_Siren");
			Assert.False(Get<AudioSource>("Siren").isPlaying);
			Assert.False(Active("Light_Point_Blue") || Active("Light_Point_Red"));
		}

		[Fact]
		public void PauseQuitAndSceneButtons()
		{
			Game game = Drive().Do("click Btn_Pause");
			Assert.True(Active("Pnl_Pause"));
			// Pausing disables the siren's audio source and freezes the car; Resume undoes both.
			Assert.False(Get<AudioSource>("Siren").enabled);
			Assert.Equal(RigidbodyConstraints.FreezePosition, Car.GetComponent<Rigidbody>().constraints);
			game.Do("click Btn_Resume");
			Assert.False(Active("Pnl_Pause"));
			Assert.True(Get<AudioSource>("Siren").enabled);
			Assert.Equal(RigidbodyConstraints.None, Car.GetComponent<Rigidbody>().constraints);
			game.Do("key escape");
			Assert.True(Active("Pnl_Quit"));
			Assert.Equal(RigidbodyConstraints.FreezePosition, Car.GetComponent<Rigidbody>().constraints);
			game.Do("click Btn_No", "click Btn_MoreGames");
			Assert.False(Active("Pnl_Quit"));
			// The stub's OpenURL prints the address to the game's output.
			Assert.Contains("OpenURL: https://play.google.com/store/apps/developer?id=", game.Output.ToString());
			// Tilts the car's forward to (0, 0.707, 0.707), 45 degrees up; the reset must bring
			// its y back to 0.
			Car.transform.rotation = Quaternion.LookRotation(new Vector3(0, 1, 1));
			game.Do("click Btn_ResetVehicle");
			Assert.Equal(0f, (Car.transform.rotation * Vector3.forward).y, 4);
			// Checked after a second, because a delayed scene load in the stubs takes one second
			// of game time.
			game.Do("click Btn_Pause", "click Btn_Garage", "wait 1");
			Assert.Equal(Scenes.selectLevel, Application.loadedLevelName);
		}

		[Fact]
		public void TouchButtonsReachTheVehicleAndNitroRaisesTopSpeed()
		{
			Game game = Drive(car: 1).Do("hold Btn_Race", "hold Btn_Left", "hold Btn_Nitro");
			VehicleStandardInput input = Car.GetComponent<VehicleStandardInput>();
			VehicleController controller = Car.GetComponent<VehicleController>();
			Assert.True(input.race && input.left && !input.right);
			// Car 1 tops out at 56; holding nitro adds 3 while reverse is not held, whether or not
			// race is held.
			Assert.Equal(59f, controller.maxSpeedForward);
			game.Do("hold Btn_Reverse");
			Assert.True(input.reverse);
			Assert.Equal(56f, controller.maxSpeedForward);
			game.Do("release Btn_Reverse", "release Btn_Race");
			Assert.False(input.race);
			Assert.Equal(59f, controller.maxSpeedForward);
			game.Do("release Btn_Nitro");
			Assert.Equal(56f, controller.maxSpeedForward);
		}

		[Fact]
		public void TheArrowRidesWithTheCarAndPointsAtTheTarget()
		{
			// At speed 10 the car passes the marker without stopping, so no panel opens.
			Game game = Drive(car: 4).Do("goto " + ActiveMarker() + " 10", "wait 0.1");
			Transform arrow = Object("DirectionalArrow(Clone)").transform;
			Assert.Equal(SceneManager.TargetFixedPosition.transform.position, arrow.position);
			// The arrow sits 1.5 above and 2 ahead of the car along the world axes, at the same
			// point as SceneManager's TargetFixedPosition.
			Assert.Equal(Car.transform.position + new Vector3(0, 1.5f, 2), arrow.position);
			game.Do("goto " + ActiveMarker(), "click Btn_MissionType2", "wait 0.1");
			Vector3 toEnemy = (Object(ActiveEnemy()).transform.position - arrow.position).normalized;
			// Once mission 2 starts, the arrow turns toward the enemy instead of a marker.
			Assert.Equal(1f, Vector3.Dot(arrow.rotation * Vector3.forward, toEnemy), 3);
		}
	}
}
