/*
 * Runs the level-failed dialog. Update waits for Play.isLevelFailed, then once slides the dialog
 * and its four buttons in. Once LvlFailed_ButtonClick.issendDiagBack is set, it slides them out
 * once and loads a scene chosen by LvlFailed_ButtonClick.mode. The score and coin labels refresh
 * every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LvlFailedDiaglogue : MonoBehaviour
{
    public GameObject diag, home, level, replay, shop;
    bool isDroppedIn;
    bool isSentBack;
    UILabel Myscore;
    UILabel MyCoin;
    Play play;
    /// <summary>
    /// Play is looked up in Awake, so it is ready before the first Update reads play.score.
    /// </summary>
    void Awake()
    {
        play = GameObject.Find("GamePage").GetComponent<Play>();
    }
    void Start()
    {
        isDroppedIn = false;
        isSentBack = false;
        // Children 1 and 2 of diag must hold the score and coin labels.
        Myscore = diag.transform.GetChild(1).GetComponent<UILabel>();
        MyCoin = diag.transform.GetChild(2).GetComponent<UILabel>();
    }

    public void Update()
    {
        Myscore.text = "Score : " + play.score.ToString();
        MyCoin.text = "Coins : " + PlayerPrefs.GetInt("coin");
        if (Play.isLevelFailed)
        {
            if (!isDroppedIn)
            {
                isDroppedIn = true;
                StartCoroutine(Butt_Anims(0.5f));
                play.mysoundObject.GetComponent<AudioSource>().clip = play.mysoundManager.myclip[15];
                play.mysoundObject.GetComponent<AudioSource>().Play();
            }
            if (LvlFailed_ButtonClick.issendDiagBack)
            {
                if (!isSentBack)
                {
                    isSentBack = true;
                    StartCoroutine(Butt_Anims_Back());
                    play.mysoundObject.GetComponent<AudioSource>().clip = play.mysoundManager.myclip[15];
                    play.mysoundObject.GetComponent<AudioSource>().Play();
                }
            }
        }
    }

    /// <summary>
    /// Called with a 0.5 second delay, the dialog starts at 0.5 s toward y 0.05, then home, level,
    /// shop and replay start 0.3 s apart. Replay starts at 1.7 s, and the interstitial follows at
    /// once when "noads" is 0.
    /// </summary>
    private IEnumerator Butt_Anims(float myTime)
    {
        yield return new WaitForSeconds(myTime);
        iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x, 0.05f, 0f), "time", 0.5f, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(home, iTween.Hash("position", new Vector3(home.transform.position.x, -0.15f, 0f), "time", 0.4, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(level, iTween.Hash("position", new Vector3(level.transform.position.x, -0.23f, 0f), "time", 0.4, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(shop, iTween.Hash("position", new Vector3(shop.transform.position.x, -0.23f, 0f), "time", 0.4, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(replay, iTween.Hash("position", new Vector3(replay.transform.position.x, -0.15f, 0f), "time", 0.4, "easetype", iTween.EaseType.easeOutBounce));

        if (PlayerPrefs.GetInt("noads") == 0)
        {
            AdMobManager._AdMobInstance.showInterstitial();
        }
    }

    /// <summary>
    /// All five pieces rise to y 2 together before the half-second wait.
    /// </summary>
    private IEnumerator Butt_Anims_Back()
    {
        iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x, 2f, 0f), "time", 0.5, "easetype", iTween.EaseType.easeInBack));
        iTween.MoveTo(home, iTween.Hash("position", new Vector3(home.transform.position.x, 2f, 0f), "time", 0.5, "easetype", iTween.EaseType.easeInBack));
        iTween.MoveTo(level, iTween.Hash("position", new Vector3(level.transform.position.x, 2f, 0f), "time", 0.5, "easetype", iTween.EaseType.easeInBack));
        iTween.MoveTo(replay, iTween.Hash("position", new Vector3(replay.transform.position.x, 2f, 0f), "time", 0.5, "easetype", iTween.EaseType.easeInBack));
        iTween.MoveTo(shop, iTween.Hash("position", new Vector3(shop.transform.position.x, 2f, 0f), "time", 0.5, "easetype", iTween.EaseType.easeInBack));
        yield return new WaitForSeconds(0.5f);
        // Mode 1 loads HomePage and mode 2 loads the level page for ModeScreen.Mode 1 or 3. Mode 3
        // reloads GamePlay at the same level and mode 4 loads ShopPage; mode 0 does nothing.
        if (LvlFailed_ButtonClick.mode == 1)
        {
            SceneManager.LoadScene("HomePage");
        }
        else if (LvlFailed_ButtonClick.mode == 2)
        {
            if (ModeScreen.Mode == 1)
            {
                SceneManager.LoadScene("LevelPage");
            }
            else if (ModeScreen.Mode == 3)
            {
                SceneManager.LoadScene("LevelPage_HoliDay");
            }
        }
        else if (LvlFailed_ButtonClick.mode == 3)
        {
            LoadLevel.currentLevel = LoadLevel.currentLevel;
            SceneManager.LoadScene("GamePlay");
            // SceneManager.LoadScene finishes on the next frame, so these lines still run.
            // Play.isLevelFailed is static and would survive the reload, so clearing it stops the
            // new scene from dropping the dialog straight in.
            isDroppedIn = false;
            isSentBack = false;
            Play.isLevelFailed = false;
        } else if (LvlFailed_ButtonClick.mode == 4)
        {
            SceneManager.LoadScene("ShopPage");
        }
    }
}
