/*
 * Shows this UISprite on every frame where any overlay, pause or game-over flag is set, and hides
 * it otherwise.
 */
using UnityEngine;

public class gamePlayBlackScreen : MonoBehaviour {
	UISprite uispr;



	// Use this for initialization
	void Start () {
		uispr = GetComponent <UISprite> ();
	
	}

	void Update () {
		if (Play.isLevelFailed || Play.isLevelComplete || paused_ButtonClick.ispaused || Play.isGoal || Play.isContinue || Play.itsPoppyTime || Play.isGameOver) {
			uispr.enabled = true;
		} else {
			uispr.enabled = false;
		}
	}
}
