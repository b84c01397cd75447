/*
 * Records the previous level as PoppyHome-done, then returns to the level page for mode 1 or the
 * holiday level page for mode 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PoppyHomeButton : MonoBehaviour {

    public void PoppyHome()
    {
        if (ModeScreen.Mode == 1)
        {
            // Example: currentLevel 5 writes PoppyHome4 = 1.
            PlayerPrefs.SetInt("PoppyHome" + (LoadLevel.currentLevel - 1), 1);
            SceneManager.LoadScene("LevelPage");
        }else if(ModeScreen.Mode == 3)
        {
            PlayerPrefs.SetInt("PoppyHome" + (LoadLevel.currentLevel - 1), 1);
            SceneManager.LoadScene("LevelPage_HoliDay");
        }
    }
}
