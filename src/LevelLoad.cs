using UnityEngine;
using UnityEngine.UI;

public class LevelLoad : MonoBehaviour {

    public string LevelName;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Loads the scene named in LevelName, which is set in the Inspector.
    /// </summary>
    public void Level2Load()
    {
        Application.LoadLevel(LevelName);
    }
}
