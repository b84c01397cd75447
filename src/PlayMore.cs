/*
 * Opens an external store page when PlayMore_Click runs, picking the link by the AccountName value
 * set on this component.
 */
using UnityEngine;

public class PlayMore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public enum AccountValue
	{
		Google,
		Samsung,
		Amazon
	}

	public AccountValue AccountName;

	public void PlayMore_Click()
	{
		// Each of the three AccountValue members has its own link, and a value outside the enum
		// opens nothing.
		switch (AccountName) {
		case AccountValue.Google:
			Application.OpenURL("https://play.google.com/store/search?q=alreza&c=apps");
			break;

		case AccountValue.Samsung:
            Application.OpenURL("http://www.samsung.com/levant/apps/mobile/galaxyapps/");
			break;


		case AccountValue.Amazon:
			Application.OpenURL("https://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=SolvoRix%20Services%20Pvt.%20Ltd&node=2350149011");
			break;
		}
	}
}
