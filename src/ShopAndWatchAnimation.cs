/*
 * Once Play.isLevelComplete is true, waits 1.5 s, bounces this object's rotation back to zero over
 * 1 s, then clears isRotating 1.2 s later, so the sequence repeats about every 2.7 s while the
 * flag stays set.
 */
using UnityEngine;
using System.Collections;

public class ShopAndWatchAnimation : MonoBehaviour {
	bool isRotating;

	public void Update () {
		if (Play.isLevelComplete == true && !isRotating) {
			isRotating = true;
			StartCoroutine (MyRotate (1.5f));
		}
	}

	IEnumerator MyRotate (float stopTime) {

		yield return new WaitForSeconds (stopTime);
		iTween.RotateTo (gameObject, iTween.Hash ("rotation", new Vector3 (0.0f, 0.0f, 0.0f), "time", 1, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (1.2f);
		isRotating = false;
	}
}
