/*
 * Places the level-select police cars on an ellipse around Base once, in Start, turning each car
 * to face outward. The ellipse becomes a circle when isCircular is set. It copies the car
 * references from the SelectLevelUi on the same object.
 */
using UnityEngine;

public class CarsFormation : MonoBehaviour {

	private SelectLevelUi SelectLevelUiScript;

	public GameObject Base;
	public GameObject[] PoliceCars;

	int numPoints;

	Vector3 baseCenterPos;

	public float radiusX;
	public float radiusY;

	public bool vertical = true;

	public bool isCircular;

	Vector3 pointPos;
	
	void Start () 
	{
		SelectLevelUiScript = GetComponent<SelectLevelUi>();

		PoliceCars = new GameObject[SelectLevelUiScript.PoliceCars.Length];

		baseCenterPos = Base.transform.position + new Vector3(0.0f, 0.2f, 0.0f);

		numPoints = PoliceCars.Length;
		
		if (isCircular)
			radiusY = radiusX;
		
		for (int i = 0; i < numPoints; i++) 
		{
			PoliceCars[i] = SelectLevelUiScript.PoliceCars[i];

			// Integer division sets the start angle: with 4 cars, numPoints/2 is 2, so car 0 gets
			// angle π (x 0, y -radiusY) and car 2 gets angle 0 (y +radiusY).
			float angle = (i-numPoints/2) * 1.0f / numPoints;
			angle *= -(Mathf.PI * 2);
			float x = Mathf.Sin(angle) * radiusX;
			float y = Mathf.Cos(angle) * radiusY;
			
			if (vertical) pointPos = new Vector3(x, y) + baseCenterPos;
			else if (!vertical) pointPos = new Vector3(x, 0, y) + baseCenterPos;
			
			PoliceCars[i].transform.position = pointPos;

			// Aiming at pointPos mirrored through the raised Base centre makes each car face
			// directly away from Base.
			PoliceCars[i].transform.LookAt(pointPos * 2.0f - (Base.transform.position + new Vector3(0.0f, Base.transform.localScale.x, 0.0f)));
		}
	}
}
