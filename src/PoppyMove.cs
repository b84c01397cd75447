/*
 * Moves a piece toward endPosition each frame and, on arrival, replaces the grid cell at r, c with
 * a new power balloon in both Play's object matrix and its stone matrix.
 */
using UnityEngine;

public class PoppyMove : MonoBehaviour {

    bool isReached;

    public Vector3 endPosition;
    public float speed;
    public int r;
    public int c;
    bool flag;
    int rand;
    /// <summary>
    /// Indexes into play.balloon that are also stored in Play.stone; rand picks from the first
    /// three entries.
    /// </summary>
    int[] power = {13, 23, 33, 43};
    Play play;
    FillMatrix fm;


    void Awake() {
        play = GameObject.Find("GamePage").GetComponent<Play>();
        fm = GameObject.Find("GamePage").GetComponent<FillMatrix>();
        isReached = false;
    }

    void Start() {
        flag = false;
    }

    void Update() {
        // speed is the maximum distance per frame and is not scaled by frame time.
        transform.position = Vector3.MoveTowards(transform.position, endPosition, speed);
        if(transform.position == endPosition && isReached == false) {
            if(play.move == 0) {
                if(play.sparkEndGm != null && play.sparkEndGm.transform.position == play.sparkEndGm.GetComponent<PoppyMove>().endPosition) {
                    play.isPerformAction = true;
                }
            }
            // Destroy takes effect after the current frame, so the rest of this block still runs.
            Destroy(gameObject);
            Destroy(Play.gameObjectMatrix[r, c]);
            rand = Random.Range(0, 3);
            // Row 0 sits at the top: y = blockY + (row - 1 - r) * stoneHeight, so with row 9 and r
            // 0 the new balloon is at blockY + 8 * stoneHeight.
            Play.gameObjectMatrix[r, c] = (GameObject)Instantiate(play.balloon[power[rand]],
                                             new Vector3(Play.blockX + c * Play.stoneWidth,
                                                         Play.blockY + (Play.row - 1) * Play.stoneHeight - r * Play.stoneHeight
                                                         , 0), Quaternion.identity);
            Play.stone[r, c] = power[rand];
            isReached = true;

        }

    }

}
