using UnityEngine;

public class SelfDetroy : MonoBehaviour {

	// Use this for initialization
	void Awake () {

        // The object removes itself 3 seconds after it is created.
        Destroy(gameObject,3.0f);

	}
	
}
