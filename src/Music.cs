/*
 * Keeps a single music object alive across scenes, and each frame mutes its AudioSource when the
 * saved "music" value is 1 or unmutes it at 0. It also caps the frame rate at 30.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
    AudioSource myaudio;
    public static bool _created = false;
    // Use this for initialization
    void Start()
    {
        Application.targetFrameRate = 30;
    }

    void Awake()
    {
        // The first instance survives scene loads, and copies made by reloaded scenes destroy
        // themselves. Destroy takes effect at frame end, so the copy still runs GetComponent.
        if (!_created)
        {
            DontDestroyOnLoad(gameObject);
            _created = true;
        }
        else
        {
            Destroy(gameObject); 
        }
        myaudio = GetComponent<AudioSource>();
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("music") == 0)
        {
            myaudio.mute = false;
        }
        else if (PlayerPrefs.GetInt("music") == 1)
        {
            myaudio.mute = true;
        }
    }
}
