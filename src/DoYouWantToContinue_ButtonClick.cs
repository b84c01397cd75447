/*
 * Records which button the player pressed in the continue dialog, as static flags read by
 * DoYouWantToContinue. A press only counts once the give-up button's local y is at least 1371f, so
 * taps made before it has dropped in are ignored. mode is 1 for play on and 2 for give up.
 */
using UnityEngine;

public class DoYouWantToContinue_ButtonClick : MonoBehaviour {

	public static bool issendDiagBack;
	public static int mode;
	void Start () {
		mode=0;
		issendDiagBack = false;
	}
	
	public void PlayOn_Click()
	{
		if(GameObject.Find("DoYouWantToContinue").GetComponent<DoYouWantToContinue>().giveon.transform.localPosition.y>=1371f){
			issendDiagBack = true;
			mode=1;
		}
	}
	
	public void GiveUp_Click()
	{
		if(GameObject.Find("DoYouWantToContinue").GetComponent<DoYouWantToContinue>().giveon.transform.localPosition.y>=1371f){
			issendDiagBack = true;
			mode=2;
		}
	}
}
