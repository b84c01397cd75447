/*
 * Shows a dialog once the static isFriendPassed flag is raised. Update enables the Black sprite,
 * loads the player's picture and the picture for friendid, slides diag into view and spawns a
 * particle a second later. sendNotification shares a post aimed at friendid through MyFB, and
 * NoButtonClick slides the dialog away and clears the flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FriendNotification : MonoBehaviour
{
	public GameObject diag;
	bool hasShown;



	public GameObject myparticle;
	public UITexture mypic;
	public UITexture fpic;
	public static bool isFriendPassed;
	public static string friendid;

	void Awake()
	{
	}
	public void Update()
	{
		// hasShown is set only here, so this component shows the dialog at most once, even if the
		// flag is raised again.
		if (isFriendPassed && !hasShown) {
			GameObject.Find ("Black").GetComponent<UISprite> ().enabled = true;
			StartCoroutine (MyFB.instance.FBGetPicture (MyFB.instance.id, mypic));
			StartCoroutine (MyFB.instance.FBGetPicture (friendid, fpic));
			hasShown = true;
			iTween.MoveTo (diag, iTween.Hash ("position", new Vector3 (-0.1f, -0.1f, 0), "time", 0.8, "easetype", iTween.EaseType.easeInOutBack));
			StartCoroutine (SpawnParticleAfterDelay ());


		}

	}
	IEnumerator SpawnParticleAfterDelay()
	{
		yield return new WaitForSeconds (1f);
		Instantiate (myparticle);
	}

	public void sendNotification()
	{
		MyFB.instance.FBShare ("https://play.google.com/store/apps/details?id=com.example.popparadise", 
			"http://images.studio.example/PopParadise.png", 
			"Pop Paradise", "Come And beat with me", 
			"I had Smashed ur Record! Dare u to take over me", friendid);
	}

	public void NoButtonClick()
	{
		iTween.MoveTo (diag, iTween.Hash ("position", new Vector3 (-2f, -2f, 0), "time", 0.8, "easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find ("Black").GetComponent<UISprite> ().enabled = false;
		isFriendPassed=false;
	}
}
