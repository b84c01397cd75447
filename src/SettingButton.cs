/*
 * Toggles a settings panel: each click tweens the bar and its music, sound and reset objects
 * either into view or back up towards the top, and isHidden records which way the next click goes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SettingButton : MonoBehaviour {

    public GameObject music;
    public GameObject sound;
    public GameObject reset;
    public GameObject settingBar;

    /// <summary>
    /// Set true in Start, so the first click shows the panel.
    /// </summary>
    private bool isHidden;

    

    // Use this for initialization
    void Start () {
        isHidden = true;
    }
	
	// Update is called once per frame
	void Update () {

    }
    public void onClick()
    {
        print("Setting Button Clicked");

        if (isHidden)
        {
            // Showing is a 0.8 second linear slide, with the buttons stacked downward at 0.70,
            // 0.50 and 0.30.
            iTween.MoveTo(settingBar, iTween.Hash("position", new Vector3(0.50f, 0.68f), "time", 0.8, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(music, iTween.Hash("position", new Vector3(0.50f, 0.70f), "time", 0.8, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(sound, iTween.Hash("position", new Vector3(0.50f, 0.50f), "time", 0.8, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(reset, iTween.Hash("Position", new Vector3(0.50f, 0.30f), "time", 0.8, "easetype", iTween.EaseType.linear));
            // Flipped as soon as the tweens start, not when they finish.
            isHidden = false;
        }
        else
        {
            // Hiding takes 1 second with easeInBack; the bar goes to 1.40 and all three buttons
            // gather at 0.9.
            iTween.MoveTo(settingBar, iTween.Hash("position", new Vector3(0.50f, 1.40f), "time", 1, "easetype", iTween.EaseType.easeInBack));
            iTween.MoveTo(music, iTween.Hash("position", new Vector3(0.50f, 0.9f), "time", 1, "easetype", iTween.EaseType.easeInBack));
            iTween.MoveTo(sound, iTween.Hash("position", new Vector3(0.50f, 0.9f), "time", 1, "easetype", iTween.EaseType.easeInBack));
            iTween.MoveTo(reset, iTween.Hash("position", new Vector3(0.50f, 0.9f), "time", 1, "easetype", iTween.EaseType.easeInBack));
            isHidden = true;
        }
        
    }

    

}
