/*
 * Declares static pause, level-complete and level-failed flags plus private object fields; Start
 * and Update are empty.
 */
using UnityEngine;

public class GamePlayUIManager : MonoBehaviour {

    public static bool _ispaused = false, _islvlcompleted = false, _islvlfailed = false;

    private GameObject paused_obj, lvlComp_obj, lvlFail_obj;

    void Start () {
		
	}
	
	void Update () {
		
	}
}
