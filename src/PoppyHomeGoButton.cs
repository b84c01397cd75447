/*
 * Handles the go button of the level-end alert: it clears Play.isPoppyHomeAlert, saves the level's
 * best star count and any new highest level to PlayerPrefs, then loads MiniGame. Star and level
 * keys differ by mode, plain for mode 1 and with _HoliDay for mode 3, and other modes save
 * nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PoppyHomeGoButton : MonoBehaviour
{
	private Play myplay;

	private void Start()
	{
		this.myplay = GameObject.Find("GamePage").GetComponent<Play>();
	}

	private void Update()
	{
	}

	public void goClick()
	{
		Play.isPoppyHomeAlert = false;
		// Progress is saved before the scene load is requested.
		this.checkAutoSave();
		SceneManager.LoadScene("MiniGame");
	}

	/// <summary>
	/// Keeps the best score: 1, 2 or 3 stars overwrite only a lower stored value.
	/// </summary>
	private void starSave()
	{
		if (ModeScreen.Mode == 1)
		{
			// The key index is currentLevel - 1, so finishing level 5 writes MyStar4, the key
			// ParentLevel reads for the node labelled 5.
			if (this.myplay.starValue == 1 && PlayerPrefs.GetInt("MyStar" + (LoadLevel.currentLevel - 1)) < 1)
			{
				PlayerPrefs.SetInt("MyStar" + (LoadLevel.currentLevel - 1), this.myplay.starValue);
			}
			else if (this.myplay.starValue == 2)
			{
				if (PlayerPrefs.GetInt("MyStar" + (LoadLevel.currentLevel - 1)) < 2)
				{
					PlayerPrefs.SetInt("MyStar" + (LoadLevel.currentLevel - 1), this.myplay.starValue);
				}
			}
			else if (this.myplay.starValue == 3 && PlayerPrefs.GetInt("MyStar" + (LoadLevel.currentLevel - 1)) < 3)
			{
				PlayerPrefs.SetInt("MyStar" + (LoadLevel.currentLevel - 1), this.myplay.starValue);
			}
		}
		else if (ModeScreen.Mode == 3)
		{
			if (this.myplay.starValue == 1 && PlayerPrefs.GetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1)) < 1)
			{
				PlayerPrefs.SetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1), this.myplay.starValue);
			}
			else if (this.myplay.starValue == 2)
			{
				if (PlayerPrefs.GetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1)) < 2)
				{
					PlayerPrefs.SetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1), this.myplay.starValue);
				}
			}
			else if (this.myplay.starValue == 3 && PlayerPrefs.GetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1)) < 3)
			{
				PlayerPrefs.SetInt("MyStar_HoliDay" + (LoadLevel.currentLevel - 1), this.myplay.starValue);
			}
		}
	}

	public void save_State()
	{
		if (ModeScreen.Mode == 1)
		{
			PlayerPrefs.SetInt("MyLevel", LvlComplete_ButtonClick.highestLevel);
		}
		else if (ModeScreen.Mode == 3)
		{
			PlayerPrefs.SetInt("MyLevel_HoliDay", LvlComplete_ButtonClick.highestLevel);
		}
	}

	public void checkAutoSave()
	{
		this.starSave();
		// starSave must run before this increment so that it still targets the level just played.
		LoadLevel.currentLevel++;
		if (ModeScreen.Mode == 1)
		{
			LvlComplete_ButtonClick.highestLevel = PlayerPrefs.GetInt("MyLevel");
		}
		else if (ModeScreen.Mode == 3)
		{
			LvlComplete_ButtonClick.highestLevel = PlayerPrefs.GetInt("MyLevel_HoliDay");
		}
		if (LvlComplete_ButtonClick.highestLevel == 0)
		{
			LvlComplete_ButtonClick.highestLevel = 1;
		}
		UnityEngine.Debug.Log("Current Level " + LoadLevel.currentLevel);
		UnityEngine.Debug.Log("Highest Level " + LvlComplete_ButtonClick.highestLevel);
		// Unlocks at most one level per call: with a highest level of 5, finishing level 5 makes
		// currentLevel 6 > 5, so the highest becomes 6 and is saved; replaying level 3 gives 4 and
		// nothing changes.
		if (LoadLevel.currentLevel > LvlComplete_ButtonClick.highestLevel)
		{
			LvlComplete_ButtonClick.highestLevel++;
			this.save_State();
		}
	}
}
