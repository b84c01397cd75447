/*
 * Animates the exit dialog. While HomePageButton_Click._isallowDiag is set, the panel and its
 * three buttons drop in one after another, each with a sound. When ExitDialogueButton_Click raises
 * isSendDiagBack, they all rise out together. After the slide-out, the coroutine clears both flags
 * and hides the BlackImage sprite. While the dialog is not allowed, every frame puts the objects
 * back at their starting local positions.
 */
using UnityEngine;
using System.Collections;

public class ExitDialogue_Anim : MonoBehaviour {

	public GameObject diag;
	public GameObject yes,no,rateit;
	private bool isDroppedIn=false;
	private bool isSentBack=false;
	private GameObject soundObject;
	private Vector3 diagV;
	private Vector3 yesV;
	private Vector3 noV;
	private Vector3 rateitV;
	void Start () {
		// Requires a scene object named Sound whose first child has an AudioSource. That source
		// plays for both the show and the hide.
		soundObject=GameObject.Find("Sound");
		// Starting positions that Update restores every frame while the dialog is hidden.
		diagV = diag.transform.localPosition;
		yesV = yes.transform.localPosition;
		noV = no.transform.localPosition;
		rateitV = rateit.transform.localPosition;
	}
	
	public void Update () {
		if (HomePageButton_Click._isallowDiag == true) {
			// isDroppedIn and isSentBack make each animation and its sound start once, not on every frame.
			if (isDroppedIn == false) {
				isDroppedIn = true;
				StartCoroutine (Butt_Anims (0.5f));
				soundObject.transform.GetChild (0).GetComponent<AudioSource> ().Play ();

			}
			if (ExitDialogueButton_Click.isSendDiagBack == true && isSentBack == false) {
				isSentBack = true;
				StartCoroutine (Butt_Anims_Back ());
				soundObject.transform.GetChild (0).GetComponent<AudioSource> ().Play ();

			}
		} else {
			diag.transform.localPosition = diagV;
			yes.transform.localPosition = yesV;
			no.transform.localPosition = noV;
			rateit.transform.localPosition = rateitV;
				}
	
	}
	
	/// <summary>
	/// The panel moves at once. yes follows after myTime, no 0.3 s later, and rateit another 0.3 s
	/// later. With myTime 0.5, rateit starts moving at 1.1 s and settles at y -0.2 around 1.6 s,
	/// and only then do the exit buttons respond.
	/// </summary>
	IEnumerator Butt_Anims(float myTime)
	{
		iTween.MoveTo (diag, iTween.Hash("position",new Vector3(diag.transform.position.x,0,0),"time",0.5f,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (myTime);
		iTween.MoveTo (yes, iTween.Hash("position",new Vector3(yes.transform.position.x, -0.2f,0f),"time",0.5,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (no, iTween.Hash("position",new Vector3(no.transform.position.x, -0.2f,0f),"time",0.5,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (rateit, iTween.Hash("position",new Vector3(rateit.transform.position.x, -0.2f,0f),"time",0.5,"easetype",iTween.EaseType.easeOutBounce));
	}
	
	/// <summary>
	/// All four objects rise together to y 3 over 0.5 s. The wait that follows keeps the flag
	/// resets until they are gone.
	/// </summary>
	IEnumerator Butt_Anims_Back()
	{
		iTween.MoveTo (diag, iTween.Hash("position",new Vector3(diag.transform.position.x,3,0),"time",0.5,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo (yes, iTween.Hash("position",new Vector3(yes.transform.position.x,3,0f),"time",0.5,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo (no, iTween.Hash("position",new Vector3(no.transform.position.x,3,0f),"time",0.5,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo (rateit, iTween.Hash("position",new Vector3(rateit.transform.position.x,3,0f),"time",0.5,"easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds (0.5f);
		// Clearing _isallowDiag makes Update snap the objects home from the next frame. Clearing
		// isSendDiagBack stops the exit from being triggered again immediately.
		HomePageButton_Click._isallowDiag = false;
		ExitDialogueButton_Click.isSendDiagBack = false;
		// Requires a scene object named BlackImage with a UISprite. Disabling the sprite removes
		// the dimming behind the dialog.
		GameObject.Find ("BlackImage").GetComponent<UISprite>().enabled = false;
		isSentBack = false;
		isDroppedIn = false;
	}
}
