using UnityEngine;

public class test : MonoBehaviour {
	
	Vector3 axis;
	Vector3 pos;

	float MoveSpeed = 0.5f;
	float frequency = 3.0f;
	float magnitude = 0.2f;




	// Use this for initialization
	void Start () {
	
		pos = transform.position;
		axis = transform.right;

		// It drifts along its up axis at 0.5 units/s and sways sideways by ±0.2 at 3 rad/s. It lives
		// until it is saved or bursts: a slow rescue balloon bursts only after 41 s.
	}
	
	// Update is called once per frame
	void Update () {

        // In mode 2 the drift freezes while paused. Time.time still advances, so the sway phase
        // jumps on resume.
        if (ModeScreen.Mode == 2)
        {
            if (!paused_ButtonClick.ispaused)
            {

                pos += transform.up * Time.deltaTime * MoveSpeed;

                transform.position = pos + axis * Mathf.Sin(Time.time * frequency) * magnitude;
            }
        }
        else { 

        pos += transform.up * Time.deltaTime * MoveSpeed;

        transform.position = pos + axis * Mathf.Sin(Time.time * frequency) * magnitude;

        }
	}
}
