using UnityEngine;
using UnityEngine.UI;

public class ExitAlertAnimator : MonoBehaviour {

    public static Animator exitAnimator;

    // Use this for initialization
    void Start () {
        // Static handle used by other buttons; it is null until this Start runs.
        exitAnimator = GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
