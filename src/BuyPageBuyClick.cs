/*
 * Component whose Start, Update and buy_click bodies are all empty.
 */
using UnityEngine;

public class BuyPageBuyClick : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

    public void buy_click() {

    }
}
