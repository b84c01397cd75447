/*
 * Sends the player to the MiniGame scene and takes one off the saved "home" count, unless a level
 * is already loading.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelPageHomeButton_Click : MonoBehaviour
{
    public void Home_Click()
    {
        if (LoadLevel.isLevelLoading)
            return;
        PlayerPrefs.SetInt("home", PlayerPrefs.GetInt("home") - 1);
        SceneManager.LoadScene("MiniGame");
    }
}
