/*
 * Handlers for the exit dialog's yes, no and rate buttons. Each acts only when the rateit button's
 * world y equals -0.2f, the target that ExitDialogue_Anim moves it to, so taps made during the
 * drop-in do nothing. Yes and No raise isSendDiagBack, which starts the slide-out.
 */
using UnityEngine;
using System.Collections;

public class ExitDialogueButton_Click : MonoBehaviour {

	CID_PID_DefaultData storeLinks;
	public static bool isSendDiagBack;
	private ExitDialogue_Anim exitanim;
	void Start () {
		storeLinks = Camera.main.GetComponent<CID_PID_DefaultData>();
		exitanim = GameObject.Find ("ExitDialogue").GetComponent<ExitDialogue_Anim>();
	}
	
	public void Yes_Click()
	{
		if (exitanim.rateit.transform.position.y == -0.2f) {
			isSendDiagBack = true;
			StartCoroutine (QuitAfterSlide ());
		}
	}

	/// <summary>
	/// The 0.5 s wait matches the exit dialog's 0.5 s slide-out before the application quits.
	/// </summary>
	IEnumerator QuitAfterSlide()
	{
		yield return new WaitForSeconds (0.5f);
		Application.Quit ();
	}


	
	public void No_Click()
	{
		if (exitanim.rateit.transform.position.y == -0.2f) {
			isSendDiagBack = true;
		}
	}
	
	/// <summary>
	/// Rating is delegated to the CID_PID_DefaultData component on the main camera, so the store
	/// opened depends on its AccountName.
	/// </summary>
	public void RateIt_Click()
	{
		if (exitanim.rateit.transform.position.y == -0.2f) {
			storeLinks.rateIt_Click();
		}
	}
}
