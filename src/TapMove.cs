/*
 * Handles a balloon the player taps: it checks the tap against the target counts kept on the
 * scene's Play component, pops the balloon, adds score and decides whether the level is complete
 * or failed. Behaviour depends on which of Play's static mode flags, isTap or isFruitNinja, is
 * set; in tap mode Update also moves the balloon toward endPosition each frame and removes it at y
 * = 6. Taps and movement are gated on a chain of static pause and game-state flags.
 */
using UnityEngine;

public class TapMove : MonoBehaviour
{
    /// <summary>
    /// speed is the largest step per frame, not per second, since no deltaTime is applied.
    /// </summary>
    public Vector3 endPosition;
    public float speed;
    /// <summary>
    /// Found in Start from the object named GamePage; without it, the first tap or y = 6 check
    /// throws.
    /// </summary>
    Play play;
	/// <summary>
	/// After the matching loop this is false when a slot matched and true when the loop ran out
	/// without a match.
	/// </summary>
	bool isDifferent ;

    // Use this for initialization
    void Start()
    {
        isDifferent = false;
        play = GameObject.Find("GamePage").GetComponent<Play>();
    }

    void OnMouseDown()
    {
        if (Play.isTap)
        {
            # region tap
			if (!paused_ButtonClick.ispaused) {
				if (!Play.isGoal) {
					if (!Play.isLevelComplete) {
						if (!Play.isLevelFailed) {
							if (!Play.isLevelFailedAlert) {
								if (!Play.isContinue) {
									if (!Play.isGameOver) {
							            // Check if current tapped object is equal to a collectObject
							            // (if yes its remaining count is reduced by one)
							            for (int i = 0; i < play.noOfTapBalloons; i++)
							            {
							                // Reset on each pass; with noOfTapBalloons at 0 the
							                // loop never runs and the flag keeps its previous
							                // value.
							                isDifferent = true;
											if (play.collectObject [i].name == gameObject.name && play.totalNoOfTapBalloonToBeCollected [i] > 0) {
												play.totalNoOfTapBalloonToBeCollected [i] -= 1;
												isDifferent = false;
											}
											// A used-up slot whose TargetBallons child has no
											// children loses its circleUp marker, and its icon is
											// sent up to y = 10. This runs for every slot visited
											// up to the matched one.
											if (play.totalNoOfTapBalloonToBeCollected [i] <= 0 && GameObject.Find ("TargetBallons").transform.GetChild (i).transform.childCount == 0) {
												Destroy (play.circleUp [i]);
												play.collectObject [i].GetComponent<Move> ().endPosition = new Vector3 (Play.collectPosList [i].x, 10f, 0);
												play.collectObject [i].GetComponent<Move> ().speed = 0.1f;

											}
							                if (isDifferent == false)
							                {
							                    // Jumping i past the limit stops at the first match,
							                    // so one tap decrements at most one slot; e.g.
							                    // counts 0 and 2, tapping slot 1's balloon passes
							                    // slot 0, decrements slot 1 to 1 and stops.
							                    i = play.noOfTapBalloons + 1;
							                }
                
							            }
										play.mysoundObject.transform.GetChild (7).GetComponent<AudioSource> ().Play ();	
										Instantiate (play.blastParticle, gameObject.transform.position, Quaternion.identity);
										// Destroy takes effect at the end of the frame, so the
										// score and outcome checks below still run.
										Destroy (gameObject.transform.gameObject);
										play.score += 50;

							            // Indexes 0 to 3 are read directly, so these arrays need
							            // at least four entries. A tap matching no slot with a
							            // count left, even a slot already at 0, fails the level.
							            if (play.totalNoOfTapBalloonToBeCollected[0] <= 0 && play.totalNoOfTapBalloonToBeCollected[1] <= 0 && play.totalNoOfTapBalloonToBeCollected[2] <= 0 && play.totalNoOfTapBalloonToBeCollected[3] <= 0)
							            {
							                Play.anim.Play("Breathing");
							                Play.isLevelComplete = true;
							                play.starValue = 3;
							            }
										else if (isDifferent == true)
							            {
							                Play.isLevelFailed = true;
							            }
									}
								}
							}
						}
					}
				}
			}
            #endregion
        }
        else if (Play.isFruitNinja)
        {
            #region Fruit ninja
			if (!paused_ButtonClick.ispaused) {
				if (!Play.isGoal) {
					if (!Play.isLevelComplete) {
						if (!Play.isLevelFailed) {
							if (!Play.isLevelFailedAlert) {
								if (!Play.isContinue) {
									if (!Play.isGameOver) {
							            for (int i = 0; i < play.noOfFruitNinjaBalloons; i++)
							            {
							                isDifferent = true;
							                if (play.collectObject[i].name == gameObject.name && play.totalNoOfFruitNinjaToBeCollected[i] > 0)
							                {
							                    play.totalNoOfFruitNinjaToBeCollected[i]--;
							                    isDifferent = false;
							                }
											if (play.totalNoOfFruitNinjaToBeCollected [i] <= 0 && GameObject.Find ("TargetBallons").transform.GetChild (i).transform.childCount == 0) {
												Destroy (play.circleUp [i]);
												play.collectObject [i].GetComponent<Move> ().endPosition = new Vector3 (Play.collectPosList [i].x, 10f, 0);
												play.collectObject [i].GetComponent<Move> ().speed = 0.1f;
											}
							                if (isDifferent == false)
							                {
							                    i = play.noOfFruitNinjaBalloons + 1;
							                }
							            }
										play.mysoundObject.transform.GetChild (7).GetComponent<AudioSource> ().Play ();
										Instantiate (play.blastParticle, gameObject.transform.position, Quaternion.identity);
										Destroy (gameObject.transform.gameObject);
										play.score += 50;
							            if (play.totalNoOfFruitNinjaToBeCollected[0] <= 0 && play.totalNoOfFruitNinjaToBeCollected[1] <= 0 && play.totalNoOfFruitNinjaToBeCollected[2] <= 0 && play.totalNoOfFruitNinjaToBeCollected[3] <= 0)
							            {
							                Play.anim.Play("Breathing");
							                Play.isLevelComplete = true;
							                play.starValue = 3;
							            }
										else if (isDifferent == true)
							            {
							                Play.isLevelFailed = true;
							            }
									}
								}
							}
						}
					}
				}
			}
            #endregion
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Play.isTap)
        {
            if (!paused_ButtonClick.ispaused)
            {
                if (!Play.isGoal)
                {
                    if (!Play.isLevelComplete)
                    {
                        if (!Play.isLevelFailed)
                        {
                            if (!Play.isLevelFailedAlert)
                            {
                                if (!Play.isContinue)
                                {
                                    if (!Play.isGameOver)
                                    {
                                        transform.position = Vector3.MoveTowards(transform.position, endPosition, speed);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Exact float equality: only a balloon landing precisely on y = 6, as MoveTowards does
            // at an endPosition of that height, passes. This check sits outside the pause gate.
            if (transform.position.y == 6)
            {
                //check if out of screen is taphit
                for (int i = 0; i < play.noOfTapBalloons; i++)
                {				
					// A balloon still needed by a slot leaving the screen fails the level.
					if (gameObject.name == play.collectObject[i].name && play.totalNoOfTapBalloonToBeCollected[i] > 0)
					{
						Play.isLevelFailed = true;
					}				
                }

                Destroy(transform.gameObject);
            }
        }
        else if (Play.isFruitNinja)
        {
            // In fruit ninja mode this script never moves the balloon; it only removes it at
            // exactly y = -6.
            if (transform.position.y == -6)
            {
                Destroy(transform.gameObject);
            }
        }
    }

}
