using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButton_Mode : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The scene name must match a scene in the build exactly.
	/// </summary>
	public void BackButton_Click()
	{
		SceneManager.LoadScene ("HomePage");
	}
}
