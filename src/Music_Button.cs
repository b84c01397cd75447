/*
 * Flips the saved "music" value between 0 and 1 on each click, and each frame shows "musicb" for 0
 * or "musicoffb" for 1; Music reads the same key to mute.
 */
using UnityEngine;

public class Music_Button : MonoBehaviour
{
    public static int musicstate;
    UISprite uispr;
    void Start()
    {
        uispr = GetComponent<UISprite>();
    }

    /// <summary>
    /// The state is read fresh on each click, so an unset key counts as 0 and the first click saves
    /// 1. Any value other than 0 or 1 is left unchanged.
    /// </summary>
    public void music_ButtonClick()
    {
        musicstate = getmusic_State();
        if (musicstate == 0)
        {
            musicstate = 1;
            savemusic_State();
        }
        else if (musicstate == 1)
        {
            musicstate = 0;
            savemusic_State();
        }
    }

    void Update()
    {
        musicstate = getmusic_State();
        if (musicstate == 0)
        {
            uispr.spriteName = "musicb";
        }
        else if (musicstate == 1)
        {
            uispr.spriteName = "musicoffb";
        }
    }

    public static void savemusic_State()
    {
        PlayerPrefs.SetInt("music", musicstate);
    }

    public static int getmusic_State()
    {
        return PlayerPrefs.GetInt("music");
    }

}
