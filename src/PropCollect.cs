/*
 * A collectible prop that awards money through GcObjectSpawner and GameUi when touched by an
 * object whose grandparent is tagged Player. It then moves itself to a spawn point not already
 * listed in SelectedSpawnPoints. The code assumes the prop's great-grandparent is its current
 * spawn point: that point is hidden, the list entry for it is swapped to the new index, and the
 * prop's grandparent is reparented under the new point.
 */
using UnityEngine;

public class PropCollect : MonoBehaviour {

	GcObjectSpawner GcObjectSpawnerScript;
	GameUi GameUiScript;
	int NewPositionId;
	int CurrentMoney;

	void Awake () {
		GcObjectSpawnerScript = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GcObjectSpawner> ();
		GameUiScript = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameUi> ();
	}

	void OnTriggerEnter (Collider other) {

		// Needs the touching collider to have at least two ancestors.
		if (other.transform.parent.parent.tag == "Player") {
			FncChangeObjectPosition ();
			GcObjectSpawnerScript.FncIncreaseMoney ();
			GameUiScript.FncIncreaseMoney ();
		}
	
	}

	void FncChangeObjectPosition () {
		// Hidden first, so FncUpdateSelectedSpawnsList can find this point by its inactive state.
		transform.parent.parent.parent.gameObject.SetActive (false);
		NewPositionId = Random.Range (0, GcObjectSpawnerScript.ObjectSpawnPoints.Length);
		for (int i = 0; i < GcObjectSpawnerScript.SelectedSpawnPoints.Length; i++) {
			// When the pick matches an entry up to i, roll a new pick and step i back so that
			// entry is checked again.
			for (int j = 0; j <= i; j++) {
				if (NewPositionId == GcObjectSpawnerScript.SelectedSpawnPoints[j]){
					NewPositionId = Random.Range (0, GcObjectSpawnerScript.ObjectSpawnPoints.Length);
					i--;
				}
			}
		}
		// Replaces each list entry whose spawn point is inactive, normally the one just hidden,
		// with the new index.
		FncUpdateSelectedSpawnsList (); 
		GcObjectSpawnerScript.ObjectSpawnPoints [NewPositionId].SetActive (true);
		// Passing false keeps the local offset, so the prop sits at the same relative spot under
		// the new point.
		transform.parent.parent.SetParent (GcObjectSpawnerScript.ObjectSpawnPoints [NewPositionId].transform, false);
	}

	void FncUpdateSelectedSpawnsList () {
		for (int i = 0; i < GcObjectSpawnerScript.SelectedSpawnPoints.Length; i++) {
			if (GcObjectSpawnerScript.ObjectSpawnPoints[GcObjectSpawnerScript.SelectedSpawnPoints[i]].activeInHierarchy == false){
				GcObjectSpawnerScript.SelectedSpawnPoints[i] = NewPositionId;
			}
		}
	}

	void FncPrint () {
		for (int i = 0; i < GcObjectSpawnerScript.SelectedSpawnPoints.Length; i++) {
			Debug.Log (GcObjectSpawnerScript.SelectedSpawnPoints[i]);
		}
	}
}
