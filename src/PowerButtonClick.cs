/*
 * Runs the in-game power-up tray. Power_Click toggles the tray open or shut, and each PowerN_Click
 * arms one power when its PlayerPrefs stock is positive and fm.movingList is empty, spawning an
 * icon that Update keeps under the pointer. PowerDestroy then applies the armed power to cell (r,
 * c) through Play's blast methods, spends one unit of stock, calls fm.setIndex and disarms. Update
 * also copies the four stock counts into the tray labels and flies the power-3 bird upward. Play
 * and FillMatrix are both fetched from GamePage in Awake.
 */
using UnityEngine;
using System.Collections;

public class PowerButtonClick : MonoBehaviour {

	/// <summary>
	/// Counts tray toggles: an odd value slides the items out to their spread positions, and an
	/// even value slides them back.
	/// </summary>
	int counter;

	/// <summary>
	/// Target cell read by PowerDestroy. This class never assigns them, and a row outside
	/// 0..Play.row-1 or a column outside 0..Play.col-1 makes PowerDestroy only disarm the power.
	/// </summary>
	public static int r,c;

    public GameObject[] power;
    GameObject powerGm;



    /// <summary>
    /// Set true when a power is armed and cleared in PowerDestroy whether or not a cell was hit.
    /// </summary>
    public static bool isPowerClicked;
    /// <summary>
    /// PowerDestroy checks these in order 1 to 4, and only the first true one fires.
    /// </summary>
    bool power1,power2,power3,power4;
    /// <summary>
    /// Set when the power-3 bird is spawned. Update raises the bird until y &gt; 5, then destroys
    /// it and clears this flag.
    /// </summary>
    bool isBirdFly;


	/// <summary>
	/// A non-null powerIcon blocks arming another power, and a live birdGm additionally blocks
	/// power 3.
	/// </summary>
	GameObject powerIcon,birdGm;
    Play play;
    FillMatrix fm;

    public GameObject birdFly;

    void Awake() { 
        play = GameObject.Find("GamePage").GetComponent<Play>();
        fm = GameObject.Find("GamePage").GetComponent<FillMatrix>();
        powerGm = GameObject.Find("Power");
        // In mode 2 the tray's background sprite and its sixth child are hidden.
        if (ModeScreen.Mode == 2) {
            GameObject.Find("Power").GetComponent<UISprite>().enabled = false;
            GameObject.Find("Power").transform.GetChild(5).gameObject.SetActive(false);
        }
    }

	public void Power_Click() {
     
        // Ignored while the game is failed, complete, paused, in goal, continue or poppy time.
        if (!Play.isLevelFailed && !Play.isLevelComplete && !paused_ButtonClick.ispaused && !Play.isGoal && !Play.isContinue && !Play.itsPoppyTime) { 
		// The collider stays off for 0.5 s, so taps are ignored while the slide runs.
		// EnableTrayAfter turns it back on.
		GameObject.Find ("Power").GetComponent<BoxCollider> ().enabled = false;
		StartCoroutine (EnableTrayAfter (0.5f));
		counter++;
		// Opening bounces children 0 to 3 to x = -0.35, -0.22, -0.09 and 0.04, and child 4 to
		// -0.22, over 1 s. Closing moves them linearly back to x = -0.6, with child 4 going to
		// -1.02, in 0.2 s.
		if (counter % 2 != 0) {
			iTween.MoveTo (transform.GetChild (0).gameObject, iTween.Hash ("position", new Vector3 (-0.35f, -0.75f, 0.0f), "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
			iTween.MoveTo (transform.GetChild (1).gameObject, iTween.Hash ("position", new Vector3 (-0.22f, -0.75f, 0.0f), "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
			iTween.MoveTo (transform.GetChild (2).gameObject, iTween.Hash ("position", new Vector3 (-0.09f, -0.75f, 0.0f), "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
			iTween.MoveTo (transform.GetChild (3).gameObject, iTween.Hash ("position", new Vector3 (0.04f, -0.75f, 0.0f), "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
			iTween.MoveTo (transform.GetChild (4).gameObject, iTween.Hash ("position", new Vector3 (-0.22f, -0.78f, 0.0f), "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
		} else {
			iTween.MoveTo (transform.GetChild (0).gameObject, iTween.Hash ("position", new Vector3 (-0.6f, -0.75f, 0.0f), "time", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (transform.GetChild (1).gameObject, iTween.Hash ("position", new Vector3 (-0.6f, -0.75f, 0.0f), "time", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (transform.GetChild (2).gameObject, iTween.Hash ("position", new Vector3 (-0.6f, -0.75f, 0.0f), "time", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (transform.GetChild (3).gameObject, iTween.Hash ("position", new Vector3 (-0.6f, -0.75f, 0.0f), "time", 0.2f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (transform.GetChild (4).gameObject, iTween.Hash ("position", new Vector3 (-1.02f, -0.78f, 0.0f), "time", 0.2f, "easetype", iTween.EaseType.linear));
		}
        }

	}

	IEnumerator EnableTrayAfter (float delay) {
		yield return new WaitForSeconds (delay);
		GameObject.Find ("Power").GetComponent<BoxCollider> ().enabled = true;
	}

    
	/* 
     * Power function implementation
     * ------------------------------
     * Power 1 -------------------------
     */
	public void Power1_Click() {
        // Only one power-up can be held at once (powerIcon is null), the board must be settled
        // (movingList empty), and the stored count for "power0" must be above zero.
        if (powerIcon == null && fm.movingList.Count == 0 && PlayerPrefs.GetInt("power0") > 0 && !Play.isLevelFailed && !Play.isLevelComplete && !paused_ButtonClick.ispaused && !Play.isGoal && !Play.isContinue && !Play.itsPoppyTime) { 
       
            // The type flag and isPowerClicked stay set until PowerDestroy runs. The icon spawned
            // below follows the pointer in the meantime.
            power1 = true;
            isPowerClicked = true;
        powerIcon = (GameObject)Instantiate(power[0],new Vector3(-0.4f,3,0),Quaternion.identity);

        //Sound Generation for power1
        play.mysoundObject.GetComponent<AudioSource>().clip = play.mysoundManager.myclip[5];
        play.mysoundObject.GetComponent<AudioSource>().Play();

        print("Power1 Clicked");
        }
	}
    /*
     * Power 2 -------------------------
     */
    public void Power2_Click() {
        // Same gating as power 1, but this one reads the stock key power1.
        if (powerIcon == null && fm.movingList.Count == 0 && PlayerPrefs.GetInt("power1") > 0 && !Play.isLevelFailed && !Play.isLevelComplete && !paused_ButtonClick.ispaused && !Play.isGoal && !Play.isContinue && !Play.itsPoppyTime)
        {

            power2 = true;
            isPowerClicked = true;
            powerIcon = (GameObject)Instantiate(power[1], new Vector3(-0.25f, 3, 0), Quaternion.identity);

            //Sound Generation for power2
            play.mysoundObject.GetComponent<AudioSource>().clip = play.mysoundManager.myclip[5];
            play.mysoundObject.GetComponent<AudioSource>().Play();
            print("Power2 Clicked");
        }

    }

    /*
     * Power 3 -------------------------
     */
    public void Power3_Click()
    {
        // Power 3 also waits until any earlier bird (birdGm) has been destroyed.
        if (powerIcon == null && birdGm == null && fm.movingList.Count == 0 && PlayerPrefs.GetInt("power2") > 0 && !Play.isLevelFailed && !Play.isLevelComplete && !paused_ButtonClick.ispaused && !Play.isGoal && !Play.isContinue && !Play.itsPoppyTime)
            {
            power3 = true;

            
            isPowerClicked = true;

            powerIcon = (GameObject)Instantiate(power[2], new Vector3(-0.1f, 3, 0), Quaternion.identity);

            //Sound Generation for power3
            play.mysoundObject.GetComponent<AudioSource>().clip = play.mysoundManager.myclip[5];
            play.mysoundObject.GetComponent<AudioSource>().Play();
            print("Power3 Clicked");
        }
    }


    /*
     * Power 4 -------------------------
     */
    public void Power4_Click() {
        // Stock keys are numbered one below the method names, so power 4 reads power3.
        if (powerIcon == null && fm.movingList.Count == 0 && PlayerPrefs.GetInt("power3") > 0 && !Play.isLevelFailed && !Play.isLevelComplete && !paused_ButtonClick.ispaused && !Play.isGoal && !Play.isContinue && !Play.itsPoppyTime) { 
       
            power4 = true;
            isPowerClicked = true;
        powerIcon = (GameObject)Instantiate(power[3],new Vector3(0.2f,3.2f,0),Quaternion.identity);

        //Sound Generation for power4
        play.mysoundObject.GetComponent<AudioSource>().clip = play.mysoundManager.myclip[5];
        play.mysoundObject.GetComponent<AudioSource>().Play();

        print("Power4 Clicked");
        }
       
	}




    /* PowerDestroy function ..
     * ----------------------------
     * Implementation all power 
     */



	public void PowerDestroy() {

        // While paused nothing happens at all: the armed flag, isPowerClicked and the icon are all
        // kept for a later call.
        if (!paused_ButtonClick.ispaused) { 

            // An out-of-range cell skips every effect but still reaches the disarm step below, so
            // no stock is spent.
            if (r >=0 && r<Play.row && c>=0 && c<Play.col) { 

                if (power1 == true) { 

                    // A cell holding -1 is skipped without charging, and the power is still
                    // disarmed.
                    if (Play.stone[r, c] != -1) { 
                        PlayerPrefs.SetInt("power0", PlayerPrefs.GetInt("power0") - 1);
                        play.twoWayBlast(r, c);
                        fm.setIndex();
                    }

                }
                else if (power2 == true) { 

                    if (Play.stone[r, c] != -1) { 

                        PlayerPrefs.SetInt("power1", PlayerPrefs.GetInt("power1") - 1);
                        play.bombBlast(r, c);
                        fm.setIndex();
                    }
                }
                else if (power3 == true) { 

                    if (Play.stone[r, c] != -1) { 
                    

                        PlayerPrefs.SetInt("power2", PlayerPrefs.GetInt("power2") - 1);

                        isBirdFly = true;
                        // The bird starts in column c at blockY + (row - 8) * stoneHeight. With
                        // row = 9 that is one stone height above blockY.
                        birdGm = (GameObject)Instantiate(birdFly, new Vector3(Play.blockX+c*Play.stoneWidth,Play.blockY+(Play.row-1)*Play.stoneHeight-7*Play.stoneHeight,0.0f), Quaternion.identity);
                       birdGm.GetComponent<SpriteRenderer>().sortingOrder++;
                       
                        play.verticalBlast(r, c);


                        play.mysoundObject.GetComponent<AudioSource>().clip = play.mysoundManager.myclip[9];
                        play.mysoundObject.GetComponent<AudioSource>().Play();
                        fm.setIndex();
                    }
                }

                else if (power4 == true) { 
                    // Power 4 only acts on cell values up to 9 other than -1. colorBlast receives
                    // the cell's value itself, not its position.
                    if (Play.stone[r, c] != -1 && Play.stone[r,c] <=9) { 
                        PlayerPrefs.SetInt("power3", PlayerPrefs.GetInt("power3") - 1);
                        play.colorBlast(Play.stone[r, c]);
                        fm.setIndex();
                    }
                }
            }
            
            // Everything is cleared and the icon destroyed whether or not a blast ran, so a miss
            // cancels the power at no cost.
            power1 = false;
            power2 = false;
            power3 = false;
            power4 = false;

            isPowerClicked = false;
            Destroy(powerIcon);
        }
    }

    void Update() {

         // Labels are refreshed from PlayerPrefs every frame, so purchases and spends show at
         // once.
         powerGm.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<UILabel>().text=PlayerPrefs.GetInt("power0").ToString();
        powerGm.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<UILabel>().text = PlayerPrefs.GetInt("power1").ToString();
        powerGm.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<UILabel>().text = PlayerPrefs.GetInt("power2").ToString();
        powerGm.transform.GetChild(3).GetChild(0).GetChild(0).GetComponent<UILabel>().text = PlayerPrefs.GetInt("power3").ToString();

     if (powerIcon != null) { 
        Vector3 pos;

            // The screen pointer is converted to world space and z is forced to 0, so the icon
            // stays on the board plane.
            pos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
            pos.z=0.0f;
            powerIcon.transform.position=pos;
     }

        if (isBirdFly) { 
            birdGm.transform.position = new Vector3(birdGm.transform.position.x,birdGm.transform.position.y+0.1f,birdGm.transform.position.z);
            // The bird moves 0.1 per frame, so its speed depends on the frame rate. It is removed
            // once above y = 5.
            if (birdGm.transform.position.y > 5) { 

                isBirdFly = false;
                Destroy(birdGm);
            }
        }
	}

}
