/*
 * Drag-scrolls the level map vertically. This object is the scroll target: on the first frame it
 * is placed from saved level progress. After that, LevelPage eases 10% of the remaining distance
 * toward it each frame, and mouse drags move the target by four times the pointer's vertical
 * movement, clamped between TopPoint and DownPoint.
 */
using UnityEngine;

public class verticalScroll : MonoBehaviour {
	public GameObject LevelPage;

	private Vector3 initialMousePos;
	private Vector3 initialBgPos;
	private Vector3 mousePos;
	public float TopPoint;
	public float DownPoint;
	private bool ispress;
	private float differencePos;
	bool isPlaced;
	int level;

	
	void Start () {
	
		ispress = false;
	}

	void Update () {
		if (!isPlaced) {
			isPlaced = true;
		
				// Mode 1 and mode 3 read separate progress keys. Other modes keep level at 0, so no
				// initial offset is applied.
				if (ModeScreen.Mode == 1) {
					level = PlayerPrefs.GetInt ("MyLevel");
				
				} else if (ModeScreen.Mode == 3) {
					level = PlayerPrefs.GetInt ("MyLevel_HoliDay");
				} 
			if (level > 1) {

				// Offsets the map by level - 4(level-2) - 1, that is 7 - 3 * level. For example, level 5
				// gives y = -8.
				transform.position = new Vector3 (transform.position.x, level - ((level-2) * 4+1), transform.position.z);
			}



		}

		LevelPage.transform.position = Vector3.Lerp (LevelPage.transform.position, transform.position, 0.1f);
		
		if(Input.GetMouseButtonDown(0))
			{
			initialMousePos = Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x,Input.mousePosition.y,Camera.main.nearClipPlane));
			initialBgPos = transform.position; 
			ispress = true;
		}
		if (Input.GetMouseButton(0))
		{
			mousePos = Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x,Input.mousePosition.y,Camera.main.nearClipPlane));


			if (ispress) { 
				differencePos = (mousePos.y-initialMousePos.y);

				// Once y lies within [TopPoint, DownPoint], both tests pass for any nonzero drag.
				// For example, a 0.5-unit pointer move shifts the target 2 units from its position
				// at the moment of the press.
				if ((transform.position.y >= TopPoint && differencePos < 0.0f) || (transform.position.y <= DownPoint && differencePos > 0.0f)) {
					transform.position = initialBgPos + new Vector3 (0.0f, 4 * differencePos, 0.0f);

				}
				// Clamping also resets x and z to 0, rather than keeping their previous values.
				if (transform.position.y > DownPoint)
					{transform.position = new Vector3 (0,DownPoint,0);}

				if (transform.position.y < TopPoint)
					{transform.position = new Vector3 (0,TopPoint,0);}

			}
		}
		if (Input.GetMouseButtonUp(0)) {
			ispress = false;
		}




	}
}
