/*
 * Drags this object horizontally with the mouse, keeping its x between TopPoint as the minimum and
 * DownPoint as the maximum. Each frame it eases LevelPage toward the object, so the page follows
 * the drag smoothly.
 */
using UnityEngine;

public class HorizontalScroll1 : MonoBehaviour {

	public GameObject LevelPage;
	Vector3 initialMousePos;
	Vector3 initialBgPos;
	Vector3 mousePos;
	public float TopPoint;
	public float DownPoint;
	bool ispress;
	float differencePos;
	bool flag;
	// Use this for initialization
	void Start () {
		ispress = false;
	}

	// Update is called once per frame
	void Update () {
		
		
		// Moving 10 percent of the remaining gap each frame makes LevelPage trail the dragged
		// object and settle on it after release.
		LevelPage.transform.position =Vector3.Lerp(LevelPage.transform.position, transform.position,0.1f);

		if(Input.GetMouseButtonDown(0))
		{
			initialMousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.nearClipPlane));
			initialBgPos = transform.position;

			ispress = true;
		}

		if(Input.GetMouseButton(0))
		{
			mousePos =  Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.nearClipPlane));
			if(ispress)
			{
				differencePos =mousePos.x - initialMousePos.x ;
				if(transform.position.x >=TopPoint && differencePos <0 || transform.position.x <= DownPoint && differencePos >0)
				{
					// The offset is measured from where the press began and is scaled by 4, so a 1
					// unit mouse move shifts the object 4 units.
					transform.position = initialBgPos +new Vector3(differencePos*4,0,0);
				}
				// A result outside the range snaps to the nearest bound, and these clamps also
				// reset y and z to 0.
				if(transform.position.x > DownPoint)
				{
					transform.position = new Vector3(DownPoint,0,0);
				}
				if(transform.position.x < TopPoint)
				{
					transform.position = new Vector3(TopPoint,0,0);
				}
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
			ispress = false;
		}
	}
}
