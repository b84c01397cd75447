using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelPageHomeButton_Click : MonoBehaviour
{
    public void Home_Click()
    {
        // Ignored while a level pick is loading.
        if (LoadLevel.flag)
            return;
        int temp = PlayerPrefs.GetInt("home");
        // Each trip to MiniGame takes one from the saved home count.
        PlayerPrefs.SetInt("home", temp - 1);
        SceneManager.LoadScene("MiniGame");
    }
}
