/*
 * Once the dialogue's play button sits above local y 1370, each pause-menu button sets
 * issendDiagBack and a mode that PausedDialogue reads after sliding out: 1 loads HomePage, 2
 * reloads GamePlay, and 3 resumes. Clicks before then are ignored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PausedDiagButton_Click : MonoBehaviour
{
	public static bool issendDiagBack;

	public static int mode;

	public void Home_Click()
	{
		if (GameObject.Find("PausedDialogue").GetComponent<PausedDialogue>().play.transform.localPosition.y > 1370f)
		{
			PausedDiagButton_Click.issendDiagBack = true;
			PausedDiagButton_Click.mode = 1;
		}
	}

	public void Replay_Click()
	{
		if (GameObject.Find("PausedDialogue").GetComponent<PausedDialogue>().play.transform.localPosition.y > 1370f)
		{
			PausedDiagButton_Click.issendDiagBack = true;
			PausedDiagButton_Click.mode = 2;
		}
	}

	public void Play_Click()
	{
		if (GameObject.Find("PausedDialogue").GetComponent<PausedDialogue>().play.transform.localPosition.y > 1370f)
		{
			PausedDiagButton_Click.issendDiagBack = true;
			PausedDiagButton_Click.mode = 3;
		}
	}
}
