/*
 * Once HomePageButton_Click.isPlayClicked is set, disables every assigned home button each frame.
 * It also plays the Sound object's audio one time, waits 0.5 s, clears the flag and loads
 * ModeScreen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
public class mainPageCharacter : MonoBehaviour {

	Animator anim;


	GameObject blackImage;

	public BoxCollider[] buttons;

	bool isLoading;




	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		blackImage = GameObject.Find ("BlackImage");

	
	}
	
	// Update is called once per frame
	void Update () {

		if (HomePageButton_Click.isPlayClicked) {
			for (int i = 0; i < buttons.Length; i++) {
				if (buttons[i] != null)
					{buttons [i].enabled = false;}
			}
			// isLoading is never reset, so the load coroutine starts at most once per instance.
			if (!isLoading) {
				isLoading = true;
				StartCoroutine (load (0.5f));
			}
		}	
	}
	IEnumerator load(float loadTime) {
		
		GameObject.Find ("Sound").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (loadTime);

			HomePageButton_Click.isPlayClicked = false;

		SceneManager.LoadScene ("ModeScreen");
	}

}
