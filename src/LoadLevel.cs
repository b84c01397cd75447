/*
 * Acts as a clickable level icon. On release it sets a static loading flag, plays a falling sound,
 * spawns a character and effects, and after 1.5 seconds loads the level named by its GameObject.
 * LevelPageHomeButton_Click reads isLevelLoading to ignore clicks while a load is pending, and
 * Start clears the flag on each scene load.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class LoadLevel : MonoBehaviour
{
    public static int currentLevel = 1;
    public GameObject partilceGM;
    public GameObject characterPrefab;
    public GameObject glowparticle;
    public static bool isLevelLoading;
    public AudioClip fallingAudio;

    void Start()
    {
        isLevelLoading = false;
    }

    private void OnMouseUpAsButton()
    {
		
        // The static flag lets only the first click in a scene start a load, so the AudioSource is
        // added once.
        if (!isLevelLoading)
        {
            isLevelLoading = true;
            GameObject.Find("LoadingBar").transform.GetChild(0).gameObject.SetActive(true);
            gameObject.AddComponent<AudioSource>();
            gameObject.GetComponent<AudioSource>().clip = fallingAudio;
            GetComponent<AudioSource>().Play();
            Instantiate(characterPrefab, this.transform.position, Quaternion.identity);
            Instantiate(glowparticle, this.transform.position, Quaternion.identity);
            Instantiate(partilceGM, new Vector3(this.transform.position.x,
                this.transform.position.y + 0.5f, 0f), Quaternion.identity);
            this.transform.GetChild(0).gameObject.SetActive(false);


            StartCoroutine(loadAfterDelay());
        }
    }

    private IEnumerator loadAfterDelay()
    {
        yield return new WaitForSeconds(1.5f);
        // The GameObject's name must be an integer string such as "7", because int.Parse throws
        // otherwise; level 1 opens the Help scene instead of GamePlay.
        currentLevel = int.Parse(this.gameObject.name);
        if (currentLevel == 1)
        {
            Application.LoadLevel("Help");
        }
        else
        {
            Application.LoadLevel("GamePlay");
        }
    }


}
