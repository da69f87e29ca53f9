/*
 * Fixed game-balance numbers held as compile-time constants: the starting money, a prize for each
 * of three missions, and, for each of ten cars, a price plus a start and a final value for six
 * stats. Money and prices are int, and stats are float. Start figures rise with the car number;
 * for example, start armor climbs by 7 per car from 20 to 83, and start speed climbs by 16 from 40
 * to 184.
 */
using UnityEngine;

/// <summary>
/// Has only const members, so callers read values such as Values.car3_Price directly, without any
/// instance.
/// </summary>
public class Values : MonoBehaviour
{
    // Gold que el jugador tiene al comenzar el juego
	public const int GameStartMoney = 60000;        // $60k gold

	// Cantidad de dinero que el usuario obtiene al completar cada nivel
	public const int Mission1_Prize = 2000;         // $2k gold
	/// <summary>
	/// Prizes grow by 2000 per mission, so the three missions together pay 12000.
	/// </summary>
	public const int Mission2_Prize = 4000;         // $4k gold
	public const int Mission3_Prize = 6000;         // $6k gold

	// CAR LEVEL 1
	public const int car1_Price = 50000;    // $50k gold
	/// <summary>
	/// Each car lists six Start values, then six Final values. GameStartMoney of 60000 against
	/// car1_Price of 50000 leaves 10000, short of car2_Price at 100000.
	/// </summary>
	public const float car1_Start_Armor = 20;
	public const float car1_Start_Speed = 40;
	public const float car1_Start_Acceleration = 10;
	public const float car1_Start_Handling = 10;
	/// <summary>
	/// Car 1 starts with zero nitro, the only zero stat in the table.
	/// </summary>
	public const float car1_Start_Nitro = 0;
	public const float car1_Start_RepairSpeed = 10;
	/// <summary>
	/// Final armor is start plus 10 for cars 1 to 9 (20 to 30 here), while car 10 goes from 83 to
	/// 100.
	/// </summary>
	public const float car1_Final_Armor = 30;
	/// <summary>
	/// Final speed is start plus 20 for cars 1 to 9 (40 to 60 here); car 10 gains only 16, from 184
	/// to 200.
	/// </summary>
	public const float car1_Final_Speed = 60;
	/// <summary>
	/// Final acceleration is start plus 10 for every car: 10 to 20 here, and 90 to 100 on car 10.
	/// </summary>
	public const float car1_Final_Acceleration = 20;
	public const float car1_Final_Handling = 15;
	public const float car1_Final_Nitro = 5;
	public const float car1_Final_RepairSpeed = 20;

	// CAR LEVEL 2
	public const int car2_Price = 100000;   // $100k gold
	public const float car2_Start_Armor = 27;
	public const float car2_Start_Speed = 56;
	public const float car2_Start_Acceleration = 19;
	public const float car2_Start_Handling = 12;
	public const float car2_Start_Nitro = 3;
	public const float car2_Start_RepairSpeed = 15;
	public const float car2_Final_Armor = 37;
	public const float car2_Final_Speed = 76;
	public const float car2_Final_Acceleration = 29;
	public const float car2_Final_Handling = 18;
	public const float car2_Final_Nitro = 8;
	public const float car2_Final_RepairSpeed = 30;

	// CAR LEVEL 3
	public const int car3_Price = 150000; 	// $150k gold
	public const float car3_Start_Armor = 34;
	public const float car3_Start_Speed = 72;
	public const float car3_Start_Acceleration = 28;
	public const float car3_Start_Handling = 15;
	public const float car3_Start_Nitro = 5;
	public const float car3_Start_RepairSpeed = 20;
	public const float car3_Final_Armor = 44;
	public const float car3_Final_Speed = 92;
	public const float car3_Final_Acceleration = 38;
	public const float car3_Final_Handling = 25;
	public const float car3_Final_Nitro = 14;
	public const float car3_Final_RepairSpeed = 35;

	// CAR LEVEL 4
	public const int car4_Price = 205000;   // $205k gold
	/// <summary>
	/// Price steps between consecutive cars are 50000, 50000, 55000, 15000, 50000, 30000, 20000,
	/// 30000 and 150000, so prices rise with the car number but unevenly.
	/// </summary>
	public const float car4_Start_Armor = 41;
	public const float car4_Start_Speed = 88;
	public const float car4_Start_Acceleration = 37;
	public const float car4_Start_Handling = 18;
	public const float car4_Start_Nitro = 8;
	public const float car4_Start_RepairSpeed = 20;
	public const float car4_Final_Armor = 51;
	public const float car4_Final_Speed = 108;
	public const float car4_Final_Acceleration = 47;
	public const float car4_Final_Handling = 28;
	public const float car4_Final_Nitro = 16;
	/// <summary>
	/// Repair speed gain varies by car: car 4 goes from 20 to 45, a gain of 25, while car 3 also
	/// starts at 20 but ends at 35.
	/// </summary>
	public const float car4_Final_RepairSpeed = 45;

	// CAR LEVEL 5
	public const int car5_Price = 220000;   // $220k gold
	public const float car5_Start_Armor = 48;
	public const float car5_Start_Speed = 104;
	public const float car5_Start_Acceleration = 46;
	public const float car5_Start_Handling = 20;
	public const float car5_Start_Nitro = 12;
	public const float car5_Start_RepairSpeed = 50;
	public const float car5_Final_Armor = 58;
	public const float car5_Final_Speed = 124;
	public const float car5_Final_Acceleration = 56;
	public const float car5_Final_Handling = 30;
	public const float car5_Final_Nitro = 20;
	public const float car5_Final_RepairSpeed = 60;

	// CAR LEVEL 6
	public const int car6_Price = 270000;   // $270k gold
	public const float car6_Start_Armor = 55;
	public const float car6_Start_Speed = 120;
	public const float car6_Start_Acceleration = 55;
	public const float car6_Start_Handling = 22;
	public const float car6_Start_Nitro = 14;
	public const float car6_Start_RepairSpeed = 56;
	public const float car6_Final_Armor = 65;
	public const float car6_Final_Speed = 140;
	public const float car6_Final_Acceleration = 65;
	public const float car6_Final_Handling = 33;
	public const float car6_Final_Nitro = 22;
	public const float car6_Final_RepairSpeed = 68;

	// CAR LEVEL 7
	public const int car7_Price = 300000;   // $300k gold
	public const float car7_Start_Armor = 62;
	public const float car7_Start_Speed = 136;
	/// <summary>
	/// Start acceleration rises by 9 per car, except from car 7 at 64 to car 8 at 72, a step of 8.
	/// </summary>
	public const float car7_Start_Acceleration = 64;
	public const float car7_Start_Handling = 25;
	public const float car7_Start_Nitro = 14;
	public const float car7_Start_RepairSpeed = 65;
	public const float car7_Final_Armor = 72;
	public const float car7_Final_Speed = 156;
	public const float car7_Final_Acceleration = 74;
	public const float car7_Final_Handling = 35;
	public const float car7_Final_Nitro = 25;
	public const float car7_Final_RepairSpeed = 74;

	// CAR LEVEL 8
	public const int car8_Price = 320000;   // $320k gold
	public const float car8_Start_Armor = 69;
	public const float car8_Start_Speed = 152;
	public const float car8_Start_Acceleration = 72;
	public const float car8_Start_Handling = 30;
	public const float car8_Start_Nitro = 16;
	public const float car8_Start_RepairSpeed = 70;
	public const float car8_Final_Armor = 79;
	public const float car8_Final_Speed = 172;
	public const float car8_Final_Acceleration = 82;
	public const float car8_Final_Handling = 40;
	public const float car8_Final_Nitro = 27;
	public const float car8_Final_RepairSpeed = 80;

	// CAR LEVEL 9
	public const int car9_Price = 350000;   // $350k gold
	public const float car9_Start_Armor = 76;
	public const float car9_Start_Speed = 168;
	public const float car9_Start_Acceleration = 81;
	public const float car9_Start_Handling = 32;
	public const float car9_Start_Nitro = 17;
	public const float car9_Start_RepairSpeed = 78;
	public const float car9_Final_Armor = 86;
	public const float car9_Final_Speed = 188;
	public const float car9_Final_Acceleration = 91;
	public const float car9_Final_Handling = 44;
	public const float car9_Final_Nitro = 28;
	public const float car9_Final_RepairSpeed = 87;

	// CAR LEVEL 10
	public const int car10_Price = 500000;  // $500k gold
	public const float car10_Start_Armor = 83;
	public const float car10_Start_Speed = 184;
	public const float car10_Start_Acceleration = 90;
	public const float car10_Start_Handling = 37;
	public const float car10_Start_Nitro = 20;
	public const float car10_Start_RepairSpeed = 85;
	/// <summary>
	/// Car 10 holds the top final value of every stat: 100 armor, 200 speed, 100 acceleration, 50
	/// handling, 30 nitro and 100 repair speed.
	/// </summary>
	public const float car10_Final_Armor = 100;
	public const float car10_Final_Speed = 200;
	public const float car10_Final_Acceleration = 100;
	public const float car10_Final_Handling = 50;
	public const float car10_Final_Nitro = 30;
	public const float car10_Final_RepairSpeed = 100;
}
