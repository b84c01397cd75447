using UnityEngine;

public class ChallengeMode : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Mode is set before the flag because the coroutine in ModeScreen reads Mode once the delay
	/// ends.
	/// </summary>
	public void ChallengeMode_Click()
	{
		ModeScreen.Mode = 2;       //For Challenge Mode
		ModeScreen.isChallengeMode = true;
	}

}
