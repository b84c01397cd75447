using UnityEngine;

/// <summary>
/// Shows the count stored under "home". The sprite is coloured while the count is above zero and
/// black at zero.
/// </summary>
public class HomeParent : MonoBehaviour {

	UILabel uilab;
	UISprite uisp;

	// Use this for initialization
	void Start () {
		// Relies on child order: child 0 holds the sprite and child 5 holds the label.
		uisp = transform.GetChild(0).GetComponent<UISprite>();
		uilab = transform.GetChild(5).GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("home")>0)
		{
			uisp.spriteName = "lvlcomphomecolor";
		}
		else
		{
			uisp.spriteName = "lvlcomphomeblack";
		}
		uilab.text = PlayerPrefs.GetInt("home").ToString();
	}
}
