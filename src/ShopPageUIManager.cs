/*
 * Sets up the shop screen on load and keeps its counters current. If PlayerPrefs "shop" equals 3,
 * the purchase panel slides straight in; otherwise the dialogue, total and go panels animate in
 * one after another. Update copies the four power-up stocks and the coin balance into their labels
 * every frame, so changes made by the buy buttons appear immediately.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class ShopPageUIManager : MonoBehaviour {


	public GameObject diag,total,go;
	GameObject soundObject;
	// Use this for initialization
	void Start () {

		soundObject = GameObject.Find ("Sound");
		if (PlayerPrefs.GetInt("shop") == 3)
		{
			iTween.MoveTo(GameObject.Find("IAPBuy"), iTween.Hash("position", new Vector3(GameObject.Find("Dialogue").transform.position.x,0.0f,0.0f), "time", 1.0f, "easetype", iTween.EaseType.linear));
		}
		else
		{
			StartCoroutine (Butt_Anims (0.5f));
		}
		soundObject.GetComponent<AudioSource> ().Play ();
	}

	IEnumerator Butt_Anims(float myTime){
		
		// Staggered entry: the dialogue slides to y 0 at once, the total bounces to -0.5 after
		// myTime (0.5 s), and go follows 0.2 s later.
		iTween.MoveTo (diag, iTween.Hash ("position", new Vector3 (diag.transform.position.x,0.0f,0.0f),"time",0.5f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (myTime);
		iTween.MoveTo (total, iTween.Hash ("position", new Vector3 (total.transform.position.x,-0.5f,0.0f),"time",0.5, "easetype", iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (go, iTween.Hash ("position", new Vector3 (go.transform.position.x,-0.5f,0.0f),"time",0.5, "easetype", iTween.EaseType.easeOutBounce));
	
	}

	// Update is called once per frame
	void Update ()
    {

        //Buttons and text Player Data ..and continue buy another things from store
		diag.transform.GetChild (1).GetChild (2).GetComponent <UILabel> ().text = PlayerPrefs.GetInt ("power0").ToString ();
		diag.transform.GetChild (2).GetChild (2).GetComponent <UILabel> ().text = PlayerPrefs.GetInt ("power1").ToString ();
		diag.transform.GetChild (3).GetChild (2).GetComponent <UILabel> ().text = PlayerPrefs.GetInt ("power2").ToString ();
		diag.transform.GetChild (4).GetChild (2).GetComponent <UILabel> ().text = PlayerPrefs.GetInt ("power3").ToString ();
		total.transform.GetChild (0).GetComponent <UILabel> ().text = PlayerPrefs.GetInt ("coin").ToString ();

	}
}
