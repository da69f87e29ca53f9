using UnityEngine;

/// <summary>
/// Pairs a tracked scene object with the transform of its minimap blip.
/// </summary>
public class TrackableObject {
	public GameObject Object;
	public Transform Blip;

	public TrackableObject () {
	}

	private void TrackableObjects (GameObject arg_Object, Transform arg_Blip) {
		Object = arg_Object;
		Blip = arg_Blip;
	}
}

/// <summary>
/// Serializable so that entries can be edited in the Inspector as part of the minimap's settings.
/// </summary>
[System.Serializable]
public class TrackableTaggedObjectInfo {
	//Name of the object tag to track
	public string TagName;
	//Texture to use for the minimap blips
	public Texture ObjectBlipTexture;
	//Varying object blip size, recommended in relation to the objects
	public float ObjectBlipSize;
	public bool TrackInRuntime;

	//Holds a list of auto-detected game objects by tag when set to runtime detection
	private GameObject[] ObjectList;

	public GameObject[] GetObjectList (){
		// Returns the stored array itself, so changes made by the caller affect this list.
		return this.ObjectList;
	}

	public void SetObjectList (GameObject[] list){
		this.ObjectList = list;
	}
}

[System.Serializable]
public class TrackableColliderInfo {
	//Layer of the collider to track
	public int ColliderLayer;
	//Texture to use for the minimap blips
	public Texture ObjectBlipTexture;
	//Size of the object blips, recommended in relation to the objects
	public float ObjectBlipSize;
	public bool TrackInRuntime;

	//Holds a list of auto-detected game objects by collision layer when set to runtime detection
	private GameObject[] ObjectList;

	public GameObject[] GetObjectList (){
		return this.ObjectList;
	}
	
	public void SetObjectList (GameObject[] list){
		this.ObjectList = list;
	}
}
