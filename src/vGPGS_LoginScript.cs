using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Signs in to Google Play Games at start; isConnected tells whether the sign-in succeeded.
/// </summary>
public class vGPGS_LoginScript : MonoBehaviour {

	public static bool isConnected;

	void Start () {
		if (isConnected)
			return;
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => {
			isConnected = success;
		});
	}
}
