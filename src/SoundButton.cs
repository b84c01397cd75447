/*
 * Keeps a sound on/off flag in PlayerPrefs under "sound": a click reads the stored value, flips it
 * between 0 and 1 and saves it, while Update rereads it each frame to pick the sprite.
 */
using UnityEngine;

public class SoundButton : MonoBehaviour {

    public static int soundState;
    private UISprite uispr;
	// Use this for initialization
	void Start () {
        uispr = GetComponent<UISprite>();
        
    }
    public void sound_ButtonClick()
    {
        // Read from PlayerPrefs, so an unset key counts as 0 and the first click stores 1.
        soundState = getsound_State();

        if (soundState == 0)
        {
            soundState = 1;
            savesound_State();
        }
        else if (soundState == 1)
        {
            soundState = 0;
            savesound_State();
        }
    }
	// Update is called once per frame
	void Update () {
        soundState = getsound_State();

        // 0 shows the on sprite, 1 the off sprite.
        if (soundState == 0)
        {
            uispr.spriteName = ("soundonb");
        }
        else if (soundState == 1)
        {
            uispr.spriteName = ("soundoffb");
        }
    }
    public static void savesound_State()
    {
        PlayerPrefs.SetInt("sound", soundState);
    }
    public static int getsound_State()
    {
        return PlayerPrefs.GetInt("sound");
    }
}
