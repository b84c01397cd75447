using UnityEngine;
using UnityEngine.UI;

public class AwardButton : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Click handler that only writes a message to the console.
    /// </summary>
    public void Award()
    {
        print("Award Button Clicked");
    }
}
