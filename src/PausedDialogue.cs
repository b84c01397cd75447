/*
 * Animates the pause dialogue: while paused_ButtonClick.ispaused is true, it drops the panel and
 * its three buttons in once. When PausedDiagButton_Click.issendDiagBack is set, it slides them all
 * up and then acts on PausedDiagButton_Click.mode. While not paused, every frame snaps all four
 * back to the local positions recorded in Start, so the next pause starts from the same layout.
 * The isDroppedIn and isSentBack flags make each animation start once per pause.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PausedDialogue : MonoBehaviour
{
	public GameObject diag;

	public GameObject home;

	public GameObject replay;

	public GameObject play;

	private bool isDroppedIn;

	private bool isSentBack;

	private Vector3 diagV;

	private Vector3 homeV;

	private Vector3 replayV;

	private Vector3 playV;

	private Play myplay;

	private void Start()
	{
		this.myplay = GameObject.Find("GamePage").GetComponent<Play>();
		// Positions must be captured before any tween moves them, because the reset in Update
		// restores these values.
		this.diagV = this.diag.transform.localPosition;
		this.homeV = this.home.transform.localPosition;
		this.replayV = this.replay.transform.localPosition;
		this.playV = this.play.transform.localPosition;
	}

	public void Update()
	{
		if (paused_ButtonClick.ispaused)
		{
			if (!this.isDroppedIn)
			{
				this.isDroppedIn = true;
				// Drop-in timeline: the panel starts at once over 0.5 s, home starts at 0.4 s,
				// replay at 0.6 s and play at 0.8 s, each bouncing in over 0.4 s, so play lands at
				// about 1.2 s.
				base.StartCoroutine(this.Butt_Anims(0.4f));
				this.myplay.mysoundObject.GetComponent<AudioSource>().clip = this.myplay.mysoundManager.myclip[15];
				this.myplay.mysoundObject.GetComponent<AudioSource>().Play();
			}
			if (PausedDiagButton_Click.issendDiagBack && !this.isSentBack)
			{
				this.isSentBack = true;
				base.StartCoroutine(this.Butt_Anims_Back());
				this.myplay.mysoundObject.GetComponent<AudioSource>().clip = this.myplay.mysoundManager.myclip[15];
				this.myplay.mysoundObject.GetComponent<AudioSource>().Play();
			}
		}
		else
		{
			this.diag.transform.localPosition = this.diagV;
			this.home.transform.localPosition = this.homeV;
			this.replay.transform.localPosition = this.replayV;
			this.play.transform.localPosition = this.playV;
		}
	}

	private IEnumerator Butt_Anims(float myTime)
	{
		iTween.MoveTo(this.diag, iTween.Hash(new object[]
		{
			"position",
			new Vector3(this.diag.transform.position.x, 0f, 0f),
			"time",
			0.5,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(myTime);
		iTween.MoveTo(this.home, iTween.Hash(new object[]
		{
			"position",
			new Vector3(this.home.transform.position.x, -0.2f, 0f),
			"time",
			0.4,
			"easetype",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(this.replay, iTween.Hash(new object[]
		{
			"position",
			new Vector3(this.replay.transform.position.x, -0.2f, 0f),
			"time",
			0.4,
			"easetype",
			iTween.EaseType.easeOutBounce
		}));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(this.play, iTween.Hash(new object[]
		{
			"position",
			new Vector3(this.play.transform.position.x, -0.2f, 0f),
			"time",
			0.4,
			"easetype",
			iTween.EaseType.easeOutBounce
		}));
		yield break;
	}

	private IEnumerator Butt_Anims_Back()
	{
		iTween.MoveTo(this.diag, iTween.Hash(new object[]
		{
			"position",
			new Vector3(this.diag.transform.position.x, 2f, 0f),
			"time",
			0.5,
			"easetype",
			iTween.EaseType.easeInBack
		}));
		iTween.MoveTo(this.home, iTween.Hash(new object[]
		{
			"position",
			new Vector3(this.home.transform.position.x, 2f, 0f),
			"time",
			0.5,
			"easetype",
			iTween.EaseType.easeInBack
		}));
		iTween.MoveTo(this.replay, iTween.Hash(new object[]
		{
			"position",
			new Vector3(this.replay.transform.position.x, 2f, 0f),
			"time",
			0.5,
			"easetype",
			iTween.EaseType.easeInBack
		}));
		iTween.MoveTo(this.play, iTween.Hash(new object[]
		{
			"position",
			new Vector3(this.play.transform.position.x, 2f, 0f),
			"time",
			0.5,
			"easetype",
			iTween.EaseType.easeInBack
		}));
		// Waits out the 0.5 s tweens so the panel is off screen before the scene changes or play
		// resumes.
		yield return new WaitForSeconds(0.5f);
		if (PausedDiagButton_Click.mode == 1)
		{
			SceneManager.LoadScene("HomePage");
			// Static fields survive a scene load, so they must be cleared here or the next scene
			// would open paused; a mode outside 1 to 3 clears nothing.
			paused_ButtonClick.ispaused = false;
			PausedDiagButton_Click.issendDiagBack = false;
			this.isSentBack = false;
			this.isDroppedIn = false;
		}
		else if (PausedDiagButton_Click.mode == 2)
		{
			SceneManager.LoadScene("GamePlay");
			paused_ButtonClick.ispaused = false;
			PausedDiagButton_Click.issendDiagBack = false;
			this.isSentBack = false;
			this.isDroppedIn = false;
		}
		else if (PausedDiagButton_Click.mode == 3)
		{
			paused_ButtonClick.ispaused = false;
			PausedDiagButton_Click.issendDiagBack = false;
			this.isSentBack = false;
			this.isDroppedIn = false;
			// Resuming restarts the Airpumping animation only in mode 2.
			if (ModeScreen.Mode == 2)
			{
				Play.anim.Play("Airpumping");
			}
		}
		yield break;
	}
}
