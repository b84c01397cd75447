/*
 * Handles the failed-dialog buttons. Each acts once the replay button's local y is at least 1400.
 * It then sets issendDiagBack and a mode (1 home, 2 level page, 3 replay, 4 shop) that
 * LvlFailedDiaglogue reads after its half-second slide-out, so the last mode set by then decides
 * the scene.
 */
using UnityEngine;

public class LvlFailed_ButtonClick : MonoBehaviour
{
    public static bool issendDiagBack;
    public static int mode;

    /// <summary>
    /// Both statics outlive scene loads, so they are reset each time the scene starts.
    /// </summary>
    void Start()
    {
        issendDiagBack = false;
        mode = 0;
    }

    public void Home_Click()
    {
        if (GameObject.Find("LevelFailedDialogue").
            GetComponent<LvlFailedDiaglogue>().replay.transform.localPosition.y >= 1400f)
        {
            issendDiagBack = true;
            mode = 1;
        }
    }

    public void Level_Click()
    {
        if (GameObject.Find("LevelFailedDialogue").
            GetComponent<LvlFailedDiaglogue>().replay.transform.localPosition.y >= 1400f)
        {
            issendDiagBack = true;
            mode = 2;
        }
    }

    public void Replay_Click()
    {
        if (GameObject.Find("LevelFailedDialogue").
            GetComponent<LvlFailedDiaglogue>().replay.transform.localPosition.y >= 1400f)
        {
            issendDiagBack = true;
            mode = 3;
        }
    }

    public void Shop_Click()
    {
        if (GameObject.Find("LevelFailedDialogue").
            GetComponent<LvlFailedDiaglogue>().replay.transform.localPosition.y >= 1400f)
        {
            issendDiagBack = true;
            mode = 4;

        }
    }
}
