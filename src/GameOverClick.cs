/*
 * Button handlers for the game-over dialog, each acting only when the invite button's local y is
 * 1335 or higher; Home, Replay and Shop set static flags that GameOverDialogue polls to slide the
 * dialog out and load a scene.
 */
using UnityEngine;

public class GameOverClick : MonoBehaviour
{
    /// <summary>
    /// Static so GameOverDialogue can read it, and reset in Start so a value from an earlier scene
    /// does not send the dialog back straight away.
    /// </summary>
    public static bool issendDiagBack;

    public static int mode;

    private Play myplay;

    // Use this for initialization
    void Start()
    {
        mode = 0;
        issendDiagBack = false;
        myplay = GameObject.Find("GamePage").GetComponent<Play>();
    }

    public void LeaderBoard_Click()
    {
        if (GameObject.Find("GameOver").GetComponent<GameOverDialogue>().invite.transform.localPosition.y >= 1335)
        {
            _GoogleService.ShowLeaderBoard("YOUR_LEADERBOARD_ID");
        }
    }

    public void Home_Click()
    {
        if (GameObject.Find("GameOver").GetComponent<GameOverDialogue>().invite.transform.localPosition.y >= 1335)
        {
            issendDiagBack = true;
            // Mode 2 loads HomePage, 3 loads GamePlay and 4 loads ShopPage once GameOverDialogue
            // finishes the slide-out.
            mode = 2;
        }
    }

    public void Replay_Click()
    {
        if (GameObject.Find("GameOver").GetComponent<GameOverDialogue>().invite.transform.localPosition.y >= 1335)
        {
            issendDiagBack = true;
            mode = 3;
        }
    }

    public void Shop_Click()
    {
        if (GameObject.Find("GameOver").GetComponent<GameOverDialogue>().invite.transform.localPosition.y >= 1335)
        {
            PlayerPrefs.SetInt("shop", 3);
            issendDiagBack = true;
            mode = 4;
        }
    }

    public void WatchVideo_Click()
    {
        if (GameObject.Find("GameOver").GetComponent<GameOverDialogue>().invite.transform.localPosition.y >= 1335)
        {
            print("Watch video in endless mode");
            ShopPageBuy_ButtonClick.isUnityVideoAd = true;
        }
    }
}
