/*
 * Shows the diag pop-up once when Play.itsPoppyTime becomes true, then closes it on a timer.
 * Particles and the sound on the SoundObject child play at 1 s, the slide-out to (-2, -2) starts
 * at 3 s, and the flags change at 3.4 s while that 0.8 s slide is still running.
 */
using System;
using System.Collections;
using UnityEngine;

public class PoppyTime : MonoBehaviour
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
		if (Play.itsPoppyTime && !this.isShown)
		{
			this.isShown = true;
			this.myplay.mysoundObject.GetComponent<AudioSource>().clip = this.myplay.mysoundManager.myclip[15];
			this.myplay.mysoundObject.GetComponent<AudioSource>().Play();
			iTween.MoveTo(this.diag, iTween.Hash(new object[]
			{
				"position",
				new Vector3(0.1f, 0.1f, 0f),
				"time",
				0.8,
				"easetype",
				iTween.EaseType.easeInOutBack
			}));
			base.StartCoroutine(this.holdAndClose());
		}
	}

	private IEnumerator holdAndClose()
	{
		// The pop-up stays fully shown for about two seconds between the celebration and the
		// close.
		yield return new WaitForSeconds(1f);
		UnityEngine.Object.Instantiate<GameObject>(this.myparticle);
		GameObject.Find("SoundObject").transform.GetChild(7).GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2f);
		this.myplay.mysoundObject.GetComponent<AudioSource>().clip = this.myplay.mysoundManager.myclip[15];
		this.myplay.mysoundObject.GetComponent<AudioSource>().Play();
		iTween.MoveTo(this.diag, iTween.Hash(new object[]
		{
			"position",
			new Vector3(-2f, -2f, 0f),
			"time",
			0.8,
			"easetype",
			iTween.EaseType.easeInOutBack
		}));
		yield return new WaitForSeconds(0.4f);
		Play.itsPoppyTime = false;
		// Clearing itsPoppyTime without resetting isShown keeps this pop-up from showing again in
		// this scene.
		Play.isPoppyTime = true;
		yield break;
	}
}
