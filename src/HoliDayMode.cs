using UnityEngine;

public class HoliDayMode : MonoBehaviour {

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
	public void HoliDayMode_Click()
	{
		ModeScreen.Mode = 3;
		ModeScreen.isHoliDayMode = true;
	}
}
