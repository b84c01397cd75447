using UnityEngine;
using UnityEngine.SceneManagement;

public class ShopPageGo_ButtonCLick : MonoBehaviour {

    //Go To HomePage by going home or clicking on tick button in shop page
    public void Go_Click()
	{
        // Loads HomePage by scene name, so the scene must exist in the build list.
        SceneManager.LoadScene ("HomePage");
	}


}
