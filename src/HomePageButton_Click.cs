/*
 * Home screen button handlers that ignore every click until 2.2 seconds after Start. Once
 * unlocked, they either load another scene, set static flags that other scripts read, or pass the
 * more-apps request to the CID_PID_DefaultData component on the main camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HomePageButton_Click : MonoBehaviour {

    public CID_PID_DefaultData obj;

    public static bool _isallowDiag;

    public static bool isPlayClicked;

    bool isUnlocked;

    // Use this for initialization
    void Start () {
        obj = Camera.main.GetComponent<CID_PID_DefaultData>();
        // isUnlocked stays false until this coroutine finishes, so every handler below does
        // nothing during the first 2.2 seconds.
        StartCoroutine(UnlockButtonsAfter(2.2f));
	}

    public void Play_Click()
    {
        if (isUnlocked)
        {
            isPlayClicked = true;
        }
    }

    public void About_Click()
    {
        if (isUnlocked)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("AboutPage");
        }
    }

    public void Exit_Click()
    {
        // The static _isallowDiag guard lets the exit overlay open only once, until _isallowDiag
        // is set back to false.
        if (isUnlocked && _isallowDiag==false)
        {
            _isallowDiag = true;
            GameObject.Find("BlackImage").GetComponent<UISprite>().enabled = true;
        }
    }

    public void Shop_Click()
    {
        if (isUnlocked)
        {
            PlayerPrefs.SetInt("shop",1);
            UnityEngine.SceneManagement.SceneManager.LoadScene("ShopPage");
        }
    }

    public void MoreApps_Click()
    {
        if (isUnlocked)
        {
            obj.moreApps_Click();
        }
    }

    IEnumerator UnlockButtonsAfter(float mytime)
    {
        yield return new WaitForSeconds(mytime);
        isUnlocked = true;
    }
}
