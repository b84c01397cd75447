/*
 * Slides a "not enough coins" dialog into view when Play.isInsufficientCoin is raised. The dialog
 * stays up briefly, then slides away and ends the run in the way that suits the current mode.
 */
using UnityEngine;
using System.Collections;

public class CoinDialogue : MonoBehaviour {
	public GameObject diag;
	private bool hasShown=false;
	
	public void Update () {
		// hasShown stops the slide-in from restarting on every frame while the static flag stays set.
		if (Play.isInsufficientCoin == true && hasShown==false) {
			hasShown=true;
			iTween.MoveTo (diag, iTween.Hash ("position", new Vector3 (diag.transform.position.x, 0, 0), "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
			StartCoroutine (HideAndEndRun ());
		}
	}

	IEnumerator HideAndEndRun()
	{
		// The dialog stays visible for 1.5 s. The slide-out then takes 0.3 s, and the second wait
		// matches it so the failure flags are set only after the dialog has left.
		yield return new WaitForSeconds (1.5f);
		iTween.MoveTo (diag, iTween.Hash ("position", new Vector3 (diag.transform.position.x, 2, 0), "time", 0.3f, "easetype", iTween.EaseType.easeInBack));

		yield return new WaitForSeconds (0.3f);
		// Mode 1 turns into a level failure and Mode 2 into game over. For any other mode, only
		// the coin flag is cleared.
		if (ModeScreen.Mode == 1) {
			Play.isLevelFailed=true;
		} else if (ModeScreen.Mode == 2) {
			Play.isGameOver=true;
		}
		// Clearing the flag last lets Update see it as raised for the whole sequence.
		Play.isInsufficientCoin = false;
	}
}
