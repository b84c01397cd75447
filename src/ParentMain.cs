/*
 * Slides this object to y = 0 with a two-second overshooting ease when the scene starts. On the
 * first frame HomePageButton_Click.isPlayClicked is set, it slides the object to y = 2, and
 * hasSlidUp keeps that move from restarting each frame.
 */
using UnityEngine;

public class ParentMain : MonoBehaviour
{
	private bool hasSlidUp;

	private void Start()
	{
		this.hasSlidUp = false;
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"position",
			new Vector3(base.gameObject.transform.position.x, 0f, 0f),
			"time",
			2f,
			"easetype",
			iTween.EaseType.easeOutBack
		}));
	}

	private void Update()
	{
		if (!this.hasSlidUp && HomePageButton_Click.isPlayClicked)
		{
			iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
			{
				"position",
				new Vector3(base.gameObject.transform.position.x, 2f, 0f),
				"time",
				2f,
				"easetype",
				iTween.EaseType.easeOutBack
			}));
			this.hasSlidUp = true;
		}
	}
}
