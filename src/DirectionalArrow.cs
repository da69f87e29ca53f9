using UnityEngine;

/// <summary>
/// The arrow that SceneManager spawns at the player car. Each frame it keeps to the point in front of
/// the driver and looks at its target: the active enemy car during a chase, else the active mission
/// marker. SceneManager calls FncFindTarget whenever a mission starts or is completed.
/// </summary>
public class DirectionalArrow : MonoBehaviour
{
	private GameObject Target;
	private GameObject EnemyVehicles;
	private SceneManager SceneManagerScript;

	void Awake ()
	{
		EnemyVehicles = GameObject.Find("EnemyVehicles");
		SceneManagerScript = GameObject.FindGameObjectWithTag(Tags.gameController).GetComponent<SceneManager>();
	}

	void Start ()
	{
		FncFindTarget();
	}

	void Update ()
	{
		transform.position = SceneManager.TargetFixedPosition.transform.position;
		if(Target)
		{
			transform.LookAt(Target.transform);
		}
	}

	public void FncFindTarget ()
	{
		Target = null;

		// Enemy cars sit in groups under EnemyVehicles; only the chased one is active.
		for(int i = 0; i < EnemyVehicles.transform.childCount; i++)
		{
			for(int j = 0; j < EnemyVehicles.transform.GetChild(i).childCount; j++)
			{
				if(EnemyVehicles.transform.GetChild(i).GetChild(j).gameObject.activeInHierarchy)
				{
					Target = EnemyVehicles.transform.GetChild(i).GetChild(j).gameObject;
				}
			}
		}

		if(Target == null)
		{
			for(int i = 0; i < SceneManagerScript.Missions.Length; i++)
			{
				if(SceneManagerScript.Missions[i].activeInHierarchy)
				{
					Target = SceneManagerScript.Missions[i];
				}
			}
		}
	}
}
