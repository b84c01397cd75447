using UnityEngine;

public class UiBUttonSoundPlay : MonoBehaviour {

	UIPlaySound myaudio;
	// Use this for initialization
	void Start () {
	
		myaudio = GetComponent <UIPlaySound> ();
	}
	
	// Update is called once per frame
	void Update () {
		  // The same "sound" rule as Sound: 0 enables the NGUI click sound, 1 disables it.
		  if (PlayerPrefs.GetInt ("sound") == 0) { 
            myaudio.enabled = true;
        }
	  else if(PlayerPrefs.GetInt ("sound") == 1) { 
            myaudio.enabled = false;
        } 
	}
}
