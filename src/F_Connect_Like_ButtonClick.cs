/*
 * Connect and like button handlers, both with empty bodies.
 */
using UnityEngine;

public class F_Connect_Like_ButtonClick : MonoBehaviour {

	public void Connect_Click()
	{
	}

	public void Like_Click()
	{
	}
}
