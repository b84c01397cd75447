using UnityEngine;

public class BossCharacter : MonoBehaviour {

    private Animator anim;

	// Use this for initialization
	void Start () {

        anim = GetComponent<Animator>();

        // Parent is destroyed 2 s after spawn, ending the fall.
        Destroy(transform.parent.gameObject, 2.0f);
	
	}
	
	// Update is called once per frame
	void Update () {

        // Restarts FallDown every frame.
        anim.Play("FallDown");
	
	}
}
