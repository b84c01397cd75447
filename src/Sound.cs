using UnityEngine;

public class Sound : MonoBehaviour {

	AudioSource myaudio;
	// Use this for initialization
	void Start () {
	
		myaudio = GetComponent <AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
	       // A "sound" value of 0 unmutes and 1 mutes. Any other value leaves the current state
	       // alone.
	       if (PlayerPrefs.GetInt ("sound") == 0) { 
            myaudio.mute=false;
        }
	  else if(PlayerPrefs.GetInt ("sound") == 1) { 
            myaudio.mute = true;
        } 
	}
}
