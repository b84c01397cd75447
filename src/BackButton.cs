/*
 * Handles the Escape key: on the main page it opens the exit prompt and sets isExit, and during
 * gameplay it returns to the main page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BackButton : MonoBehaviour {

    /// <summary>
    /// Static so PlayButton ignores Play while the prompt is open; NoButton clears it.
    /// </summary>
    public static bool isExit;

    // Use this for initialization
    void Start () {
        isExit = false;
    }
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
        {
            Scene curScene = SceneManager.GetActiveScene();
            if(curScene.name == "MainPage")
            {
                isExit = true;
                ExitAlertAnimator.exitAnimator.SetTrigger("goRight");
            }else if(curScene.name == "GamePlay")
            {
                SceneManager.LoadScene("MainPage");
            }
        }
	}
}
