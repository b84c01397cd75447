using UnityEngine;

/// <summary>
/// Behaviour of the bird-fly balloon pieces; the goal-bar copies of those prefabs switch it off.
/// </summary>
public class MySprite : MonoBehaviour {

}
