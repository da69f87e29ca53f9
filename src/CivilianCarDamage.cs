/*
 * Tracks a civilian car's health as the player rams it, shows the damage on a slider and reports
 * destruction to SceneManager. A player contact deals damage only once per second; the cooldown is
 * cleared by an Invoke of CoolDownTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class CivilianCarDamage : MonoBehaviour {
	GameObject Player;
	GameObject GameController;
	Slider Slider_EnemyCarHealth;
	float Damage;
	float CurrentCarHealth;

	public int TotalCarHealth = 100;
	bool AttackAllowed = true;

	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag ("Player");
		GameController = GameObject.FindGameObjectWithTag ("GameController");
		Slider_EnemyCarHealth = GameObject.Find ("Slider_EnemyCarHealth").GetComponent<Slider> ();
		CurrentCarHealth = TotalCarHealth;
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "Player") {
			if (AttackAllowed) {
				// Damage is half the player's speed: at 20 m/s a hit removes 10 health.
				Damage = Player.GetComponent<Rigidbody> ().velocity.magnitude / 2;
				CurrentCarHealth -= Damage;
				// The slider shows the share of health lost: with 100 total and 70 left it reads
				// 0.3.
				Slider_EnemyCarHealth.value = 1 - (CurrentCarHealth / TotalCarHealth);
				Debug.Log ("Car Health: " + (int)CurrentCarHealth);
				AttackAllowed = false;
				Invoke ("CoolDownTime", 1.0f);
			}
			// This check sits outside the cooldown, so every player contact after health reaches
			// zero reports the destruction again.
			if (CurrentCarHealth <= 0) {
				gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
				GameController.GetComponent<SceneManager>().FncEnemyVehicleDestroyed(true);
				Debug.Log("Mission Successful");
			}
		}
	}

	void CoolDownTime () {
		AttackAllowed = true;
	}
}
