/*
 * Runs an intro help screen. On start it plays the clip on the scene's "Sound" object, spawns a
 * particle, bounces a dialog into view and then drops a tap prompt below it. Once the prompt has
 * settled, releasing the mouse button replays the sound, shows a loading label, slides both
 * objects away and loads the GamePlay scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using System.Collections;

public class Help : MonoBehaviour {

	public GameObject diag;
	public GameObject tap;
	public GameObject Loading;

	GameObject soundObject; 
	public GameObject myparticle;
	// Use this for initialization
	void Start () {
	
		soundObject =  GameObject.Find("Sound");
		soundObject.GetComponent<AudioSource> ().Play ();

		StartCoroutine (Butt_Anims (1f));
	
	}
	
	// Update is called once per frame
	void Update () {


		if (Input.GetMouseButtonUp (0)) {
		
			// The exact y of -3.9 is where Butt_Anims leaves the prompt, so taps are ignored until
			// it has landed, and again once Butt_Anims_Back starts moving it down.
			if (tap.transform.position.y == -3.9f) {
			
		
soundObject.GetComponent<AudioSource> ().Play ();
			Loading.GetComponent<UILabel> ().enabled = true;
				StartCoroutine (Butt_Anims_Back ());
			}
		}
	
	}

	IEnumerator Butt_Anims(float myTime){

		Instantiate (myparticle
			
		);
		
		iTween.MoveTo (diag, iTween.Hash ("position", new Vector3 (-3.49f,-2.97f, 0),  "time",1 ,  "easetype",iTween.EaseType.easeOutBounce));
		// Start passes 1 second, the same as the dialog's tween time, so the prompt drops after
		// the dialog finishes.
		yield return new WaitForSeconds (myTime);


iTween.MoveTo (tap, iTween.Hash ("position", new Vector3 (tap.transform.position.x,-3.9f, 0),  "time",0.5 ,  "easetype",iTween.EaseType.easeOutBounce));


	}

	IEnumerator Butt_Anims_Back(){

		iTween.MoveTo (diag, iTween.Hash ("position", new Vector3 (-9.47f,-6.03f, 0),  "time",0.5 ,  "easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo (tap, iTween.Hash ("position", new Vector3 (tap.transform.position.x,-8f, 0),  "time",0.5 ,  "easetype",iTween.EaseType.easeInBack));


// The 0.6 s wait outlasts both 0.5 s tweens, so the scene changes only after both objects are off
// screen.
yield return new WaitForSeconds (0.6f);

		SceneManager.LoadScene ("GamePlay");


	}
		
}
