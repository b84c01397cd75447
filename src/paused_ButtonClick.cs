/*
 * Pause button that sets the shared static ispaused, but only when no end, continue, coin or poppy
 * overlay is active.
 */
using UnityEngine;

public class paused_ButtonClick : MonoBehaviour {

	public static bool ispaused;
	// Use this for initialization
	void Start () {
		ispaused = false;
	}
	
	
	public void Paused_CLick () {
        
		if (!ispaused && !Play.isLevelComplete && !Play.isLevelFailed && !Play.isContinue && !Play.isInsufficientCoin && !Play.isLevelFailedAlert && !Play.isPoppyTime && !Play.itsPoppyTime && !Play.isGoal) { 

            ispaused = true;
            // In mode 2, or when Play.isSaveBalloon is set, the shared Play.anim also switches to
            // Breathing.
            if (ModeScreen.Mode == 2 || Play.isSaveBalloon) { 
                Play.anim.Play("Breathing");
            }
		}
	}
}
