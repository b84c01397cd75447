/*
 * Handles the level-complete buttons and the progress save behind them. Most handlers act only
 * once the dialog's invite button has a local y of at least 1335, or 1243 for leaderboard and
 * video. They also act only when the level is neither 1 nor a multiple of 5, or when "PoppyHome"
 * plus the level is already saved as 1. Home, Replay and Shop set issendDiagBack and a mode that
 * LvlCompleteDialogue reads to slide out and choose a scene, while Next loads the level page
 * itself. Every navigating handler calls checkAutoSave, which saves stars first and then advances
 * currentLevel and the highest unlocked level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LvlComplete_ButtonClick : MonoBehaviour
{
    /// <summary>
    /// These statics outlive scene loads, so Start resets mode and issendDiagBack each time the
    /// scene opens; highestLevel is not reset and keeps its last value.
    /// </summary>
    public static bool issendDiagBack;
    public static int mode;
    public static int highestLevel;
    Play myplay;
    // Use this for initialization
    void Start()
    {
        mode = 0;
        issendDiagBack = false;
        myplay = GameObject.Find("GamePage").GetComponent<Play>();
    }

    /// <summary>
    /// Unlike the navigation buttons, this uses the lower 1243 threshold, ignores issendDiagBack
    /// and saves nothing.
    /// </summary>
    public void LeaderBoard_Click()
    {
        if (GameObject.Find("LevelCompleteDialogue").
            GetComponent<LvlCompleteDialogue>().invite.transform.localPosition.y >= 1243f)
        {
            // On level 1 and on multiples of 5 the button stays inert until the PoppyHome key for
            // that level is 1; level 15, for example, needs "PoppyHome15".
            if (LoadLevel.currentLevel % 5 != 0 && LoadLevel.currentLevel != 1)
            {
                _GoogleService.ShowLeaderBoard("YOUR_LEADERBOARD_ID");
            } else if(PlayerPrefs.GetInt("PoppyHome" + LoadLevel.currentLevel) == 1)
            {
                _GoogleService.ShowLeaderBoard("YOUR_LEADERBOARD_ID");
            }
        }
    }
    /// <summary>
    /// The !issendDiagBack check lets only the first of Home, Replay or Shop take effect, so
    /// checkAutoSave runs once for the slide-out.
    /// </summary>
    public void Home_Click()
    {
        if (GameObject.Find("LevelCompleteDialogue").
            GetComponent<LvlCompleteDialogue>().invite.transform.localPosition.y >= 1335f && !issendDiagBack)
        {
            if (LoadLevel.currentLevel % 5 != 0 && LoadLevel.currentLevel != 1)
            {
                issendDiagBack = true;
                mode = 2;
                checkAutoSave();
            } else if (PlayerPrefs.GetInt("PoppyHome" + LoadLevel.currentLevel) == 1)
            {
                issendDiagBack = true;
                mode = 2;
                checkAutoSave();
            }
        }
    }

    /// <summary>
    /// Mode 3 makes LvlCompleteDialogue decrement currentLevel, which undoes the increment made by
    /// checkAutoSave here.
    /// </summary>
    public void Replay_Click()
    {
        if (GameObject.Find("LevelCompleteDialogue").
            GetComponent<LvlCompleteDialogue>().invite.transform.localPosition.y >= 1335f && !issendDiagBack)
        {
            if (LoadLevel.currentLevel % 5 != 0 && LoadLevel.currentLevel != 1)
            {
                issendDiagBack = true;
                mode = 3;
                checkAutoSave();
            } else if (PlayerPrefs.GetInt("PoppyHome" + LoadLevel.currentLevel) == 1)
            {
                issendDiagBack = true;
                mode = 3;
                checkAutoSave();
            }
        }
    }

    /// <summary>
    /// Next does not check or set issendDiagBack. It saves progress and loads the level page for
    /// ModeScreen.Mode 1 or 3 directly, and any other mode does nothing.
    /// </summary>
    public void Next_Click()
    {
        if (GameObject.Find("LevelCompleteDialogue").
            GetComponent<LvlCompleteDialogue>().invite.transform.localPosition.y >= 1335f)
        {
            if (ModeScreen.Mode == 1)
            {
                if (LoadLevel.currentLevel % 5 != 0 && LoadLevel.currentLevel != 1)
                {
                    mode = 4;
                    checkAutoSave();
                    SceneManager.LoadScene("LevelPage");
                } else if (PlayerPrefs.GetInt("PoppyHome" + LoadLevel.currentLevel) == 1)
                {
                    mode = 4;
                    checkAutoSave();
                    SceneManager.LoadScene("LevelPage");
                }
            } else if (ModeScreen.Mode == 3)
            {
                if (LoadLevel.currentLevel % 5 != 0 && LoadLevel.currentLevel != 1)
                {
                    mode = 4;
                    checkAutoSave();
                    SceneManager.LoadScene("LevelPage_HoliDay");
                } else if (PlayerPrefs.GetInt("PoppyHome" + LoadLevel.currentLevel) == 1)
                {
                    mode = 4;
                    checkAutoSave();
                    SceneManager.LoadScene("LevelPage_HoliDay");
                }
            }
        }
    }
    /// <summary>
    /// "shop" is set to 2 before the slide-out, and mode 5 then makes LvlCompleteDialogue load
    /// ShopPage.
    /// </summary>
    public void Shop_Click()
{
		if (GameObject.Find("LevelCompleteDialogue").
			GetComponent<LvlCompleteDialogue>().invite.transform.localPosition.y >= 1335f && !issendDiagBack)
		{
            if (LoadLevel.currentLevel % 5 != 0 && LoadLevel.currentLevel != 1)
            {
                PlayerPrefs.SetInt("shop", 2);
                issendDiagBack = true;
                mode = 5;
                checkAutoSave();
            }
            else if (PlayerPrefs.GetInt("PoppyHome" + LoadLevel.currentLevel) == 1)
            {
                PlayerPrefs.SetInt("shop", 2);
                issendDiagBack = true;
                mode = 5;
                checkAutoSave();
            }
        }
    }
	/// <summary>
	/// This only raises ShopPageBuy_ButtonClick.isUnityVideoAd; it neither saves nor sets a mode,
	/// so the dialog stays in place.
	/// </summary>
	public void WatchVideo_Click()
    {
        if (GameObject.Find("LevelCompleteDialogue").
            GetComponent<LvlCompleteDialogue>().invite.transform.localPosition.y >= 1243f)
        {
            if (LoadLevel.currentLevel % 5 != 0 && LoadLevel.currentLevel != 1)
            {
                ShopPageBuy_ButtonClick.isUnityVideoAd = true;
            }
            else if (PlayerPrefs.GetInt("PoppyHome" + LoadLevel.currentLevel) == 1)
            {
                ShopPageBuy_ButtonClick.isUnityVideoAd = true;
            }
            
        }
    }
    /// <summary>
    /// Stars are stored under currentLevel - 1 because this runs before checkAutoSave advances the
    /// level; finishing level 5 writes "MyStar4". Stars are written only if they beat the saved
    /// count.
    /// </summary>
    void starSave()
    {
        // A ModeScreen.Mode other than 1 or 3, or a starValue outside 1 to 3, writes nothing.
        if (ModeScreen.Mode == 1)
        {
            if (myplay.starValue == 1 && PlayerPrefs.GetInt("MyStar" + (LoadLevel.currentLevel - 1)) < 1)
            {
                PlayerPrefs.SetInt("MyStar" + (LoadLevel.currentLevel - 1),
                    myplay.starValue);
            } else if (myplay.starValue == 2)
            {
                if (PlayerPrefs.GetInt("MyStar" + (LoadLevel.currentLevel - 1)) < 2)
                {
                    PlayerPrefs.SetInt("MyStar" + (LoadLevel.currentLevel - 1),
                        myplay.starValue);
                }
            } else if (myplay.starValue == 3)
            {
                if (PlayerPrefs.GetInt("MyStar" + (LoadLevel.currentLevel - 1)) < 3)
                {
                    PlayerPrefs.SetInt("MyStar" + (LoadLevel.currentLevel - 1),
                        myplay.starValue);
                }
            }
        } else if (ModeScreen.Mode == 3)
        {
            if (myplay.starValue == 1 && PlayerPrefs.GetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1)) < 1)
            {
                PlayerPrefs.SetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1),
                    myplay.starValue);
            } else if (myplay.starValue == 2)
            {
                if (PlayerPrefs.GetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1)) < 2)
                {
                    PlayerPrefs.SetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1),
                        myplay.starValue);
                }
            } else if (myplay.starValue == 3)
            {
                if (PlayerPrefs.GetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1)) < 3)
                {
                    PlayerPrefs.SetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1),
                        myplay.starValue);
                }
            }
        }
    }

    /// <summary>
    /// Writes the static highestLevel under "MyLevel" for mode 1 or "MyLevel_HoliDay" for mode 3,
    /// so highestLevel must be set before the call; other modes write nothing.
    /// </summary>
    public void save_State()
    {
        if (ModeScreen.Mode == 1)
        {
            PlayerPrefs.SetInt("MyLevel", highestLevel);
        } else if (ModeScreen.Mode == 3)
        {
            PlayerPrefs.SetInt("MyLevel_HoliDay", highestLevel);
        }
    }

    /// <summary>
    /// starSave must run before the increment, since it keys stars by currentLevel - 1. In mode 1
    /// with currentLevel 5 and "MyLevel" 5, it writes "MyStar4", moves currentLevel to 6, and
    /// because 6 &gt; 5 it saves "MyLevel" as 6. If "MyLevel" were 8, nothing more would be saved.
    /// </summary>
    public void checkAutoSave()
    {
        starSave();
        LoadLevel.currentLevel++;
        if (ModeScreen.Mode == 1)
        {
            highestLevel = PlayerPrefs.GetInt("MyLevel");
        } else if (ModeScreen.Mode == 3)
        {
            highestLevel = PlayerPrefs.GetInt("MyLevel_HoliDay");
        }
        // An unset key reads as 0, so a fresh save is treated as level 1 unlocked.
        if (highestLevel == 0)
        {
            highestLevel = 1;
        }
        // The highest level rises by exactly one per call, even when currentLevel is further
        // ahead.
        if (LoadLevel.currentLevel > highestLevel)
        {
            highestLevel++;
            save_State();
        }
    }
}
