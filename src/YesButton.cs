using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class YesButton : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void Quit()
    {
        // Closes the app on a device; the Unity editor ignores this call.
        Application.Quit();
    }
}
