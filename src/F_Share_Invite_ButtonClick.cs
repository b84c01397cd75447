/*
 * Share and invite button handlers that only print a message.
 */
using UnityEngine;

public class F_Share_Invite_ButtonClick : MonoBehaviour {

	public void Share_Click()
	{
        print("Share Cliked");
	}

	public void Invite_Click()
	{
        print("Invite Cliked");
	}
}
