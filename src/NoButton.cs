using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NoButton : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void Cancel()
    {
        // Clears the flag so Play responds again, then slides the alert away.
        BackButton.isExit = false;
        ExitAlertAnimator.exitAnimator.SetTrigger("goBack");
    }
}
