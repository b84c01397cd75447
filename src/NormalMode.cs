using UnityEngine;

public class NormalMode : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void NormalMode_Click()
	{
		ModeScreen.Mode = 1;
		ModeScreen.isNormalMode = true;
	}
}
