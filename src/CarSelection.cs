/*
 * Keeps each car's upgradeable stats in PlayerPrefs and moves one car's stats into and out of a
 * single shared set of "current car" keys. FirstGameRun seeds all ten cars' six stats (armor,
 * speed, acceleration, handling, nitro, repair speed) from the start fields in Values, under keys
 * such as "Car3_SpeedValue". GetCarSpecs copies a chosen car's saved stats into the shared
 * "Car_..." keys and writes that car's start and final limits from Values into "Start..." and
 * "Final..." keys. SetCarSpecs copies the shared keys back into that car's own keys, so edits to
 * the shared keys reach a car only if SetCarSpecs runs afterwards with the same index. Indexes are
 * zero-based: index 0 uses the "Car1_" keys and index 9 uses the "Car10_" keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Utility;


/// <summary>
/// Has no fields; everything it reads and writes lives in PlayerPrefs, so every instance and every
/// scene sees the same values, and a call's effect lasts beyond the object that made it.
/// </summary>
public class CarSelection : MonoBehaviour
{


	//This method is the first time set player settings
	public void FirstGameRun()
	{
		// Writes every per-car key without checking whether it already exists, so calling this
		// again resets all ten cars to their start values and drops any saved upgrades.
		// PlayerPrefs.Save is not called here, so the values reach disk when Unity next saves
		// PlayerPrefs, such as on a normal quit.
		PlayerPrefs.SetFloat ("Car1_ArmorValue", Values.car1_Start_Armor);
		PlayerPrefs.SetFloat ("Car1_SpeedValue", Values.car1_Start_Speed);
		PlayerPrefs.SetFloat ("Car1_AccelerationValue", Values.car1_Start_Acceleration);
		PlayerPrefs.SetFloat ("Car1_HandlingValue", Values.car1_Start_Handling);
		PlayerPrefs.SetFloat ("Car1_NitroValue", Values.car1_Start_Nitro);
		PlayerPrefs.SetFloat ("Car1_RepairSpeedValue", Values.car1_Start_RepairSpeed);

		// Second car: each block is the same six keys, changing only the car number in the key and
		// the matching Values fields.
		PlayerPrefs.SetFloat ("Car2_ArmorValue", Values.car2_Start_Armor);
		PlayerPrefs.SetFloat ("Car2_SpeedValue", Values.car2_Start_Speed);
		PlayerPrefs.SetFloat ("Car2_AccelerationValue", Values.car2_Start_Acceleration);
		PlayerPrefs.SetFloat ("Car2_HandlingValue", Values.car2_Start_Handling);
		PlayerPrefs.SetFloat ("Car2_NitroValue", Values.car2_Start_Nitro);
		PlayerPrefs.SetFloat ("Car2_RepairSpeedValue", Values.car2_Start_RepairSpeed);

		// The key prefix number is one higher than the switch index used later, so this "Car3_"
		// block is what GetCarSpecs(2) and SetCarSpecs(2) read and write.
		PlayerPrefs.SetFloat ("Car3_ArmorValue", Values.car3_Start_Armor);
		PlayerPrefs.SetFloat ("Car3_SpeedValue", Values.car3_Start_Speed);
		PlayerPrefs.SetFloat ("Car3_AccelerationValue", Values.car3_Start_Acceleration);
		PlayerPrefs.SetFloat ("Car3_HandlingValue", Values.car3_Start_Handling);
		PlayerPrefs.SetFloat ("Car3_NitroValue", Values.car3_Start_Nitro);
		PlayerPrefs.SetFloat ("Car3_RepairSpeedValue", Values.car3_Start_RepairSpeed);

		// The stat names must stay spelled exactly as GetCarSpecs and SetCarSpecs spell them,
		// because PlayerPrefs matches keys as plain strings, and a misspelled key is just a
		// different, separate entry.
		PlayerPrefs.SetFloat ("Car4_ArmorValue", Values.car4_Start_Armor);
		PlayerPrefs.SetFloat ("Car4_SpeedValue", Values.car4_Start_Speed);
		PlayerPrefs.SetFloat ("Car4_AccelerationValue", Values.car4_Start_Acceleration);
		PlayerPrefs.SetFloat ("Car4_HandlingValue", Values.car4_Start_Handling);
		PlayerPrefs.SetFloat ("Car4_NitroValue", Values.car4_Start_Nitro);
		PlayerPrefs.SetFloat ("Car4_RepairSpeedValue", Values.car4_Start_RepairSpeed);

		PlayerPrefs.SetFloat ("Car5_ArmorValue", Values.car5_Start_Armor);
		PlayerPrefs.SetFloat ("Car5_SpeedValue", Values.car5_Start_Speed);
		PlayerPrefs.SetFloat ("Car5_AccelerationValue", Values.car5_Start_Acceleration);
		PlayerPrefs.SetFloat ("Car5_HandlingValue", Values.car5_Start_Handling);
		PlayerPrefs.SetFloat ("Car5_NitroValue", Values.car5_Start_Nitro);
		PlayerPrefs.SetFloat ("Car5_RepairSpeedValue", Values.car5_Start_RepairSpeed);

		PlayerPrefs.SetFloat ("Car6_ArmorValue", Values.car6_Start_Armor);
		PlayerPrefs.SetFloat ("Car6_SpeedValue", Values.car6_Start_Speed);
		PlayerPrefs.SetFloat ("Car6_AccelerationValue", Values.car6_Start_Acceleration);
		PlayerPrefs.SetFloat ("Car6_HandlingValue", Values.car6_Start_Handling);
		PlayerPrefs.SetFloat ("Car6_NitroValue", Values.car6_Start_Nitro);
		PlayerPrefs.SetFloat ("Car6_RepairSpeedValue", Values.car6_Start_RepairSpeed);

		// The seventh car's keys, used by case 6 in both switch statements below.
		PlayerPrefs.SetFloat ("Car7_ArmorValue", Values.car7_Start_Armor);
		PlayerPrefs.SetFloat ("Car7_SpeedValue", Values.car7_Start_Speed);
		PlayerPrefs.SetFloat ("Car7_AccelerationValue", Values.car7_Start_Acceleration);
		PlayerPrefs.SetFloat ("Car7_HandlingValue", Values.car7_Start_Handling);
		PlayerPrefs.SetFloat ("Car7_NitroValue", Values.car7_Start_Nitro);
		PlayerPrefs.SetFloat ("Car7_RepairSpeedValue", Values.car7_Start_RepairSpeed);

		PlayerPrefs.SetFloat ("Car8_ArmorValue", Values.car8_Start_Armor);
		PlayerPrefs.SetFloat ("Car8_SpeedValue", Values.car8_Start_Speed);
		PlayerPrefs.SetFloat ("Car8_AccelerationValue", Values.car8_Start_Acceleration);
		PlayerPrefs.SetFloat ("Car8_HandlingValue", Values.car8_Start_Handling);
		PlayerPrefs.SetFloat ("Car8_NitroValue", Values.car8_Start_Nitro);
		PlayerPrefs.SetFloat ("Car8_RepairSpeedValue", Values.car8_Start_RepairSpeed);

		PlayerPrefs.SetFloat ("Car9_ArmorValue", Values.car9_Start_Armor);
		PlayerPrefs.SetFloat ("Car9_SpeedValue", Values.car9_Start_Speed);
		PlayerPrefs.SetFloat ("Car9_AccelerationValue", Values.car9_Start_Acceleration);
		PlayerPrefs.SetFloat ("Car9_HandlingValue", Values.car9_Start_Handling);
		PlayerPrefs.SetFloat ("Car9_NitroValue", Values.car9_Start_Nitro);
		PlayerPrefs.SetFloat ("Car9_RepairSpeedValue", Values.car9_Start_RepairSpeed);

		// Last block: the prefixes run Car1 to Car10 with no gap, matching the ten cases (0 to 9)
		// of the two methods below. Adding a car means adding a block here and a case in each
		// switch.
		PlayerPrefs.SetFloat ("Car10_ArmorValue", Values.car10_Start_Armor);
		PlayerPrefs.SetFloat ("Car10_SpeedValue", Values.car10_Start_Speed);
		PlayerPrefs.SetFloat ("Car10_AccelerationValue", Values.car10_Start_Acceleration);
		PlayerPrefs.SetFloat ("Car10_HandlingValue", Values.car10_Start_Handling);
		PlayerPrefs.SetFloat ("Car10_NitroValue", Values.car10_Start_Nitro);
		PlayerPrefs.SetFloat ("Car10_RepairSpeedValue", Values.car10_Start_RepairSpeed);
	}

	//This method get the car specs of the currently selected car 
	public void GetCarSpecs(int currentCar)
	{

		// Only indexes 0 to 9 match a case. Any other value, such as -1 or 10, writes nothing, and
		// the shared "Car_..." and "Start/Final" keys keep the values of whichever car was last
		// loaded.
		switch (currentCar) {

		   case 0:
			// PlayerPrefs.GetFloat returns 0 for a key that was never set, so if FirstGameRun has
			// not run, the shared stats for this car become 0 rather than its start values.
			PlayerPrefs.SetFloat ("Car_ArmorValue", PlayerPrefs.GetFloat ("Car1_ArmorValue"));
			PlayerPrefs.SetFloat ("Car_SpeedValue", PlayerPrefs.GetFloat ("Car1_SpeedValue"));
			PlayerPrefs.SetFloat ("Car_AccelerationValue", PlayerPrefs.GetFloat ("Car1_AccelerationValue"));
			PlayerPrefs.SetFloat ("Car_HandlingValue", PlayerPrefs.GetFloat ("Car1_HandlingValue"));
			PlayerPrefs.SetFloat ("Car_NitroValue", PlayerPrefs.GetFloat ("Car1_NitroValue"));
			// The shared repair key is "Car_RepairValue", not "Car_RepairSpeedValue". It is read
			// back under that same name in SetCarSpecs, so the two names must change together.
			PlayerPrefs.SetFloat ("Car_RepairValue", PlayerPrefs.GetFloat ("Car1_RepairSpeedValue"));

			// The start values come straight from Values, not from PlayerPrefs, so they reflect
			// the Values fields at the time of this call, even if the "Car1_" keys have since been
			// upgraded.
			PlayerPrefs.SetFloat ("StartArmor", Values.car1_Start_Armor);
			PlayerPrefs.SetFloat ("StartSpeed", Values.car1_Start_Speed);
			PlayerPrefs.SetFloat ("StartAcceleration", Values.car1_Start_Acceleration);
			PlayerPrefs.SetFloat ("StartHandling", Values.car1_Start_Handling);
			PlayerPrefs.SetFloat ("StartNitro", Values.car1_Start_Nitro);
			PlayerPrefs.SetFloat ("StartRepairSpeed", Values.car1_Start_RepairSpeed);

			// The final values are also taken from Values. Since one set of "Start..." and
			// "Final..." keys is shared by all cars, they are overwritten on each matching call
			// and describe only the most recently loaded car.
			PlayerPrefs.SetFloat ("FinalArmor", Values.car1_Final_Armor);
			PlayerPrefs.SetFloat ("FinalSpeed", Values.car1_Final_Speed);
			PlayerPrefs.SetFloat ("FinalAcceleration", Values.car1_Final_Acceleration);
			PlayerPrefs.SetFloat ("FinalHandling", Values.car1_Final_Handling);
			PlayerPrefs.SetFloat ("FinalNitro", Values.car1_Final_Nitro);
			PlayerPrefs.SetFloat ("FinalRepairSpeed", Values.car1_Final_RepairSpeed);
			// Without this break the code would not compile, because C# does not let one case fall
			// through into the next.
			break;

		   // Index 1 loads the second car: the same three groups as case 0 (saved stats, start
		   // values, final values), using "Car2_" keys and car2 fields.
		   case 1:
			PlayerPrefs.SetFloat ("Car_ArmorValue", PlayerPrefs.GetFloat ("Car2_ArmorValue"));
			PlayerPrefs.SetFloat ("Car_SpeedValue", PlayerPrefs.GetFloat ("Car2_SpeedValue"));
			PlayerPrefs.SetFloat ("Car_AccelerationValue", PlayerPrefs.GetFloat ("Car2_AccelerationValue"));
			PlayerPrefs.SetFloat ("Car_HandlingValue", PlayerPrefs.GetFloat ("Car2_HandlingValue"));
			PlayerPrefs.SetFloat ("Car_NitroValue", PlayerPrefs.GetFloat ("Car2_NitroValue"));
			PlayerPrefs.SetFloat ("Car_RepairValue", PlayerPrefs.GetFloat ("Car2_RepairSpeedValue"));

			PlayerPrefs.SetFloat ("StartArmor", Values.car2_Start_Armor);
			PlayerPrefs.SetFloat ("StartSpeed", Values.car2_Start_Speed);
			PlayerPrefs.SetFloat ("StartAcceleration", Values.car2_Start_Acceleration);
			PlayerPrefs.SetFloat ("StartHandling", Values.car2_Start_Handling);
			PlayerPrefs.SetFloat ("StartNitro", Values.car2_Start_Nitro);
			PlayerPrefs.SetFloat ("StartRepairSpeed", Values.car2_Start_RepairSpeed);

			PlayerPrefs.SetFloat ("FinalArmor", Values.car2_Final_Armor);
			PlayerPrefs.SetFloat ("FinalSpeed", Values.car2_Final_Speed);
			PlayerPrefs.SetFloat ("FinalAcceleration", Values.car2_Final_Acceleration);
			PlayerPrefs.SetFloat ("FinalHandling", Values.car2_Final_Handling);
			PlayerPrefs.SetFloat ("FinalNitro", Values.car2_Final_Nitro);
			PlayerPrefs.SetFloat ("FinalRepairSpeed", Values.car2_Final_RepairSpeed);
			break;
		    
		    // Index 2 loads the "Car3_" keys. The order of the three groups within a case does not
		    // matter, because each group writes different keys.
		    case 2:
			PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car3_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car3_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car3_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car3_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car3_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car3_RepairSpeedValue"));

			PlayerPrefs.SetFloat("StartArmor", Values.car3_Start_Armor);
			PlayerPrefs.SetFloat("StartSpeed", Values.car3_Start_Speed);
			PlayerPrefs.SetFloat("StartAcceleration", Values.car3_Start_Acceleration);
			PlayerPrefs.SetFloat("StartHandling", Values.car3_Start_Handling);
			PlayerPrefs.SetFloat("StartNitro", Values.car3_Start_Nitro);
			PlayerPrefs.SetFloat("StartRepairSpeed", Values.car3_Start_RepairSpeed);

			PlayerPrefs.SetFloat("FinalArmor", Values.car3_Final_Armor);
			PlayerPrefs.SetFloat("FinalSpeed", Values.car3_Final_Speed);
			PlayerPrefs.SetFloat("FinalAcceleration", Values.car3_Final_Acceleration);
			PlayerPrefs.SetFloat("FinalHandling", Values.car3_Final_Handling);
			PlayerPrefs.SetFloat("FinalNitro", Values.car3_Final_Nitro);
			PlayerPrefs.SetFloat("FinalRepairSpeed", Values.car3_Final_RepairSpeed);
			break;

		   // Index 3 loads the "Car4_" keys and the car4 limits.
		   case 3:
			PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car4_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car4_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car4_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car4_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car4_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car4_RepairSpeedValue"));

			PlayerPrefs.SetFloat("StartArmor", Values.car4_Start_Armor);
			PlayerPrefs.SetFloat("StartSpeed", Values.car4_Start_Speed);
			PlayerPrefs.SetFloat("StartAcceleration", Values.car4_Start_Acceleration);
			PlayerPrefs.SetFloat("StartHandling", Values.car4_Start_Handling);
			PlayerPrefs.SetFloat("StartNitro", Values.car4_Start_Nitro);
			PlayerPrefs.SetFloat("StartRepairSpeed", Values.car4_Start_RepairSpeed);

			PlayerPrefs.SetFloat("FinalArmor", Values.car4_Final_Armor);
			PlayerPrefs.SetFloat("FinalSpeed", Values.car4_Final_Speed);
			PlayerPrefs.SetFloat("FinalAcceleration", Values.car4_Final_Acceleration);
			PlayerPrefs.SetFloat("FinalHandling", Values.car4_Final_Handling);
			PlayerPrefs.SetFloat("FinalNitro", Values.car4_Final_Nitro);
			PlayerPrefs.SetFloat("FinalRepairSpeed", Values.car4_Final_RepairSpeed);
			break;

		   // Cases 4 to 9 follow the same pattern: index i reads the "Car{i+1}_" keys. For
		   // example, GetCarSpecs(4) copies "Car5_NitroValue" into "Car_NitroValue" and
		   // car5_Final_Nitro into "FinalNitro".
		   case 4:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car5_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car5_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car5_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car5_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car5_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car5_RepairSpeedValue"));

			PlayerPrefs.SetFloat("StartArmor", Values.car5_Start_Armor);
			PlayerPrefs.SetFloat("StartSpeed", Values.car5_Start_Speed);
			PlayerPrefs.SetFloat("StartAcceleration", Values.car5_Start_Acceleration);
			PlayerPrefs.SetFloat("StartHandling", Values.car5_Start_Handling);
			PlayerPrefs.SetFloat("StartNitro", Values.car5_Start_Nitro);
			PlayerPrefs.SetFloat("StartRepairSpeed", Values.car5_Start_RepairSpeed);

			PlayerPrefs.SetFloat("FinalArmor", Values.car5_Final_Armor);
			PlayerPrefs.SetFloat("FinalSpeed", Values.car5_Final_Speed);
			PlayerPrefs.SetFloat("FinalAcceleration", Values.car5_Final_Acceleration);
			PlayerPrefs.SetFloat("FinalHandling", Values.car5_Final_Handling);
			PlayerPrefs.SetFloat("FinalNitro", Values.car5_Final_Nitro);
			PlayerPrefs.SetFloat("FinalRepairSpeed", Values.car5_Final_RepairSpeed);
			break;

		   // Index 5 loads the sixth car's saved stats and limits.
		   case 5:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car6_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car6_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car6_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car6_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car6_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car6_RepairSpeedValue"));

			PlayerPrefs.SetFloat("StartArmor", Values.car6_Start_Armor);
			PlayerPrefs.SetFloat("StartSpeed", Values.car6_Start_Speed);
			PlayerPrefs.SetFloat("StartAcceleration", Values.car6_Start_Acceleration);
			PlayerPrefs.SetFloat("StartHandling", Values.car6_Start_Handling);
			PlayerPrefs.SetFloat("StartNitro", Values.car6_Start_Nitro);
			PlayerPrefs.SetFloat("StartRepairSpeed", Values.car6_Start_RepairSpeed);

			PlayerPrefs.SetFloat("FinalArmor", Values.car6_Final_Armor);
			PlayerPrefs.SetFloat("FinalSpeed", Values.car6_Final_Speed);
			PlayerPrefs.SetFloat("FinalAcceleration", Values.car6_Final_Acceleration);
			PlayerPrefs.SetFloat("FinalHandling", Values.car6_Final_Handling);
			PlayerPrefs.SetFloat("FinalNitro", Values.car6_Final_Nitro);
			PlayerPrefs.SetFloat("FinalRepairSpeed", Values.car6_Final_RepairSpeed);
			break;

		   // Index 6 loads the "Car7_" keys.
		   case 6:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car7_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car7_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car7_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car7_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car7_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car7_RepairSpeedValue"));

			PlayerPrefs.SetFloat("StartArmor", Values.car7_Start_Armor);
			PlayerPrefs.SetFloat("StartSpeed", Values.car7_Start_Speed);
			PlayerPrefs.SetFloat("StartAcceleration", Values.car7_Start_Acceleration);
			PlayerPrefs.SetFloat("StartHandling", Values.car7_Start_Handling);
			PlayerPrefs.SetFloat("StartNitro", Values.car7_Start_Nitro);
			PlayerPrefs.SetFloat("StartRepairSpeed", Values.car7_Start_RepairSpeed);

			PlayerPrefs.SetFloat("FinalArmor", Values.car7_Final_Armor);
			PlayerPrefs.SetFloat("FinalSpeed", Values.car7_Final_Speed);
			PlayerPrefs.SetFloat("FinalAcceleration", Values.car7_Final_Acceleration);
			PlayerPrefs.SetFloat("FinalHandling", Values.car7_Final_Handling);
			PlayerPrefs.SetFloat("FinalNitro", Values.car7_Final_Nitro);
			PlayerPrefs.SetFloat("FinalRepairSpeed", Values.car7_Final_RepairSpeed);
			break;

		   // Index 7 loads the "Car8_" keys.
		   case 7:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car8_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car8_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car8_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car8_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car8_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car8_RepairSpeedValue"));

			PlayerPrefs.SetFloat("StartArmor", Values.car8_Start_Armor);
			PlayerPrefs.SetFloat("StartSpeed", Values.car8_Start_Speed);
			PlayerPrefs.SetFloat("StartAcceleration", Values.car8_Start_Acceleration);
			PlayerPrefs.SetFloat("StartHandling", Values.car8_Start_Handling);
			PlayerPrefs.SetFloat("StartNitro", Values.car8_Start_Nitro);
			PlayerPrefs.SetFloat("StartRepairSpeed", Values.car8_Start_RepairSpeed);

			PlayerPrefs.SetFloat("FinalArmor", Values.car8_Final_Armor);
			PlayerPrefs.SetFloat("FinalSpeed", Values.car8_Final_Speed);
			PlayerPrefs.SetFloat("FinalAcceleration", Values.car8_Final_Acceleration);
			PlayerPrefs.SetFloat("FinalHandling", Values.car8_Final_Handling);
			PlayerPrefs.SetFloat("FinalNitro", Values.car8_Final_Nitro);
			PlayerPrefs.SetFloat("FinalRepairSpeed", Values.car8_Final_RepairSpeed);
			break;

		   // Index 8 loads the "Car9_" keys.
		   case 8:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car9_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car9_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car9_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car9_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car9_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car9_RepairSpeedValue"));

			PlayerPrefs.SetFloat("StartArmor", Values.car9_Start_Armor);
			PlayerPrefs.SetFloat("StartSpeed", Values.car9_Start_Speed);
			PlayerPrefs.SetFloat("StartAcceleration", Values.car9_Start_Acceleration);
			PlayerPrefs.SetFloat("StartHandling", Values.car9_Start_Handling);
			PlayerPrefs.SetFloat("StartNitro", Values.car9_Start_Nitro);
			PlayerPrefs.SetFloat("StartRepairSpeed", Values.car9_Start_RepairSpeed);

			PlayerPrefs.SetFloat("FinalArmor", Values.car9_Final_Armor);
			PlayerPrefs.SetFloat("FinalSpeed", Values.car9_Final_Speed);
			PlayerPrefs.SetFloat("FinalAcceleration", Values.car9_Final_Acceleration);
			PlayerPrefs.SetFloat("FinalHandling", Values.car9_Final_Handling);
			PlayerPrefs.SetFloat("FinalNitro", Values.car9_Final_Nitro);
			PlayerPrefs.SetFloat("FinalRepairSpeed", Values.car9_Final_RepairSpeed);
			break;

		   // Last case: index 9 maps to the "Car10_" keys and the car10 fields. This is the
		   // highest index that does anything.
		   case 9:
		    PlayerPrefs.SetFloat("Car_ArmorValue", PlayerPrefs.GetFloat("Car10_ArmorValue"));
			PlayerPrefs.SetFloat("Car_SpeedValue", PlayerPrefs.GetFloat("Car10_SpeedValue"));
			PlayerPrefs.SetFloat("Car_AccelerationValue", PlayerPrefs.GetFloat("Car10_AccelerationValue"));
			PlayerPrefs.SetFloat("Car_HandlingValue", PlayerPrefs.GetFloat("Car10_HandlingValue"));
			PlayerPrefs.SetFloat("Car_NitroValue", PlayerPrefs.GetFloat("Car10_NitroValue"));
			PlayerPrefs.SetFloat("Car_RepairValue", PlayerPrefs.GetFloat("Car10_RepairSpeedValue"));

			PlayerPrefs.SetFloat("StartArmor", Values.car10_Start_Armor);
			PlayerPrefs.SetFloat("StartSpeed", Values.car10_Start_Speed);
			PlayerPrefs.SetFloat("StartAcceleration", Values.car10_Start_Acceleration);
			PlayerPrefs.SetFloat("StartHandling", Values.car10_Start_Handling);
			PlayerPrefs.SetFloat("StartNitro", Values.car10_Start_Nitro);
			PlayerPrefs.SetFloat("StartRepairSpeed", Values.car10_Start_RepairSpeed);

			PlayerPrefs.SetFloat("FinalArmor", Values.car10_Final_Armor);
			PlayerPrefs.SetFloat("FinalSpeed", Values.car10_Final_Speed);
			PlayerPrefs.SetFloat("FinalAcceleration", Values.car10_Final_Acceleration);
			PlayerPrefs.SetFloat("FinalHandling", Values.car10_Final_Handling);
			PlayerPrefs.SetFloat("FinalNitro", Values.car10_Final_Nitro);
			PlayerPrefs.SetFloat("FinalRepairSpeed", Values.car10_Final_RepairSpeed);
			break;
		}
	}

	//This method sets the car specs
	public void SetCarSpecs(int currentCar)
	{

		// Does the reverse of the first group in each GetCarSpecs case. Only the six current-value
		// keys are written back; the "Start..." and "Final..." keys are left untouched because
		// they come from Values. An index outside 0 to 9 stores nothing, so the edits stay only in
		// the shared keys.
		switch (currentCar) {

		case 0:
			// Nothing records which car the shared keys were loaded from, so the caller must pass
			// the same index used in the matching GetCarSpecs call. For example, GetCarSpecs(2)
			// followed by SetCarSpecs(0) would copy the third car's stats over the first car's.
			PlayerPrefs.SetFloat("Car1_ArmorValue", PlayerPrefs.GetFloat ("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car1_SpeedValue", PlayerPrefs.GetFloat ("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car1_AccelerationValue", PlayerPrefs.GetFloat ("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car1_HandlingValue", PlayerPrefs.GetFloat ("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car1_NitroValue", PlayerPrefs.GetFloat ("Car_NitroValue"));
			// Reads the shared "Car_RepairValue" key into "Car1_RepairSpeedValue", the reverse of
			// the name mapping used when loading.
			PlayerPrefs.SetFloat("Car1_RepairSpeedValue", PlayerPrefs.GetFloat ("Car_RepairValue"));
			// Each case ends with break, so a single call updates exactly one car's six keys.
			break;

		// Index 1 saves the shared stats into the "Car2_" keys.
		case 1:
			PlayerPrefs.SetFloat("Car2_ArmorValue", PlayerPrefs.GetFloat ("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car2_SpeedValue", PlayerPrefs.GetFloat ("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car2_AccelerationValue", PlayerPrefs.GetFloat ("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car2_HandlingValue", PlayerPrefs.GetFloat ("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car2_NitroValue", PlayerPrefs.GetFloat ("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car2_RepairSpeedValue", PlayerPrefs.GetFloat ("Car_RepairValue"));
			break;

		// Index 2 saves into the "Car3_" keys; the prefix number stays one above the index, as in
		// GetCarSpecs.
		case 2:
			PlayerPrefs.SetFloat("Car3_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car3_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car3_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car3_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car3_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car3_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;
		
		// Index 3 saves into the "Car4_" keys.
		case 3:
			PlayerPrefs.SetFloat("Car4_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car4_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car4_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car4_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car4_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car4_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;

		// Index 4 saves into the "Car5_" keys.
		case 4: 
			PlayerPrefs.SetFloat("Car5_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car5_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car5_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car5_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car5_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car5_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;

		// Index 5 saves into the "Car6_" keys.
		case 5:
			PlayerPrefs.SetFloat("Car6_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car6_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car6_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car6_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car6_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car6_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;
		
		// Index 6 saves into the "Car7_" keys.
		case 6:
			PlayerPrefs.SetFloat("Car7_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car7_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car7_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car7_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car7_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car7_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;

		// Index 7 saves into the "Car8_" keys.
		case 7:
			PlayerPrefs.SetFloat("Car8_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car8_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car8_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car8_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car8_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car8_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;
		
		// Index 8 saves into the "Car9_" keys.
		case 8:
			PlayerPrefs.SetFloat("Car9_ArmorValue", PlayerPrefs.GetFloat("Car_ArmorValue"));
			PlayerPrefs.SetFloat("Car9_SpeedValue", PlayerPrefs.GetFloat("Car_SpeedValue"));
			PlayerPrefs.SetFloat("Car9_AccelerationValue", PlayerPrefs.GetFloat("Car_AccelerationValue"));
			PlayerPrefs.SetFloat("Car9_HandlingValue", PlayerPrefs.GetFloat("Car_HandlingValue"));
			PlayerPrefs.SetFloat("Car9_NitroValue", PlayerPrefs.GetFloat("Car_NitroValue"));
			PlayerPrefs.SetFloat("Car9_RepairSpeedValue", PlayerPrefs.GetFloat("Car_RepairValue"));
			break;

		// Last case: index 9 saves into the "Car10_" keys, matching the final case of GetCarSpecs
		// and the last block of FirstGameRun.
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
