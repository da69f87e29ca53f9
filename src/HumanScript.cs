/*
 * Moves a human character relative to the player. With MissionStart set, it walks straight at the
 * player; within 1 unit it starts mission type 1 and destroys itself. Otherwise Audience walks
 * away from the player and Police chase the Audience, and either is destroyed beyond 8 units.
 * Static flags shared by every instance record whether an Audience and a Police character reached
 * the player, and the player's Rigidbody is freed once both have.
 */
using UnityEngine;

public class HumanScript : MonoBehaviour {

	GameObject Player;
	Animation Anim;
	public bool MissionStart;
	public float WalkSpeed = 2.0f;
	/// <summary>
	/// Static, so the flags carry across instances and scenes until reset.
	/// </summary>
	static bool PoliceReached;
	static bool CriminalReached;

	void Awake () {
		Player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Use this for initialization
	void Start () {
		transform.LookAt (Player.transform);
	}

	void Update () {

		if (MissionStart) {
			transform.LookAt (Player.transform);
			transform.Translate (Vector3.forward * WalkSpeed * Time.deltaTime);
			
			//Detect if the human character is colliding
			float Dist = Vector3.Distance (transform.position, Player.transform.position);
			if (Dist < 1.0f) {
				GameObject.FindGameObjectWithTag ("GameController").GetComponent<SceneManager> ().FncStartMissionType1 ();
				// Destroy takes effect at the end of the frame, so the tag checks below still run.
				Destroy (gameObject);
				if (gameObject.tag == "Audience") {
					CriminalReached = true;
					UnFreezePlayer();
				}
				if (gameObject.tag == "Police") {
					PoliceReached = true;
					UnFreezePlayer();
				}
			}
		} else {
			if (gameObject.tag == "Audience") {
				// 2·position − player is the point mirrored away from the player, so the character
				// faces and walks directly away.
				transform.LookAt (2 * transform.position - Player.transform.position);
			}
			if (gameObject.tag == "Police"){
				if (GameObject.FindGameObjectWithTag ("Audience") != null)
					transform.LookAt (GameObject.FindGameObjectWithTag ("Audience").transform.position);
			}
			transform.Translate (Vector3.forward * WalkSpeed * Time.deltaTime);
			
			//Detect if the human character is colliding
			float Dist = Vector3.Distance (transform.position, Player.transform.position);
			// Leaving 8 units clears that character's flag, so an arrival counts only while it
			// stays set.
			if (Dist > 8.0f) {
				Destroy (gameObject);
				if (gameObject.tag == "Audience") {
					CriminalReached = false;
				}
				if (gameObject.tag == "Police") {
					PoliceReached = false;
				}
			}
		}

	}

	void UnFreezePlayer () {
		// Both must have arrived; the flags are then reset for the next pair.
		if (CriminalReached && PoliceReached) {
			Player.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			CriminalReached = false;
			PoliceReached = false;
		}
	}
}
