/*
 * Mirrors the saved "home" count each frame: the child label shows the number, and the child
 * sprite turns coloured with its collider enabled while the count is above zero, or black with the
 * collider disabled at zero or below.
 */
using UnityEngine;

public class LevelPagePoppyHome : MonoBehaviour
{
    UILabel uilab;
    UISprite uispr;

    BoxCollider bx;
    // Start is called before the first frame update
    void Start()
    {
        // Child 1 must hold the UILabel and child 0 both the UISprite and the BoxCollider, because
        // Update uses all three with no null checks.
        uilab = transform.GetChild(1).GetComponent<UILabel>();
        uispr = transform.GetChild(0).GetComponent<UISprite>();
        bx = transform.GetChild(0).GetComponent<BoxCollider>();
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("home") > 0)
        {
            uispr.spriteName = "lvlcomphomecolor";
            bx.enabled = true;
        }
        else
        {
            uispr.spriteName = "lvlcomphomeblack";
            bx.enabled = false;
        }

        uilab.text = PlayerPrefs.GetInt("home").ToString();
    }
}
