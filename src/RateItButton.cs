using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RateItButton : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Opens this game's store listing so players can rate it.
    /// </summary>
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.magicclaycrush");
    }
}
