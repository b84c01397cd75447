/*
 * When Play.isPoppyHomeAlert becomes true, shows the alert once: it plays clip 15 of Play's sound
 * manager, enables the Trans sprite and slides diag to (-0.07, 0.1) over 0.5 s. After one second
 * it spawns myparticle and plays the audio on the eighth child of SoundObject.
 */
using System;
using System.Collections;
using UnityEngine;

public class PoppyHomeNotification : MonoBehaviour
{
	public GameObject diag;

	private bool isShown;

	private Play myplay;

	public GameObject myparticle;

	private void Awake()
	{
		this.myplay = GameObject.Find("GamePage").GetComponent<Play>();
	}

	public void Update()
	{
		// isShown is never reset, so the alert appears at most once per instance.
		if (Play.isPoppyHomeAlert && !this.isShown)
		{
			this.isShown = true;
			this.myplay.mysoundObject.GetComponent<AudioSource>().clip = this.myplay.mysoundManager.myclip[15];
			this.myplay.mysoundObject.GetComponent<AudioSource>().Play();
			GameObject.Find("Trans").GetComponent<UISprite>().enabled = true;
			iTween.MoveTo(this.diag, iTween.Hash(new object[]
			{
				"position",
				new Vector3(-0.07f, 0.1f, 0f),
				"time",
				0.5f,
				"easetype",
				iTween.EaseType.easeInOutBack
			}));
			base.StartCoroutine(this.celebrateAfterDelay());
		}
	}

	private IEnumerator celebrateAfterDelay()
	{
		yield return new WaitForSeconds(1f);
		UnityEngine.Object.Instantiate<GameObject>(this.myparticle);
		GameObject.Find("SoundObject").transform.GetChild(7).GetComponent<AudioSource>().Play();
		yield break;
	}
}
