/*
 * Places collectable objects and mission characters in the scene. In Start it reads the saved
 * money, picks five spawn points at random, activates only those, and puts a copy of the first
 * ObjectsToSpawn prefab on each one. FncIncreaseMoney adds that entry's MoneyPerObject to the
 * saved total. The mission 1 helpers spawn the second and third entries beside the Player, flagged
 * as mission start or end.
 */
using UnityEngine;

[System.Serializable]
public class ObjectsToSpawn
{
//Name of object to spawn
	public string Name;
//Gameobject reference to the object you wish to spawn, this is a prefab
	public GameObject SpawnObject;
//Amount you wish to spawn
	public int NumberOfObjects;
	
	/// <summary>
	/// Reached only through GetObjectList and SetObjectList.
	/// </summary>
	private GameObject[] ObjectList;
	/// <summary>
	/// Used both as the amount saved per collected object and as the popup amount in GameUi.
	/// </summary>
	public int MoneyPerObject = 200;

	public GameObject[] GetObjectList(){
		return ObjectList;
	}

	public void SetObjectList(GameObject[] list){
		ObjectList = list;
	}
}

 public class GcObjectSpawner : MonoBehaviour {
    private GameObject Player;

	public ObjectsToSpawn[] SpawnObjects;
	public GameObject[] ObjectSpawnPoints;


    private int CurrentMoney = 0;

    private int SpawnPoint1 = 0;
    private int SpawnPoint2 = 0;
    private int SpawnPoint3 = 0;
    private int SpawnPoint4 = 0;
    private int SpawnPoint5 = 0;

	/// <summary>
	/// Holds five indices into ObjectSpawnPoints; the activation loop and FncSpawnObjects read
	/// them.
	/// </summary>
	public int[] SelectedSpawnPoints = new int[5];


    void Start ()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
        CurrentMoney = PlayerPrefs.GetInt("CurrentMoney");
        FncSelectSpawnPoints();
        FncSpawnObjects();
	}

    public void FncSelectSpawnPoints()
	{
		// When pick i matches an earlier pick j, the inner loop redraws it and steps i back so
		// that the outer loop handles that slot again.
		for (int i = 0; i < 5; i++) 
        {
			SelectedSpawnPoints [i] = Random.Range (0, ObjectSpawnPoints.Length);

			for (int j = 0; j < i; j++) 
            {
				if (SelectedSpawnPoints [i] == SelectedSpawnPoints [j]) 
                {
					SelectedSpawnPoints [i] = Random.Range (0, ObjectSpawnPoints.Length);
					i--;
				}
			}
		}

        // Every point is deactivated first so that only the selected ones end up visible.
        for(int i = 0; i < ObjectSpawnPoints.Length; i++)
        {
            ObjectSpawnPoints[i].SetActive(false);
        }

        for(int i = 0; i < SelectedSpawnPoints.Length; i++)
        {
            ObjectSpawnPoints[SelectedSpawnPoints[i]].SetActive(true);
        }
	}

	/*Spawns the first spawn object at each selected spawn point
	and parents it to that spawn point
	 */
    private void FncSpawnObjects()
	{
        for (int i = 0; i < SelectedSpawnPoints.Length; i++)
        {
            GameObject temp =Instantiate(SpawnObjects[0].SpawnObject, ObjectSpawnPoints[SelectedSpawnPoints[i]].transform.position, Quaternion.identity) as GameObject;
            // Each copy is parented to its spawn point, so it moves and hides along with that
            // point.
            temp.transform.parent = ObjectSpawnPoints[SelectedSpawnPoints[i]].transform;
        }
	}

    public void FncIncreaseMoney()
    {
        // Re-reads the saved total so that amounts added elsewhere, such as mission rewards, are
        // kept; for example, 1000 becomes 1200 with the default 200.
        CurrentMoney = PlayerPrefs.GetInt("CurrentMoney");
        CurrentMoney = CurrentMoney + SpawnObjects[0].MoneyPerObject;
        PlayerPrefs.SetInt("CurrentMoney", CurrentMoney);
    }

    public void FncSpawnStartMission1()
    {
        // Both characters appear a few units diagonally from the Player, raised 0.2, with
        // MissionStart set to true.
        GameObject temp0 = Instantiate(SpawnObjects[1].SpawnObject, Player.transform.position + new Vector3(5.0f,0.2f,5.0f), Quaternion.identity) as GameObject;
        GameObject temp1 = Instantiate(SpawnObjects[2].SpawnObject, Player.transform.position + new Vector3(5.5f, 0.2f, 5.3f), Quaternion.identity) as GameObject;
        temp0.GetComponent<HumanScript>().MissionStart = true;
        temp1.GetComponent<HumanScript>().MissionStart = true;
    }

    public void FncSpawnEndMission1()
    {
        // At mission end the two characters spawn at the Player's position and 1 unit diagonally
        // away, with MissionStart set to false.
        GameObject temp0 = Instantiate(SpawnObjects[1].SpawnObject, Player.transform.position + new Vector3(0.0f, 0.2f, 0.0f), Quaternion.identity) as GameObject;
        GameObject temp1 = Instantiate(SpawnObjects[2].SpawnObject, Player.transform.position + new Vector3(1.0f, 0.2f, 1.0f), Quaternion.identity) as GameObject;
        temp0.GetComponent<HumanScript>().MissionStart = false;
        temp1.GetComponent<HumanScript>().MissionStart = false;
    }
}
