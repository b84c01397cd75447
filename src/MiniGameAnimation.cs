/*
 * When it starts, picks a random Animator controller from the first three entries of con, because
 * Random.Range's integer upper bound is exclusive.
 */
using UnityEngine;

public class MiniGameAnimation : MonoBehaviour {
	
	public RuntimeAnimatorController[] con;

	
	void Start ()
	{
		GetComponent< Animator > ().runtimeAnimatorController = con[Random.Range(0,3)];
	}
	
}
