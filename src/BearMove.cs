/*
 * Moves a bear toward endPosition each frame and, once it reaches a fixed local height, spawns a
 * particle, removes itself, decrements the matching collect counter on the shared Play component
 * and clears Play.isBearFly.
 */
using UnityEngine;

public class BearMove : MonoBehaviour {
 
    public Vector3 endPosition;

    public float speed;


    Play play;

	// Use this for initialization
	void Start () {

        play = GameObject.Find("GamePage").GetComponent<Play>();
	
	}
	
	// Update is called once per frame
	void Update () {

        // speed is a distance per frame, since MoveTowards is called without deltaTime.
        transform.position = Vector3.MoveTowards(transform.position, endPosition, speed);

        if (transform.localPosition.y == 3.89f)
        {
            Instantiate(play.moveclassParticle, transform.position, Quaternion.identity);

            Destroy(transform.gameObject);

            for(int i = 0; i < play.noOfBears; i ++){

                if (play.collectObject[i].name == transform.gameObject.name)
                {
                    play.totalNoOfBearToBeCollected[i]--;

                    // When a target's count reaches zero and its balloon holder under
                    // TargetBallons has no children left, that collect icon is sent up to y 10.
                    if (play.totalNoOfBearToBeCollected[i] <= 0 && GameObject.Find("TargetBallons").transform.GetChild(i).transform.childCount == 0)
                    {
                        Destroy(play.circleUp[i]);

                        play.collectObject[i].GetComponent<BearMove>().endPosition = new Vector3(Play.collectPosList[i].x, 10, 0);

                        play.collectObject[i].GetComponent<BearMove>().speed = 0.1f;

                        
                    }
                }
            }

            play.isBearFly = false;
        }
	}
}
