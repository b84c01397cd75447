using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MoreAppsButton : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Opens the developer's store search page outside the game.
    /// </summary>
    public void MoreApps()
    {
        Application.OpenURL("https://play.google.com/store/search?q=exampledeveloper&hl=en");
    }
}
