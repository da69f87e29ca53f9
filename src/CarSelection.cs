using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Utility;


/// <summary>
/// Holds every car's stats in PlayerPrefs under keys named "CarN_&lt;Stat&gt;Value", where N runs
/// from 1 to 10. The methods below also share one working set of keys ("Car_&lt;Stat&gt;Value") and
/// the upgrade bounds ("Start&lt;Stat&gt;" and "Final&lt;Stat&gt;"). These key strings are the only
/// link between the methods and any other reader, so a renamed key here must be renamed wherever it
/// is read.
/// </summary>
public class CarSelection : MonoBehaviour
{


	//This method is the first time set player settings
	public void FirstGameRun()
	{
		// These defaults must match the Start values for the same car in GetCarSpecs. If they
		// drift apart, a fresh car begins above or below its own upgrade floor.
		PlayerPrefs.SetFloat ("Car1_ArmorValue", 20f);
		PlayerPrefs.SetFloat ("Car1_SpeedValue", 40f);
		PlayerPrefs.SetFloat ("Car1_AccelerationValue", 10f);
		PlayerPrefs.SetFloat ("Car1_HandlingValue", 10f);
		// Car 1 starts with a nitro value of 0. That is a real stored value, and it is also what
		// GetFloat returns for a key that does not exist.
		PlayerPrefs.SetFloat ("Car1_NitroValue", 0f);
		PlayerPrefs.SetFloat ("Car1_RepairSpeedValue", 10f);

		PlayerPrefs.SetFloat ("Car2_ArmorValue", 27);
		PlayerPrefs.SetFloat ("Car2_SpeedValue", 56);
		PlayerPrefs.SetFloat ("Car2_AccelerationValue", 19);
		PlayerPrefs.SetFloat ("Car2_HandlingValue", 12);
		PlayerPrefs.SetFloat ("Car2_NitroValue", 3);
		PlayerPrefs.SetFloat ("Car2_RepairSpeedValue", 15);

		PlayerPrefs.SetFloat ("Car3_ArmorValue", 34);
		PlayerPrefs.SetFloat ("Car3_SpeedValue", 72);
		PlayerPrefs.SetFloat ("Car3_AccelerationValue", 28);
		PlayerPrefs.SetFloat ("Car3_HandlingValue", 15);
		PlayerPrefs.SetFloat ("Car3_NitroValue", 5);
		PlayerPrefs.SetFloat ("Car3_RepairSpeedValue", 20);

		PlayerPrefs.SetFloat ("Car4_ArmorValue", 41);
		PlayerPrefs.SetFloat ("Car4_SpeedValue", 88);
		PlayerPrefs.SetFloat ("Car4_AccelerationValue", 37);
		PlayerPrefs.SetFloat ("Car4_HandlingValue", 18);
		PlayerPrefs.SetFloat ("Car4_NitroValue", 8);
		// Car 4 has the same repair speed default (20) as car 3, so the column does not rise
		// strictly from car to car.
		PlayerPrefs.SetFloat ("Car4_RepairSpeedValue", 20);

		PlayerPrefs.SetFloat ("Car5_ArmorValue", 48);
		PlayerPrefs.SetFloat ("Car5_SpeedValue", 104);
		PlayerPrefs.SetFloat ("Car5_AccelerationValue", 46);
		PlayerPrefs.SetFloat ("Car5_HandlingValue", 20);
		PlayerPrefs.SetFloat ("Car5_NitroValue", 12);
		PlayerPrefs.SetFloat ("Car5_RepairSpeedValue", 50);

		PlayerPrefs.SetFloat ("Car6_ArmorValue", 55);
		PlayerPrefs.SetFloat ("Car6_SpeedValue", 120);
		PlayerPrefs.SetFloat ("Car6_AccelerationValue", 55);
		PlayerPrefs.SetFloat ("Car6_HandlingValue", 22);
		PlayerPrefs.SetFloat ("Car6_NitroValue", 14);
		PlayerPrefs.SetFloat ("Car6_RepairSpeedValue", 56);

		PlayerPrefs.SetFloat ("Car7_ArmorValue", 62);
		PlayerPrefs.SetFloat ("Car7_SpeedValue", 136);
		PlayerPrefs.SetFloat ("Car7_AccelerationValue", 64);
		PlayerPrefs.SetFloat ("Car7_HandlingValue", 25);
		// Car 7 has the same nitro default (14) as car 6.
		PlayerPrefs.SetFloat ("Car7_NitroValue", 14);
		PlayerPrefs.SetFloat ("Car7_RepairSpeedValue", 65);

		PlayerPrefs.SetFloat ("Car8_ArmorValue", 69);
		PlayerPrefs.SetFloat ("Car8_SpeedValue", 152);
		PlayerPrefs.SetFloat ("Car8_AccelerationValue", 72);
		PlayerPrefs.SetFloat ("Car8_HandlingValue", 30);
		PlayerPrefs.SetFloat ("Car8_NitroValue", 16);
		PlayerPrefs.SetFloat ("Car8_RepairSpeedValue", 70);

		PlayerPrefs.SetFloat ("Car9_ArmorValue", 76);
		PlayerPrefs.SetFloat ("Car9_SpeedValue", 168);
		PlayerPrefs.SetFloat ("Car9_AccelerationValue", 81);
		PlayerPrefs.SetFloat ("Car9_HandlingValue", 32);
		PlayerPrefs.SetFloat ("Car9_NitroValue", 17);
		PlayerPrefs.SetFloat ("Car9_RepairSpeedValue", 78);

		PlayerPrefs.SetFloat ("Car10_ArmorValue", 83);
		PlayerPrefs.SetFloat ("Car10_SpeedValue", 184);
		PlayerPrefs.SetFloat ("Car10_AccelerationValue", 90);
		PlayerPrefs.SetFloat ("Car10_HandlingValue", 37);
		PlayerPrefs.SetFloat ("Car10_NitroValue", 20);
		PlayerPrefs.SetFloat ("Car10_RepairSpeedValue", 85);
	}

	//This method get the car specs of the currently selected car 
	public void GetCarSpecs(int currentCar)
	{

		// If FirstGameRun has never run, every GetFloat below returns 0 because the key is
		// missing. The working stats then sit below their Start floor.
		switch (currentCar) {

		   case 0:
			PlayerPrefs.SetFloat ("Car_ArmorValue", PlayerPrefs.GetFloat ("Car1_ArmorValue"));
			PlayerPrefs.SetFloat ("Car_SpeedValue", PlayerPrefs.GetFloat ("Car1_SpeedValue"));
			PlayerPrefs.SetFloat ("Car_AccelerationValue", PlayerPrefs.GetFloat ("Car1_AccelerationValue"));
			PlayerPrefs.SetFloat ("Car_HandlingValue", PlayerPrefs.GetFloat ("Car1_HandlingValue"));
			PlayerPrefs.SetFloat ("Car_NitroValue", PlayerPrefs.GetFloat ("Car1_NitroValue"));
			// The working repair key is "Car_RepairValue", but the per-car key ends in
			// "RepairSpeedValue". SetCarSpecs uses the same pairing in reverse, so both sides have
			// to change together.
			PlayerPrefs.SetFloat ("Car_RepairValue", PlayerPrefs.GetFloat ("Car1_RepairSpeedValue"));

			// The Start values repeat the FirstGameRun defaults for car 1. They are fixed
			// constants, so they do not change when the car is upgraded.
			PlayerPrefs.SetFloat ("StartArmor", 20);
			PlayerPrefs.SetFloat ("StartSpeed", 40);
			PlayerPrefs.SetFloat ("StartAcceleration", 10);
			PlayerPrefs.SetFloat ("StartHandling", 10);
			PlayerPrefs.SetFloat ("StartNitro", 0);
			PlayerPrefs.SetFloat ("StartRepairSpeed", 10);

			// Each Final value is the cap for its stat. For car 1 the upgrade room is armor
			// 30-20=10, speed 60-40=20, acceleration 20-10=10, handling 15-10=5, nitro 5-0=5 and
			// repair 20-10=10. The later cars use different gaps; for example, car 3's nitro goes
			// from 5 to 14 and car 10's armor goes from 83 to 100.
			PlayerPrefs.SetFloat ("FinalArmor", 30);
			PlayerPrefs.SetFloat ("FinalSpeed", 60);
			PlayerPrefs.SetFloat ("FinalAcceleration", 20);
			PlayerPrefs.SetFloat ("FinalHandling", 15);
			PlayerPrefs.SetFloat ("FinalNitro", 5);
			PlayerPrefs.SetFloat ("FinalRepairSpeed", 20);
			break;

		   case 1:
			PlayerPrefs.SetFloat ("Car_ArmorValue", PlayerPrefs.GetFloat ("Car2_ArmorValue"));
			PlayerPrefs.SetFloat ("Car_SpeedValue", PlayerPrefs.GetFloat ("Car2_SpeedValue"));
			PlayerPrefs.SetFloat ("Car_AccelerationValue", PlayerPrefs.GetFloat ("Car2_AccelerationValue"));
			PlayerPrefs.SetFloat ("Car_HandlingValue", PlayerPrefs.GetFloat ("Car2_HandlingValue"));
			PlayerPrefs.SetFloat ("Car_NitroValue", PlayerPrefs.GetFloat ("Car2_NitroValue"));
			PlayerPrefs.SetFloat ("Car_RepairValue", PlayerPrefs.GetFloat ("Car2_RepairSpeedValue"));

			// The Start values repeat the FirstGameRun defaults for car 2, from 27 to 15.
			PlayerPrefs.SetFloat ("StartArmor", 27);
			PlayerPrefs.SetFloat ("StartSpeed", 56);
			PlayerPrefs.SetFloat ("StartAcceleration", 19);
			PlayerPrefs.SetFloat ("StartHandling", 12);
			PlayerPrefs.SetFloat ("StartNitro", 3);
			PlayerPrefs.SetFloat ("StartRepairSpeed", 15);

			PlayerPrefs.SetFloat ("FinalArmor", 37);
			PlayerPrefs.SetFloat ("FinalSpeed", 76);
			PlayerPrefs.SetFloat ("FinalAcceleration", 29);
			PlayerPrefs.SetFloat ("FinalHandling", 18);
			PlayerPrefs.SetFloat ("FinalNitro", 8);
			PlayerPrefs.SetFloat ("FinalRepairSpeed", 30);
			break;
		    
		    case 2:
			PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car3_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car3_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car3_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car3_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car3_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car3_RepairSpeedValue"));

			// The Start values repeat the FirstGameRun defaults for car 3.
			PlayerPrefs.SetFloat("StartArmor", 34);
			PlayerPrefs.SetFloat("StartSpeed", 72);
			PlayerPrefs.SetFloat("StartAcceleration", 28);
			PlayerPrefs.SetFloat("StartHandling", 15);
			PlayerPrefs.SetFloat("StartNitro", 5);
			PlayerPrefs.SetFloat("StartRepairSpeed", 20);

			// Car 3's caps go above car 4's starting handling (25 against 18) and starting nitro
			// (14 against 8), so the cars' ranges overlap.
			PlayerPrefs.SetFloat("FinalArmor", 44);
			PlayerPrefs.SetFloat("FinalSpeed", 92);
			PlayerPrefs.SetFloat("FinalAcceleration", 38);
			PlayerPrefs.SetFloat("FinalHandling", 25);
			PlayerPrefs.SetFloat("FinalNitro", 14);
			PlayerPrefs.SetFloat("FinalRepairSpeed", 35);
			break;

		   case 3:
			PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car4_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car4_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car4_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car4_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car4_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car4_RepairSpeedValue"));

			// The Start values repeat the FirstGameRun defaults for car 4.
			PlayerPrefs.SetFloat("StartArmor", 41);
			PlayerPrefs.SetFloat("StartSpeed", 88);
			PlayerPrefs.SetFloat("StartAcceleration", 37);
			PlayerPrefs.SetFloat("StartHandling", 18);
			PlayerPrefs.SetFloat("StartNitro", 8);
			PlayerPrefs.SetFloat("StartRepairSpeed", 20);

			PlayerPrefs.SetFloat("FinalArmor", 51);
			PlayerPrefs.SetFloat("FinalSpeed", 108);
			PlayerPrefs.SetFloat("FinalAcceleration", 47);
			PlayerPrefs.SetFloat("FinalHandling", 28);
			PlayerPrefs.SetFloat("FinalNitro", 16);
			PlayerPrefs.SetFloat("FinalRepairSpeed", 45);
			break;

		   case 4:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car5_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car5_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car5_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car5_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car5_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car5_RepairSpeedValue"));

			// The Start values repeat the FirstGameRun defaults for car 5.
			PlayerPrefs.SetFloat("StartArmor", 48);
			PlayerPrefs.SetFloat("StartSpeed", 104);
			PlayerPrefs.SetFloat("StartAcceleration", 46);
			PlayerPrefs.SetFloat("StartHandling", 20);
			PlayerPrefs.SetFloat("StartNitro", 12);
			PlayerPrefs.SetFloat("StartRepairSpeed", 50);

			PlayerPrefs.SetFloat("FinalArmor", 58);
			PlayerPrefs.SetFloat("FinalSpeed", 124);
			PlayerPrefs.SetFloat("FinalAcceleration", 56);
			PlayerPrefs.SetFloat("FinalHandling", 30);
			PlayerPrefs.SetFloat("FinalNitro", 20);
			PlayerPrefs.SetFloat("FinalRepairSpeed", 60);
			break;

		   case 5:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car6_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car6_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car6_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car6_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car6_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car6_RepairSpeedValue"));

			// The Start values repeat the FirstGameRun defaults for car 6.
			PlayerPrefs.SetFloat("StartArmor", 55);
			PlayerPrefs.SetFloat("StartSpeed", 120);
			PlayerPrefs.SetFloat("StartAcceleration", 55);
			PlayerPrefs.SetFloat("StartHandling", 22);
			PlayerPrefs.SetFloat("StartNitro", 14);
			PlayerPrefs.SetFloat("StartRepairSpeed", 56);

			PlayerPrefs.SetFloat("FinalArmor", 65);
			PlayerPrefs.SetFloat("FinalSpeed", 140);
			PlayerPrefs.SetFloat("FinalAcceleration", 65);
			PlayerPrefs.SetFloat("FinalHandling", 33);
			PlayerPrefs.SetFloat("FinalNitro", 22);
			PlayerPrefs.SetFloat("FinalRepairSpeed", 68);
			break;

		   case 6:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car7_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car7_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car7_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car7_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car7_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car7_RepairSpeedValue"));

			// The Start values repeat the FirstGameRun defaults for car 7.
			PlayerPrefs.SetFloat("StartArmor", 62);
			PlayerPrefs.SetFloat("StartSpeed", 136);
			PlayerPrefs.SetFloat("StartAcceleration", 64);
			PlayerPrefs.SetFloat("StartHandling", 25);
			PlayerPrefs.SetFloat("StartNitro", 14);
			PlayerPrefs.SetFloat("StartRepairSpeed", 65);

			PlayerPrefs.SetFloat("FinalArmor", 72);
			PlayerPrefs.SetFloat("FinalSpeed", 156);
			PlayerPrefs.SetFloat("FinalAcceleration", 74);
			PlayerPrefs.SetFloat("FinalHandling", 35);
			PlayerPrefs.SetFloat("FinalNitro", 25);
			PlayerPrefs.SetFloat("FinalRepairSpeed", 74);
			break;

		   case 7:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car8_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car8_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car8_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car8_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car8_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car8_RepairSpeedValue"));

			// The Start values repeat the FirstGameRun defaults for car 8.
			PlayerPrefs.SetFloat("StartArmor", 69);
			PlayerPrefs.SetFloat("StartSpeed", 152);
			PlayerPrefs.SetFloat("StartAcceleration", 72);
			PlayerPrefs.SetFloat("StartHandling", 30);
			PlayerPrefs.SetFloat("StartNitro", 16);
			PlayerPrefs.SetFloat("StartRepairSpeed", 70);

			PlayerPrefs.SetFloat("FinalArmor", 79);
			PlayerPrefs.SetFloat("FinalSpeed", 172);
			PlayerPrefs.SetFloat("FinalAcceleration", 82);
			PlayerPrefs.SetFloat("FinalHandling", 40);
			PlayerPrefs.SetFloat("FinalNitro", 27);
			PlayerPrefs.SetFloat("FinalRepairSpeed", 80);
			break;

		   case 8:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car9_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car9_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car9_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car9_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car9_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car9_RepairSpeedValue"));

			// The Start values repeat the FirstGameRun defaults for car 9.
			PlayerPrefs.SetFloat("StartArmor", 76);
			PlayerPrefs.SetFloat("StartSpeed", 168);
			PlayerPrefs.SetFloat("StartAcceleration", 81);
			PlayerPrefs.SetFloat("StartHandling", 32);
			PlayerPrefs.SetFloat("StartNitro", 17);
			PlayerPrefs.SetFloat("StartRepairSpeed", 78);

			PlayerPrefs.SetFloat("FinalArmor", 86);
			PlayerPrefs.SetFloat("FinalSpeed", 188);
			PlayerPrefs.SetFloat("FinalAcceleration", 91);
			PlayerPrefs.SetFloat("FinalHandling", 44);
			PlayerPrefs.SetFloat("FinalNitro", 28);
			PlayerPrefs.SetFloat("FinalRepairSpeed", 87);
			break;

		   case 9:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car10_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car10_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car10_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car10_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car10_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car10_RepairSpeedValue"));

			// The Start values repeat the FirstGameRun defaults for car 10.
			PlayerPrefs.SetFloat("StartArmor", 83);
			PlayerPrefs.SetFloat("StartSpeed", 184);
			PlayerPrefs.SetFloat("StartAcceleration", 90);
			PlayerPrefs.SetFloat("StartHandling", 37);
			PlayerPrefs.SetFloat("StartNitro", 20);
			PlayerPrefs.SetFloat("StartRepairSpeed", 85);

			// Car 10's caps are round numbers: 100, 200, 100, 50, 30 and 100. They are the highest
			// bounds set for any car.
			PlayerPrefs.SetFloat("FinalArmor", 100);
			PlayerPrefs.SetFloat("FinalSpeed", 200);
			PlayerPrefs.SetFloat("FinalAcceleration", 100);
			PlayerPrefs.SetFloat("FinalHandling", 50);
			PlayerPrefs.SetFloat("FinalNitro", 30);
			PlayerPrefs.SetFloat("FinalRepairSpeed", 100);
			break;
		}
	}

	//This method sets the car specs
	public void SetCarSpecs(int currentCar)
	{

		// The branches differ only in the "CarN_" prefix. Adding an eleventh car needs a branch
		// here, a branch in GetCarSpecs and defaults in FirstGameRun.
		switch (currentCar) {

		case 0:
			PlayerPrefs.SetFloat("Car1_ArmorValue", PlayerPrefs.GetFloat ("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car1_SpeedValue", PlayerPrefs.GetFloat ("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car1_AccelerationValue", PlayerPrefs.GetFloat ("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car1_HandlingValue", PlayerPrefs.GetFloat ("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car1_NitroValue", PlayerPrefs.GetFloat ("Car_NitroValue"));
			// The working repair key "Car_RepairValue" is written back to "RepairSpeedValue",
			// which mirrors the read in GetCarSpecs.
			PlayerPrefs.SetFloat("Car1_RepairSpeedValue", PlayerPrefs.GetFloat ("Car_RepairValue"));
			break;

		case 1:
			PlayerPrefs.SetFloat("Car2_ArmorValue", PlayerPrefs.GetFloat ("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car2_SpeedValue", PlayerPrefs.GetFloat ("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car2_AccelerationValue", PlayerPrefs.GetFloat ("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car2_HandlingValue", PlayerPrefs.GetFloat ("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car2_NitroValue", PlayerPrefs.GetFloat ("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car2_RepairSpeedValue", PlayerPrefs.GetFloat ("Car_RepairValue"));
			break;

		case 2:
			PlayerPrefs.SetFloat("Car3_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car3_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car3_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car3_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car3_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car3_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;
		
		case 3:
			PlayerPrefs.SetFloat("Car4_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car4_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car4_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car4_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car4_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car4_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;

		case 4: 
			PlayerPrefs.SetFloat("Car5_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car5_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car5_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car5_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car5_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car5_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;

		case 5:
			PlayerPrefs.SetFloat("Car6_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car6_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car6_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car6_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car6_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car6_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;
		
		case 6:
			PlayerPrefs.SetFloat("Car7_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car7_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car7_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car7_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car7_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car7_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;

		case 7:
			PlayerPrefs.SetFloat("Car8_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car8_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car8_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car8_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car8_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car8_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;
		
		case 8:
			PlayerPrefs.SetFloat("Car9_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car9_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car9_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car9_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car9_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car9_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;

		case 9:
			PlayerPrefs.SetFloat("Car10_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car10_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car10_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car10_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car10_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car10_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;
		}
	}

}
