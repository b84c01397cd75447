/*
 * Once the Facebook SDK reports a login, it grants 100 coins and activates child 0 a single time.
 * PlayerPrefs "fbPart" set to 1 blocks any repeat, including across runs.
 */
using UnityEngine;

public class Fb_paticle : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
		if (Facebook.Unity.FB.IsLoggedIn) {
					if (PlayerPrefs.GetInt ("fbPart") != 1) {
							PlayerPrefs.SetInt ("fbPart", 1);
							transform.GetChild (0).gameObject.SetActive (true);
							PlayerPrefs.SetInt ("coin",PlayerPrefs.GetInt ("coin")+100);
					}
		}
	}
}
