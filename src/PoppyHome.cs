/*
 * Runs a timed bonus round. Start picks one of four door layouts and a random door prefab, then
 * places the doors. Update turns each mouse press on an untapped door into a random reward, and
 * most rewards are saved to PlayerPrefs. Taps and seconds both count down, and the round ends with
 * a congratulations or time-over object when either reaches zero. On level 2 a board is then
 * tweened into view. A coroutine adds one elapsed second at a time, while isHit and isTap are
 * cleared by a tap and restored when the button is released.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class PoppyHome : MonoBehaviour {

    /// <summary>
    /// Taps left; starts at 5, drawPoppyDoors lowers it for three of the four layouts, and a Plus
    /// reward leaves it unchanged.
    /// </summary>
    public int tap;
    public int time;
    public int maxTime;
    /// <summary>
    /// Whole seconds elapsed, raised by CountSecond; while the round runs, time is recomputed from
    /// it as maxTime minus this value.
    /// </summary>
    public int tempTime;
    GameObject doors;
    bool isHit;
    bool isTap;
    /// <summary>
    /// Doors already tapped this round, compared by reference in canTap so each door pays out only
    /// once.
    /// </summary>
    List<GameObject> tapList = new List<GameObject>();
    public GameObject[] poppyHomeRandom;
    public GameObject[] balloons;
    public GameObject congratulations;
    public GameObject timeOver;
    public GameObject tapGm;
    public GameObject timeGm;
    public GameObject animGm;
    bool isCounting;
    /// <summary>
    /// Layout index 0 to 3 chosen in Start; drawPoppyDoors reads it to pick positions and the tap
    /// allowance.
    /// </summary>
    int shape;
    public GameObject ClickParticle;
    public GameObject Glowparticle;
    GameObject board;
    /// <summary>
    /// Set when the round ends on level 2; from then on Update shows the black overlay and starts
    /// the board tween every frame.
    /// </summary>
    bool isallowdialog;

    void Start() {
        tap = 5;
        time = 30;
        maxTime = 30;
        // Integer Random.Range excludes its upper bound, so shape is 0 to 3 and the balloon index
        // is 0 to 9; balloons needs at least ten entries.
        shape = Random.Range(0, 4);
        doors = balloons[Random.Range(0, 10)];
        // Scaling doors before drawPoppyDoors means every copy is created at quarter size.
        doors.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
        // Must run before the labels are filled in, because the chosen layout may change tap.
        drawPoppyDoors();
        tapGm.transform.GetChild(0).GetComponent<UILabel>().text = tap.ToString();
        timeGm.transform.GetChild(0).GetComponent<UILabel>().text = time.ToString();
        isHit = true;
        isTap = true;
        // The home button stays hidden until the round ends by taps or by time.
        GameObject.Find("home").GetComponent<UISprite>().enabled = false;
        board = GameObject.Find("Board");
    }

    void Update() {

        if(isallowdialog) {
            GameObject.Find("Black").GetComponent<UISprite>().enabled = true;
            iTween.MoveTo(board, iTween.Hash("position", new Vector3(0f, 0f, 0f), "time", 0.7f, "easetype", iTween.EaseType.easeOutBack));
        }
        
        if(Input.GetMouseButtonDown(0)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit raycastHit;
            if(Physics.Raycast(ray, out raycastHit)) {
                // A hit counts only while time and taps remain and no tap has been taken during
                // the current press.
                if(raycastHit.collider != null && time > 0 && tap > 0 && isHit) {
                    if(canTap(raycastHit.collider.gameObject)) {
                        isHit = false;
                        tapList.Add(raycastHit.collider.gameObject);
                        Instantiate(ClickParticle, raycastHit.collider.gameObject.transform.position, Quaternion.identity);
                        Instantiate(Glowparticle, raycastHit.collider.gameObject.transform.position, Quaternion.identity);
                        // Index 0 to 6, so poppyHomeRandom needs at least seven prefabs; the
                        // reward is matched by its prefab name below.
                        GameObject reward = poppyHomeRandom[Random.Range(0, 7)];
                        Instantiate(animGm, raycastHit.collider.gameObject.transform.position, Quaternion.identity);
                        Instantiate(reward, raycastHit.collider.gameObject.transform.position, Quaternion.identity);
                        // Hides the sprite on the door's first child, leaving the spawned reward
                        // showing where the door was.
                        raycastHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                        GameObject.Find("Sound").GetComponent<AudioSource>().Play();
                        GameObject.Find("Sound").transform.GetChild(0).GetComponent<AudioSource>().Play();
                        // Each named reward adds to its own PlayerPrefs counter, with coins adding
                        // 50; a name not listed gives only the visual effects.
                        if(reward.name == "vertnhor") {
                            PlayerPrefs.SetInt("power0", PlayerPrefs.GetInt("power0") + 1);
                        } else if(reward.name == "bomb") {
                            PlayerPrefs.SetInt("power1", PlayerPrefs.GetInt("power1") + 1);
                        } else if(reward.name == "vertical") {
                            PlayerPrefs.SetInt("power2", PlayerPrefs.GetInt("power2") + 1);
                        } else if(reward.name == "horizontal") {
                            PlayerPrefs.SetInt("power3", PlayerPrefs.GetInt("power3") + 1);
                        } else if(reward.name == "coins") {
                            PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 50);
                        } else if(reward.name == "Plus") {
                            // Offsets the decrement below, so a Plus reward costs no tap: with 3
                            // taps left, tap stays at 3.
                            tap++;
                        }
                        tap--;
                        // tap only changes here, so it reaches zero on the tap that used it up and
                        // the congratulations object is created once.
                        if(tap == 0) {
                            Instantiate(congratulations, new Vector3(0, 0, 0), Quaternion.identity);
                            GameObject.Find("home").GetComponent<UISprite>().enabled = true;
                            if (LoadLevel.currentLevel == 2) {
                                isallowdialog = true;
                            }
                        }
                    }
                }
            }
        }
        // Releasing the button re-arms both flags for the next press; canTap returns isTap unless
        // the list check clears it.
        if(Input.GetButtonUp("Fire1")) {
            isHit = true;
            isTap = true;
        }

        // Only one one-second coroutine is in flight at a time; isCounting stays set until it finishes.
        if(time > 0 && tap > 0) {
            if(isCounting == false) {
                isCounting = true;
                StartCoroutine(CountSecond(1));

            }

            // Example: with maxTime 30 and tempTime 12, time shows 18.
            time = maxTime - tempTime;
            // The enclosing check saw time above zero this frame, so this branch runs only on the
            // frame the countdown hits zero and the time-over object appears once.
            if(time == 0) {
                Instantiate(timeOver, new Vector3(0, 0, 0), Quaternion.identity);
                GameObject.Find("home").GetComponent<UISprite>().enabled = true;
                if (LoadLevel.currentLevel == 2) {
                    isallowdialog = true;
                }
            }

        }

        // Labels refresh every frame, so changes from taps, Plus rewards and the countdown all
        // show.
        tapGm.transform.GetChild(0).GetComponent<UILabel>().text = tap.ToString();
        timeGm.transform.GetChild(0).GetComponent<UILabel>().text = time.ToString();

    }

    /// <summary>
    /// Places copies of doors for the current shape, names each copy with a number string, and sets
    /// the tap allowance for that shape.
    /// </summary>
    void drawPoppyDoors() {
        if(shape == 0) {
            // Shape 0 lays out a 4 by 3 grid from (-1.8, 2.8), spaced 1.8 across and 2 down, named
            // 1 to 12, with tap left at 5; for example, i=1 and j=2 give (1.8, 0.8), named 6.
            for(int i = 0; i < 4; i++) {
                for(int j = 0; j < 3; j++) {
                    GameObject door = (GameObject)Instantiate(doors, new Vector3(
                           -1.8f + (j * 1.8f), 2.8f - (i * 2), 0), Quaternion.identity);
                    door.name = (j + (i * 3) + 1).ToString();
                }
            }
        } else if(shape == 1) {
            // Shape 1 has seven doors named 0 to 6 and three taps.
            tap = 3;
            GameObject g0 = (GameObject)Instantiate(doors, new Vector3(-2.2f, 2.72f, 0), Quaternion.identity);
            g0.name = "0";
            GameObject g1 = (GameObject)Instantiate(doors, new Vector3(-1.12f, 1.45f, 0), Quaternion.identity);
            g1.name = "1";
            GameObject g2 = (GameObject)Instantiate(doors, new Vector3(2.2f, 2.72f, 0), Quaternion.identity);
            g2.name = "2";
            GameObject g3 = (GameObject)Instantiate(doors, new Vector3(1.12f, 1.45f, 0), Quaternion.identity);
            g3.name = "3";
            GameObject g4 = (GameObject)Instantiate(doors, new Vector3(0, 0.5f, 0), Quaternion.identity);
            g4.name = "4";
            GameObject g5 = (GameObject)Instantiate(doors, new Vector3(0, -1.2f, 0), Quaternion.identity);
            g5.name = "5";
            GameObject g6 = (GameObject)Instantiate(doors, new Vector3(0, -2.9f, 0), Quaternion.identity);
            g6.name = "6";
        } else if(shape == 2) {
            // Shape 2 has eight doors named 0 to 7 and four taps.
            tap = 4;
            GameObject g0 = (GameObject)Instantiate(doors, new Vector3(0, 2.8f, 0), Quaternion.identity);
            g0.name = "0";
            GameObject g1 = (GameObject)Instantiate(doors, new Vector3(-1.65f, 2f, 0), Quaternion.identity);
            g1.name = "1";
            GameObject g2 = (GameObject)Instantiate(doors, new Vector3(1.65f, 2f, 0), Quaternion.identity);
            g2.name = "2";
            
            GameObject g3 = (GameObject)Instantiate(doors, new Vector3(-1.7f, 0, 0), Quaternion.identity);
            g3.name = "3";
            GameObject g4 = (GameObject)Instantiate(doors, new Vector3(1.7f, 0, 0), Quaternion.identity);
            g4.name = "4";

            GameObject g5 = (GameObject)Instantiate(doors, new Vector3(-0.73f, -1.38f, 0), Quaternion.identity);
            g5.name = "5";
            GameObject g6 = (GameObject)Instantiate(doors, new Vector3(0.73f, -1.38f, 0), Quaternion.identity);
            g6.name = "6";
            GameObject g7 = (GameObject)Instantiate(doors, new Vector3(0, -3, 0), Quaternion.identity);
            g7.name = "7";
        }
        else if(shape == 3) {
            // Shape 3 has ten doors named 0 to 9 and four taps.
            tap = 4;
            GameObject g0 = (GameObject)Instantiate(doors, new Vector3(0, -2.5f, 0), Quaternion.identity);
            g0.name = "0";
            GameObject g1 = (GameObject)Instantiate(doors, new Vector3(-0.94f, -1.72f, 0), Quaternion.identity);
            g1.name = "1";
            GameObject g2 = (GameObject)Instantiate(doors, new Vector3(-1.98f, -0.9f, 0), Quaternion.identity);
            g2.name = "2";

            GameObject g3 = (GameObject)Instantiate(doors, new Vector3(-2.2f, 0.92f, 0), Quaternion.identity);
            g3.name = "3";
            GameObject g4 = (GameObject)Instantiate(doors, new Vector3(0.94f, -1.72f, 0), Quaternion.identity);
            g4.name = "4";
            GameObject g5 = (GameObject)Instantiate(doors, new Vector3(1.98f, -0.9f, 0), Quaternion.identity);
            g5.name = "5";

            GameObject g6 = (GameObject)Instantiate(doors, new Vector3(2.2f, 0.92f, 0), Quaternion.identity);
            g6.name = "6";
            GameObject g7 = (GameObject)Instantiate(doors, new Vector3(0, 0.55f, 0), Quaternion.identity);
            g7.name = "7";
            GameObject g8 = (GameObject)Instantiate(doors, new Vector3(-0.98f, 1.43f, 0), Quaternion.identity);
            g8.name = "8";
            GameObject g9 = (GameObject)Instantiate(doors, new Vector3(0.98f, 1.43f, 0), Quaternion.identity);
            g9.name = "9";
        }
    }

    /// <summary>
    /// Adds one elapsed second after the wait, then clears isCounting so Update can start the next one.
    /// </summary>
    IEnumerator CountSecond(float delay) {

        yield return new WaitForSeconds(delay);
        tempTime++;
        isCounting = false;
    }

    /// <summary>
    /// Returns isTap, which the button release sets to true and the loop clears when door is
    /// already in tapList; an empty list leaves it as it was.
    /// </summary>
    bool canTap(GameObject door) {

        for(int i = 0; i < tapList.Count; i++) {
            if(tapList[i] == door) {
                isTap = false;
            }
            if(i == tapList.Count) {
                isTap = true;
            }
        }
        return isTap;
    }

}
