using UnityEngine;
using UnityEngine.UI;

public class LeaderBoardButton : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Click handler that only prints a message to the console.
    /// </summary>
    public void LeaderBoard()
    {
        print("Leader Board Button Clicked");
    }
}
