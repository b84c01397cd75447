using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RetryButton : MonoBehaviour {


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void onClick()
    {
        print("Retry Button Clicked");
        // Reloading rebuilds the scene's objects, but static fields keep their values.
        SceneManager.LoadScene("GamePlay");
    }

}
