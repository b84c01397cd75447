/*
 * On start, bounces this object up by 0.5 units over one second.
 */
using UnityEngine;

public class gemMove : MonoBehaviour {

	// Use this for initialization
	void Start () {
        iTween.MoveBy (gameObject, iTween.Hash ("y", 0.5f, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
	}
	
	
}
