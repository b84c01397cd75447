/*
 * Wraps Unity's Social API and the Google Play Games plugin in static helpers for scores,
 * achievements and their UIs. Each report call stores the outcome of its asynchronous callback in
 * one of four static status strings, which start as "Not Used" and are reset to it by
 * DebugRefresh.
 */
using UnityEngine;

public class _GoogleService : MonoBehaviour {



	public static string _scoreSubmit = "Not Used", _unlockAch = "Not Used", _showlockedAch = "Not Used", _incAch = "Not Used";


	public static void SubmitScore(int Score, string LeaderBoardID)
	{

		Social.ReportScore (Score, LeaderBoardID, (bool success) =>
		                    {
			if(success)
			{
				// The strings change only when the callback runs, so right after a call they still
				// hold the previous result.
				_scoreSubmit = "Score Submit Successful " + Score;
			}
			else
			{
				_scoreSubmit ="Score Submit UnSuccessful :ERROR:";
			}
		}
		);
	}

	public static void UnlockAchievement(string AchievementID)
		{

			// A progress of 100 marks the achievement fully unlocked.
			Social.ReportProgress (AchievementID, 100.0f, (bool success) =>
		                       {
			
			if(success)
			{
				_unlockAch = "Achievement UnLock Successful";
			}
			else
			{
				_unlockAch = "Achievement UnLock UnSuccessful";
			}
		}
		);
	}


	public static void ShowLockedAchievement(string AchievementID)
	{
		Social.ReportProgress (AchievementID, 0f, (bool success) =>
		                       {
			
			if(success)
			{
				_showlockedAch = "Show Locked Achievement Successful";
			}
			else
			{
				_showlockedAch = "Show Locked Achievement UnSuccessful";
			}
		}
		);

	}





	public static void IncrementalAchievement(int steps, string AchievementID)
	{

			// Uses the plugin directly, since it takes a step count where ReportProgress takes a
			// percentage.
			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement (AchievementID, steps, success =>
		                                                                 {
			
			if(success)
			{
				_incAch = "Incremental Achievement Successful. Steps: " +steps;
			}
			else
			{
				_incAch = "Incremental Achievement UnSuccessful :ERROR:";
			}
		}
		);
					
	}



	public static void ShowLeaderBoard(string LeaderBoardID)
	{
		GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI (LeaderBoardID);
	}


	public static void ShowAchievement()
		{
			
			Social.ShowAchievementsUI ();
			
		}


	public static bool isConnected()
	{
		// Sign-in state is not tracked here; it is read from vGPGS_LoginScript.
		return vGPGS_LoginScript.isConnected;
	}


	public static void DebugRefresh()
	{
		_scoreSubmit = "Not Used";
		_unlockAch = "Not Used";
		_showlockedAch = "Not Used";
		_incAch = "Not Used";
	}
}
