/*
 * Runs the level-complete dialog. Update polls Play.isLevelComplete to slide the dialog in and
 * LvlComplete_ButtonClick.issendDiagBack to slide it out, and each slide starts at most once. On
 * the way in it fetches up to three friend pictures for the current level, submits the score,
 * shows stars, may show an interstitial and may raise the PoppyHome alert. On the way out it waits
 * for the half-second slide, then loads a scene picked by LvlComplete_ButtonClick.mode. The score
 * and coin labels refresh every frame whatever the state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LvlCompleteDialogue : MonoBehaviour
{
    public GameObject diag, share, invite, shop, watchVideo;
    bool isDroppedIn;
    bool isSentBack;
    Play myplay;
    UILabel Myscore;
    UILabel MyCoin;
    public GameObject myparticle;
    public GameObject p1, p2, p3;
    UITexture pic1, pic2, pic3;

    void Start()
    {
        isDroppedIn = false;
        isSentBack = false;
        // GameObject.Find returns null when no "GamePage" exists, so the GetComponent call would
        // then throw; Update depends on myplay being set.
        myplay = GameObject.Find("GamePage").GetComponent<Play>();
        // Children 13 and 14 of diag must hold the score and coin labels, and Star_Show uses
        // children 10 to 12.
        Myscore = diag.transform.GetChild(13).GetComponent<UILabel>();
        MyCoin = diag.transform.GetChild(14).GetComponent<UILabel>();
        pic1 = p1.GetComponent<UITexture>();
        pic2 = p2.GetComponent<UITexture>();
        pic3 = p3.GetComponent<UITexture>();
    }

    /// <summary>
    /// Returns the user ids of all entries in MyFB.instance.FBFriendList whose level equals Level,
    /// in list order, as an empty list when none match. When Level also equals the saved "MyLevel",
    /// each match overwrites FriendNotification.friendid, so the last match is the one kept, and
    /// isFriendPassed is set.
    /// </summary>
    List<string> Getid(int Level)
    {
        List<string> ids = new List<string>();
        for (int i = 0; i < MyFB.instance.FBFriendList.Count; i++)
        {
            Debug.Log(MyFB.instance.FBFriendList[i].userid);
            Debug.Log(MyFB.instance.FBFriendList[i].level);
            if (MyFB.instance.FBFriendList[i].level == Level)
            {
                if (Level == PlayerPrefs.GetInt("MyLevel"))
                {
                    FriendNotification.friendid = MyFB.instance.FBFriendList[i].userid;
                    FriendNotification.isFriendPassed = true;
                }
                ids.Add(MyFB.instance.FBFriendList[i].userid);
            }
        }
        return ids;
    }

    public void Update()
    {
        // These labels refresh on every frame, even before the dialog drops in, so they track the
        // live score and the saved coin total.
        Myscore.text = "Score : " + myplay.score.ToString();
        MyCoin.text = "Coins : " + PlayerPrefs.GetInt("coin");
        if (Play.isLevelComplete)
        {
            // isDroppedIn and isSentBack make each slide start once, though Update checks every frame.
            if (!isDroppedIn)
            {
                isDroppedIn = true;

                if (MyFB.instance.isFBLoggedIn())
                {
                    Debug.Log("level " + LoadLevel.currentLevel);
                    List<string> friendIds = Getid(LoadLevel.currentLevel);
                    Debug.Log(friendIds.Count);
                    if (friendIds != null)
                    {
                        // Only the first three ids are used, one per picture slot; with four
                        // matches pic1 to pic3 are filled and the fourth is ignored.
                        if (friendIds.Count > 0)
                        {
                            StartCoroutine(MyFB.instance.FBGetPicture(friendIds[0], pic1));
                        }
                        if (friendIds.Count > 1)
                        {
                            StartCoroutine(MyFB.instance.FBGetPicture(friendIds[1], pic2));
                        }
                        if (friendIds.Count > 2)
                        {
                            StartCoroutine(MyFB.instance.FBGetPicture(friendIds[2], pic3));
                        }
                    }
                }
                StartCoroutine(Butt_Anims(0f));
                myplay.mysoundObject.GetComponent<AudioSource>().clip = myplay.mysoundManager.myclip[15];
                myplay.mysoundObject.GetComponent<AudioSource>().Play();
            }
            if (LvlComplete_ButtonClick.issendDiagBack)
            {
                if (!isSentBack)
                {
                    isSentBack = true;
                    StartCoroutine(Butt_Anims_Back());
                    myplay.mysoundObject.GetComponent<AudioSource>().clip = myplay.mysoundManager.myclip[15];
                    myplay.mysoundObject.GetComponent<AudioSource>().Play();
                }
            }
        }
    }

    /// <summary>
    /// With myTime 0 the score is submitted and the dialog starts sliding to y 0.15 at once. Share
    /// and invite then bounce in 0.3 seconds apart, and the stars and particle appear with invite.
    /// After two more seconds the interstitial runs only when "noads" is 0.
    /// </summary>
    private IEnumerator Butt_Anims(float myTime)
    {
        _GoogleService.SubmitScore(myplay.score, "YOUR_LEADERBOARD_ID");
        yield return new WaitForSeconds(myTime);
        iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x, 0.15f, 0f), "time", 0.5, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(share, iTween.Hash("position", new Vector3(share.transform.position.x, -0.25f, 0f), "time", 0.4, "easetype", iTween.EaseType.easeOutBounce));
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(invite, iTween.Hash("position", new Vector3(invite.transform.position.x, -0.25f, 0f), "time", 0.4, "easetype", iTween.EaseType.easeOutBounce));
        Star_Show();
        Instantiate(myparticle);
        yield return new WaitForSeconds(2f);
        if (PlayerPrefs.GetInt("noads") == 0)
        {
            AdMobManager._AdMobInstance.showInterstitial();
        }

        // Level 1 and every multiple of 5 raise Play.isPoppyHomeAlert until "PoppyHome" plus the
        // level number is saved as 1; level 10, for example, checks "PoppyHome10".
        if (LoadLevel.currentLevel % 5 == 0 || LoadLevel.currentLevel == 1)
        {
            if (PlayerPrefs.GetInt("PoppyHome" + LoadLevel.currentLevel) != 1)
            {
                Play.isPoppyHomeAlert = true;
            }
        }
    }

    /// <summary>
    /// All three pieces rise to y 3 together. After 0.5 seconds the mode picks the scene: 2 loads
    /// HomePage, 3 replays, 4 reloads GamePlay, 5 loads ShopPage, and modes 1 and 6 do nothing.
    /// </summary>
    private IEnumerator Butt_Anims_Back()
    {
        iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x, 3f, 0f), "time", 0.5, "easetype", iTween.EaseType.easeInBack));
        iTween.MoveTo(share, iTween.Hash("position", new Vector3(share.transform.position.x, 3f, 0f), "time", 0.5, "easetype", iTween.EaseType.easeInBack));
        iTween.MoveTo(invite, iTween.Hash("position", new Vector3(invite.transform.position.x, 3f, 0f), "time", 0.5, "easetype", iTween.EaseType.easeInBack));
        yield return new WaitForSeconds(0.5f);
        if (LvlComplete_ButtonClick.mode == 1)
        {
        }
        else if (LvlComplete_ButtonClick.mode == 2)
        {
            SceneManager.LoadScene("HomePage");
        }
        else if (LvlComplete_ButtonClick.mode == 3)
        {
            // checkAutoSave has already advanced currentLevel on the click, so stepping back
            // replays the same level; 4 became 5 there and returns to 4 here.
            LoadLevel.currentLevel--;
            SceneManager.LoadScene("GamePlay");
        }
        else if (LvlComplete_ButtonClick.mode == 4)
        {
            // No decrement here, so GamePlay opens at the level checkAutoSave advanced to.
            SceneManager.LoadScene("GamePlay");
        }
        else if (LvlComplete_ButtonClick.mode == 5)
        {
            SceneManager.LoadScene("ShopPage");
		} else if (LvlComplete_ButtonClick.mode == 6)
        {
           
        }
    }

    /// <summary>
    /// Turns on one, two or three of diag's children 10, 11 and 12 in order to match starValue. Any
    /// other value leaves them as they were.
    /// </summary>
    void Star_Show()
    {
        if (myplay.starValue == 1)
        {
            diag.transform.GetChild(10).gameObject.SetActive(true);
            diag.transform.GetChild(11).gameObject.SetActive(false);
            diag.transform.GetChild(12).gameObject.SetActive(false);
        }
        else if (myplay.starValue == 2)
        {
            diag.transform.GetChild(10).gameObject.SetActive(true);
            diag.transform.GetChild(11).gameObject.SetActive(true);
            diag.transform.GetChild(12).gameObject.SetActive(false);
        }
        else if (myplay.starValue == 3)
        {
            diag.transform.GetChild(10).gameObject.SetActive(true);
            diag.transform.GetChild(11).gameObject.SetActive(true);
            diag.transform.GetChild(12).gameObject.SetActive(true);
        }
    }
}
