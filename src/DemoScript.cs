/*
 * Button handlers that forward login, logout, share and invite actions to the MyFB singleton.
 * Share and Invite depend on ModeScreen.Mode: in mode 1 they fire only on levels that are neither
 * 1 nor a multiple of 5, in mode 2 they always fire, and in any other mode nothing happens.
 */
using UnityEngine;



public class DemoScript : MonoBehaviour 
{
	
	public void Login()
	{
		MyFB.instance.FBLogin();
	}
	
	public void LogOut()
	{
		MyFB.instance.FBLogOut();
	}
	
	public void Share()
	{
        if (ModeScreen.Mode == 1)
        {
            // For example, level 7 passes, while levels 1, 5 and 10 are skipped.
            if (LoadLevel.currentLevel % 5 != 0 && LoadLevel.currentLevel != 1)
            {

                MyFB.instance.FBShare("https://play.google.com/store/apps/details?id=com.vimaprunnerfungame.popmaniamatch", "http://www.popmania.example/images/PopMania.png", "Pop Mania - Match 3 Game", "Come And play with me", "lets rock n roll");
            }
        }
        else if (ModeScreen.Mode == 2)
        {
            MyFB.instance.FBShare("https://play.google.com/store/apps/details?id=com.vimaprunnerfungame.popmaniamatch", "http://www.popmania.example/images/PopMania.png", "Pop Mania - Match 3 Game", "Come And play with me", "lets rock n roll");
        }
	}

	public void Invite()
	{
        if (ModeScreen.Mode == 1)
        {
            if (LoadLevel.currentLevel % 5 != 0 && LoadLevel.currentLevel != 1)
            {


                MyFB.instance.FBInvite("Play With Me", "Pop Mania - Match 3 Game");
            }
        }
        else if (ModeScreen.Mode == 2)
        {
            MyFB.instance.FBInvite("Play With Me", "Pop Mania - Match 3 Game");
        }
	}
}
