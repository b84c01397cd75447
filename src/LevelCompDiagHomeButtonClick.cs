/*
 * Handles the level-complete and level-failed dialog buttons around a home counter stored in
 * PlayerPrefs under "home". Each handler acts in the same three cases: a completed level that is
 * neither 1 nor a multiple of 5, a completed level whose PoppyHome flag is 1, or a failed level.
 * Home spends one home and loads MiniGame, and Video and Share set issharepoppytime, with Video
 * also flagging a Unity video ad. Coin buys one home for 25 coins, or slides in a notice when
 * coins are short.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Facebook.Unity;

public class LevelCompDiagHomeButtonClick : MonoBehaviour {

	public static bool issharepoppytime;

	LvlComplete_ButtonClick lvlcompdia;

    public GameObject diag;

    bool isNoticeShowing;

    // Use this for initialization
    void Start ()
    {
		// Cleared on each Start; Video_Click and Share_Click set it to true.
		issharepoppytime = false;
		// Needs an object named LvlCompHomeDiaglogue carrying LvlComplete_ButtonClick in the
		// scene, whose checkAutoSave runs after a home is spent.
		lvlcompdia = GameObject.Find ("LvlCompHomeDiaglogue").GetComponent<LvlComplete_ButtonClick>();
    }

	public void Home_Click()
	{
        // For example, completed level 7 qualifies here because 7 % 5 = 2, while level 1 or 10
        // falls through to the per-level key such as "PoppyHome10".
        if(LoadLevel.currentLevel%5 != 0 && LoadLevel.currentLevel != 1 && Play.isLevelComplete){

				// With zero homes the click does nothing.
				if (PlayerPrefs.GetInt ("home") > 0) {
					int home = PlayerPrefs.GetInt ("home");
					home = home - 1;
					PlayerPrefs.SetInt ("home", home);
					SceneManager.LoadScene ("MiniGame");
				
					lvlcompdia.checkAutoSave ();
				}
			
		}
		else if(PlayerPrefs.GetInt("PoppyHome"+LoadLevel.currentLevel)==1 && Play.isLevelComplete){
				if (PlayerPrefs.GetInt ("home") > 0) {
					int home = PlayerPrefs.GetInt ("home");
					home = home - 1;
					PlayerPrefs.SetInt ("home", home);
					SceneManager.LoadScene ("MiniGame");

				lvlcompdia.checkAutoSave ();
			}
		}
		else if (Play.isLevelFailed) {

			// The failed-level branch spends a home the same way but does not call checkAutoSave.
			if (PlayerPrefs.GetInt ("home") > 0) {
				int home = PlayerPrefs.GetInt ("home");
				home = home - 1;
				PlayerPrefs.SetInt ("home", home);
				SceneManager.LoadScene ("MiniGame");
			}

		}
	}

	public void Video_Click()
	{
		
		if(LoadLevel.currentLevel%5 != 0 && LoadLevel.currentLevel != 1 && Play.isLevelComplete){
			
			// Only sets static flags; this class never reads isUnityVideoAd.
			ShopPageBuy_ButtonClick.isUnityVideoAd = true;
			issharepoppytime = true;
		}
		else if(PlayerPrefs.GetInt("PoppyHome"+LoadLevel.currentLevel)==1 && Play.isLevelComplete){

				ShopPageBuy_ButtonClick.isUnityVideoAd = true;
				issharepoppytime = true;
		}
		else if (Play.isLevelFailed) {
				 
				ShopPageBuy_ButtonClick.isUnityVideoAd = true;
				issharepoppytime = true;
			
		}

	}

	public void Share_Click()
	{
		if(LoadLevel.currentLevel%5 != 0 && LoadLevel.currentLevel != 1 && Play.isLevelComplete){
			
			issharepoppytime = true;
			MyFB.instance.FBShare ("https://play.google.com/store/apps/details?id=com.example.popparadise","http://images.studio.example/images/PopParadise.png","Pop Paradise","Come And play with me","lets rock n roll");
		}
		else if(PlayerPrefs.GetInt("PoppyHome"+LoadLevel.currentLevel)==1  && Play.isLevelComplete){

			issharepoppytime = true;
				MyFB.instance.FBShare ("https://play.google.com/store/apps/details?id=com.example.popparadise","http://images.studio.example/images/PopParadise.png","Pop Paradise","Come And play with me","lets rock n roll");
		}
		else if (Play.isLevelFailed) {
			
				issharepoppytime = true;
				MyFB.instance.FBShare ("https://play.google.com/store/apps/details?id=com.example.popparadise","http://images.studio.example/images/PopParadise.png","Pop Paradise","Come And play with me","lets rock n roll");
			
		}
	}

	public void Coin_Click()
	{
        if (LoadLevel.currentLevel % 5 != 0 && LoadLevel.currentLevel != 1 && Play.isLevelComplete)
        {

            int coin = PlayerPrefs.GetInt("coin");
            // For example, with 30 coins a click leaves 5 coins and adds one home; with 20 coins
            // nothing is spent and the notice slides in.
            if (coin >= 25)
            {
                PlayerPrefs.SetInt("coin", coin - 25);
                PlayerPrefs.SetInt("home", PlayerPrefs.GetInt("home") + 1);
            }
            else
            {
                // isNoticeShowing blocks repeat notices until HideNotice clears it, so rapid
                // clicks start only one tween and one coroutine.
                if (isNoticeShowing == false)
                {
                    isNoticeShowing = true;
                    iTween.MoveTo(diag, iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
                    StartCoroutine(HideNotice());
                }


            }
        }
        else if (PlayerPrefs.GetInt("PoppyHome" + LoadLevel.currentLevel) == 1 && Play.isLevelComplete)
        {

            int coin = PlayerPrefs.GetInt("coin");

            if (coin >= 25)
            {
                PlayerPrefs.SetInt("coin", coin - 25);
                PlayerPrefs.SetInt("home", PlayerPrefs.GetInt("home") + 1);
            }
            else
            {
                if (isNoticeShowing == false)
                {
                    isNoticeShowing = true;
                    iTween.MoveTo(diag, iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
                    StartCoroutine(HideNotice());
                }


            }
        }
        else if (Play.isLevelFailed)
        {

            int coin = PlayerPrefs.GetInt("coin");
            if (coin >= 25)
            {
                PlayerPrefs.SetInt("coin", coin - 25);
                PlayerPrefs.SetInt("home", PlayerPrefs.GetInt("home") + 1);
            }
            else
            {
                if (isNoticeShowing == false)
                {
                    isNoticeShowing = true;
                    iTween.MoveTo(diag, iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
                    StartCoroutine(HideNotice());
                }


            }
        }
    }
    /// <summary>
    /// Holds the notice at the origin for 1 second, slides it up to y 2 over 0.3 seconds, and only
    /// then allows another notice.
    /// </summary>
    IEnumerator HideNotice()
    {
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(diag, iTween.Hash("position", new Vector3(0f, 2f, 0f), "time", 0.3f, "easetype", iTween.EaseType.easeInBack));
        yield return new WaitForSeconds(0.3f);
        isNoticeShowing = false;
    }
}
