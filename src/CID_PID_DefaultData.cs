/*
 * Opens store pages for rating the app and for browsing more apps. The store is picked by the
 * AccountName value set in the Inspector. ExitDialogueButton_Click finds this component on the
 * main camera and forwards its rate button here.
 */
using UnityEngine;

public class CID_PID_DefaultData : MonoBehaviour {

	public CID_PID_DefaultData.AccountValue AccountName;
	public enum AccountValue
	{
		Google,Samsung,Amazon
	}

	/// <summary>
	/// For the Google value, the rating URL is built by appending Application.bundleIdentifier, so
	/// it points at this app's own listing. For Samsung and Amazon, the URL is fixed and is the
	/// same one moreApps_Click opens.
	/// </summary>
	public void rateIt_Click()
	{
		if (AccountName == CID_PID_DefaultData.AccountValue.Google) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier);
		} else if (AccountName == CID_PID_DefaultData.AccountValue.Samsung) {
			Application.OpenURL ("http://www.samsung.com/levant/apps/mobile/galaxyapps/");
		} else if (AccountName == CID_PID_DefaultData.AccountValue.Amazon) {
			Application.OpenURL ("https://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=SolvoRix%20Services%20Pvt.%20Ltd&node=2350149011");
		}
	}

	/// <summary>
	/// Uses the same branching as rateIt_Click. If AccountName holds none of the three named
	/// values, neither method opens anything.
	/// </summary>
	public void moreApps_Click()
	{
		if (AccountName == CID_PID_DefaultData.AccountValue.Google) {
			Application.OpenURL ("https://play.google.com/store/search?q=alreza&c=apps");
		} else if (AccountName == CID_PID_DefaultData.AccountValue.Samsung) {
			Application.OpenURL ("http://www.samsung.com/levant/apps/mobile/galaxyapps/");
		} else if (AccountName == CID_PID_DefaultData.AccountValue.Amazon) {
			Application.OpenURL ("https://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=SolvoRix%20Services%20Pvt.%20Ltd&node=2350149011");
		}
	}
}
