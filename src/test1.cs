using UnityEngine;

public class test1 : MonoBehaviour {
	
	Vector3 axis;
	Vector3 pos;

	float MoveSpeed = 0.2f;
	float frequency = 1.0f;
	float magnitude = 0.2f;
	// Use this for initialization
	void Start () {
	
		pos = transform.position;
		axis = transform.up;
		// The object lives 70 s. It drifts left at 0.2 units/s and bobs vertically by ±0.2.
		Destroy (gameObject,70.0f);
	}
	
	// Update is called once per frame
	void Update () {

		pos -= transform.right * Time.deltaTime * MoveSpeed;

		transform.position = pos + axis * Mathf.Sin (Time.time * frequency) * magnitude;
	
	}
}
