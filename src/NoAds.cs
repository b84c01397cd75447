using UnityEngine;

public class NoAds : MonoBehaviour
{
    UISprite uispr;

    // Use this for initialization
    void Start()
    {
        uispr = GetComponent<UISprite>();
    }

    // Update is called once per frame
    void Update()
    {
        // Hidden once "noads" is 1; any other value, including a missing key, shows it.
        if (PlayerPrefs.GetInt("noads") == 1)
        {
            uispr.enabled = false;
        }
        else
        {
            uispr.enabled = true;
        }
    }
}
