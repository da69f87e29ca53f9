/*
 * Collects string key constants for game-wide settings, per-car lock entries and per-car stat
 * entries, so callers use one named field instead of repeating literal text. The keys come in
 * parallel groups: a Start set and a Final set of six stat names, a generic Car_ set, and one set
 * of the same six stats for each of ten cars. These match the ten cars whose numbers live in
 * Values. Nothing here reads or writes data; the constants only supply names.
 */
using UnityEngine;

/// <summary>
/// Has only const members, which are static in C#, so callers write Names.field without an instance
/// or a scene object, even though the class derives from MonoBehaviour.
/// </summary>
public class Names : MonoBehaviour
{
	// Primera vez que se ejecuta el juego
	public const string firstGameRun = "FirstGameRun";

    // Id del vehiculo utilizado
    public const string currentCarId = "CurrentCarId";

    // Variable que mantiene la cantidad de dinero actual
    public const string currentMoney = "CurrentMoney";

    // Esto es el nivel del carro
	public const string currentCarLevel = "CurrentCarLevel";

    //
    // Car Info Status
    //

    // Car bloqueado
    public const string car1_Locked = "Car1_Locked";
    /// <summary>
    /// One lock key per car index, with two through ten following the car1 pattern; each string
    /// must stay distinct, or two cars would become indistinguishable to any lookup by key.
    /// </summary>
    public const string car2_Locked = "Car2_Locked";
    public const string car3_Locked = "Car3_Locked";
    public const string car4_Locked = "Car4_Locked";
    public const string car5_Locked = "Car5_Locked";
    public const string car6_Locked = "Car6_Locked";
    public const string car7_Locked = "Car7_Locked";
    public const string car8_Locked = "Car8_Locked";
    public const string car9_Locked = "Car9_Locked";
    public const string car10_Locked = "Car10_Locked";

	//
    // Car Stats
    //

    // Prefix carros nivel 1
    public const string start_ArmorValue = "StartArmor";        //Armadura
	/// <summary>
	/// The same six stat names appear in the Start, Final, generic and per-car groups below: Armor,
	/// Speed, Acceleration, Handling, Nitro and RepairSpeed.
	/// </summary>
	public const string start_SpeedValue = "StartSpeed";        //Velocidad
	public const string start_AccelerationValue = "StartAcceleration";  //Aceleracion
	public const string start_HandlingValue = "StartHandling";      //Control
	public const string start_NitroValue = "StartNitro";            //Nitro
	public const string start_RepairSpeedValue = "StartRepairSpeed";    //Para reparar 

	// Prefix carros nivel 10
	public const string final_ArmorValue = "FinalArmor";
	/// <summary>
	/// Each Final key lines up with the Start key of the same stat name, so a caller can hold a low
	/// entry and a high entry for one stat.
	/// </summary>
	public const string final_SpeedValue = "FinalSpeed";
	public const string final_AccelerationValue = "FinalAcceleration";
	public const string final_HandlingValue = "FinalHandling";
	public const string final_NitroValue = "FinalNitro";
	public const string final_RepairSpeedValue = "FinalRepairSpeed";

	//
	// Variables para los carros
	//
    public const string car_ArmorValue = "Car_ArmorValue";
    /// <summary>
    /// Generic keys carry no car number, unlike the numbered sets that follow. The repair entry's
    /// text is Car_RepairValue, so code that builds or matches keys must use this constant rather
    /// than the pattern of the other five.
    /// </summary>
    public const string car_SpeedValue = "Car_SpeedValue";
    public const string car_AccelerationValue = "Car_AccelerationValue";
    public const string car_HandlingValue = "Car_HandlingValue";
    public const string car_NitroValue = "Car_NitroValue";
    public const string car_RepairSpeedValue = "Car_RepairValue";

    // Variables del el Car1
    public const string car1_ArmorValue = "Car1_ArmorValue";
    /// <summary>
    /// Each numbered set repeats the six stats with the car number placed between Car and the
    /// underscore, giving sixty distinct per-car keys across cars one to ten.
    /// </summary>
    public const string car1_SpeedValue = "Car1_SpeedValue";
    public const string car1_AccelerationValue = "Car1_AccelerationValue";
    public const string car1_HandlingValue = "Car1_HandlingValue";
    public const string car1_NitroValue = "Car1_NitroValue";
    public const string car1_RepairSpeedValue = "Car1_RepairSpeedValue";

    // Variables del carro 2
    public const string car2_ArmorValue = "Car2_ArmorValue";
    public const string car2_SpeedValue = "Car2_SpeedValue";
    public const string car2_AccelerationValue = "Car2_AccelerationValue";
    public const string car2_HandlingValue = "Car2_HandlingValue";
    public const string car2_NitroValue = "Car2_NitroValue";
    public const string car2_RepairSpeedValue = "Car2_RepairSpeedValue";

    // Variables del carro 3
    public const string car3_ArmorValue = "Car3_ArmorValue";
    public const string car3_SpeedValue = "Car3_SpeedValue";
    public const string car3_AccelerationValue = "Car3_AccelerationValue";
    public const string car3_HandlingValue = "Car3_HandlingValue";
    public const string car3_NitroValue = "Car3_NitroValue";

    public const string car3_RepairSpeedValue = "Car3_RepairSpeedValue";

    // Variables del carro 4
    public const string car4_ArmorValue = "Car4_ArmorValue";
    /// <summary>
    /// Car numbers here are the same ones used by the car1 to car10 constants in Values, so the
    /// car4 keys share their index with car4_Price, car4_Start_ and car4_Final_.
    /// </summary>
    public const string car4_SpeedValue = "Car4_SpeedValue";
    public const string car4_AccelerationValue = "Car4_AccelerationValue";
    public const string car4_HandlingValue = "Car4_HandlingValue";
    public const string car4_NitroValue = "Car4_NitroValue";
    public const string car4_RepairSpeedValue = "Car4_RepairSpeedValue";

    // Variables del carro 5
    public const string car5_ArmorValue = "Car5_ArmorValue";
    public const string car5_SpeedValue = "Car5_SpeedValue";
    public const string car5_AccelerationValue = "Car5_AccelerationValue";
    public const string car5_HandlingValue = "Car5_HandlingValue";
    public const string car5_NitroValue = "Car5_NitroValue";
    public const string car5_RepairSpeedValue = "Car5_RepairSpeedValue";

    // Variables del carro 6
    public const string car6_ArmorValue = "Car6_ArmorValue";
    public const string car6_SpeedValue = "Car6_SpeedValue";
    public const string car6_AccelerationValue = "Car6_AccelerationValue";
    public const string car6_HandlingValue = "Car6_HandlingValue";
    public const string car6_NitroValue = "Car6_NitroValue";
    public const string car6_RepairSpeedValue = "Car6_RepairSpeedValue";

    // Variables del carro 7
    public const string car7_ArmorValue = "Car7_ArmorValue";
    public const string car7_SpeedValue = "Car7_SpeedValue";
    public const string car7_AccelerationValue = "Car7_AccelerationValue";
    public const string car7_HandlingValue = "Car7_HandlingValue";
    public const string car7_NitroValue = "Car7_NitroValue";
    public const string car7_RepairSpeedValue = "Car7_RepairSpeedValue";

    // Variables del carro 8
    public const string car8_ArmorValue = "Car8_ArmorValue";
    public const string car8_SpeedValue = "Car8_SpeedValue";
    public const string car8_AccelerationValue = "Car8_AccelerationValue";
    public const string car8_HandlingValue = "Car8_HandlingValue";
    public const string car8_NitroValue = "Car8_NitroValue";
    public const string car8_RepairSpeedValue = "Car8_RepairSpeedValue";

    // Variables del carro 9
    public const string car9_ArmorValue = "Car9_ArmorValue";
    public const string car9_SpeedValue = "Car9_SpeedValue";
    public const string car9_AccelerationValue = "Car9_AccelerationValue";
    public const string car9_HandlingValue = "Car9_HandlingValue";
    public const string car9_NitroValue = "Car9_NitroValue";
    public const string car9_RepairSpeedValue = "Car9_RepairSpeedValue";

    // Variables del carro 10
    public const string car10_ArmorValue = "Car10_ArmorValue";
    /// <summary>
    /// Highest index in both this class and Values; each car has one lock key plus six stat keys.
    /// </summary>
    public const string car10_SpeedValue = "Car10_SpeedValue";
    public const string car10_AccelerationValue = "Car10_AccelerationValue";
    public const string car10_HandlingValue = "Car10_HandlingValue";
    public const string car10_NitroValue = "Car10_NitroValue";
    public const string car10_RepairSpeedValue = "Car10_RepairSpeedValue";
}
