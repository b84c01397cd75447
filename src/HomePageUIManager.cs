/*
 * Runs the home screen's button entrance and keeps the Facebook button in step with the login
 * state. After a 1.2 second delay the exit, shop, more-apps and about buttons drop in one after
 * another with a bounce, then the two Facebook buttons follow. Every frame it shows either the
 * connect or the disconnect sprite, according to the login state reported by MyFB.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomePageUIManager : MonoBehaviour {


	GameObject diag;
	Animator anim;

	public GameObject exit;
	public GameObject about;
	public GameObject moreapps;
	public GameObject shop;
	public GameObject f_connect;
	public GameObject f_disconnect;
	// Use this for initialization
	void Start () {
		StartCoroutine(Butt_Anims(1.2f));
	}
	bool flag;
	// Update is called once per frame
	void Update () {

		// This is checked every frame, so exactly one of the two sprites is visible, and it
		// switches as soon as the login state changes.
		if(MyFB.instance.isFBLoggedIn() == true){
			f_disconnect.GetComponent<UISprite>().enabled = true;
			f_connect.GetComponent<UISprite>().enabled = false;
		}
		else{
			f_disconnect.GetComponent<UISprite>().enabled = false;
			f_connect.GetComponent<UISprite>().enabled = true;
		}
	}
	IEnumerator Anim_Stop()
	{
		yield return new WaitForSeconds(3f);
		anim.Play("EyeBlink");
		yield return new WaitForSeconds(1f);
		anim.Play("Airfloating");
		flag = false;
	}


	IEnumerator Butt_Anims(float myTime)
	{
		// Each button starts 0.3 seconds after the previous one, which matches each tween's
		// length, so one bounce ends as the next begins. The Facebook buttons start only 0.1
		// seconds after the about button and stop higher, at y -0.5 instead of -0.7.
		yield return new WaitForSeconds(myTime);
		iTween.MoveTo(exit, iTween.Hash("position", new Vector3(exit.transform.position.x,-0.7f,0f), "time",0.3, "easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(shop, iTween.Hash("position", new Vector3(shop.transform.position.x,-0.7f,0f), "time",0.3, "easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(moreapps, iTween.Hash("position", new Vector3(moreapps.transform.position.x,-0.7f,0f), "time",0.3, "easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(about, iTween.Hash("position", new Vector3(about.transform.position.x,-0.7f,0f), "time",0.3, "easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds(0.1f);
		if(f_connect!=null)
		iTween.MoveTo(f_connect, iTween.Hash("position", new Vector3(f_connect.transform.position.x,-0.5f,0f), "time",0.3, "easetype",iTween.EaseType.easeOutBounce));
		if(f_disconnect!=null)
		iTween.MoveTo(f_disconnect, iTween.Hash("position", new Vector3(f_connect.transform.position.x,-0.5f,0f), "time",0.3, "easetype",iTween.EaseType.easeOutBounce));
	}

}
