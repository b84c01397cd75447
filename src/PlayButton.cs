using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void Play()
    {
        // Ignored while the exit alert is open, so taps behind it don't start a game.
        if (!BackButton.isExit)
        {
            SceneManager.LoadScene("GamePlay");
        }
    }
}
