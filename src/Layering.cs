/*
 * In Awake, applies the inspector's sorting layer name and order to this object's MeshRenderer,
 * defaulting to layer "P5".
 */
using UnityEngine;

public class Layering : MonoBehaviour {
	public int SortingLayer;
	public string SortingLayerName ="P5"; 

	void Awake() {
		gameObject.GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName;
		gameObject.GetComponent<MeshRenderer>().sortingOrder = SortingLayer;
	}

}
