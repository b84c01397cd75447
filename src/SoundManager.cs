/*
 * Clip list filled in the inspector. PowerButtonClick plays entries 5 and 9 from it.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
	
	public AudioClip[] myclip;

    void Start()
    {
    }
}
