/*
 * Moves an object each frame toward endPosition. In mode 1 it also handles the object reaching the
 * collection height of y 3.89: it plays effects, destroys itself and updates the collection
 * targets held by the Play component on "GamePage". Each target slot whose name matches this
 * object is finished when its remaining count is zero or below and its "TargetBallons" child is
 * empty. A finished slot has its circle destroyed and its collect object sent up to y 10. Boss
 * levels instead lower a health counter, shrink the boss and, at zero, enable a falling
 * BossCharacter.
 */
using UnityEngine;

public class Move : MonoBehaviour {

	/// <summary>
	/// Other code sets this to y 10 to lift a finished collect object off screen.
	/// </summary>
	public Vector3 endPosition;

	/// <summary>
	/// Distance covered per frame, not scaled by frame time; 0.1 covers 6 units a second at 60
	/// frames per second.
	/// </summary>
	public float speed;
	Play play;
	// Use this for initialization
	void Start () {
		// Needs an object named "GamePage" with a Play component in the scene.
		play = GameObject.Find ("GamePage").GetComponent<Play> ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// MoveTowards lands exactly on endPosition, which is what lets the exact y comparisons
		// below match.
		transform.position = Vector3.MoveTowards (transform.position, endPosition, speed);

		if (ModeScreen.Mode == 1) {
		
			// The sound restarts on every frame either exact value holds.
			if (transform.localScale == new Vector3 (0.29f, 0.29f, 0.29f)  || transform.position.y == 3.89f) {
			
				play.mysoundObject.transform.GetChild (3).GetComponent<AudioSource> ().Play ();
			}

			if (transform.position.y == 3.89f) {
			
				Instantiate (play.moveclassParticle, transform.position, Quaternion.identity);
			
				// Destroy takes effect at the end of the frame, so the rest of this Update still
				// runs and still sees this object's name.
				Destroy (transform.gameObject);
				// Slot i uses the same index into collectObject, circleUp, collectPosList and
				// TargetBallons' children.
				for (int i = 0; i < play.noOfBalloons; i++) {

					if (play.collectObject [i].name == gameObject.name) {

						if (play.totalNoOfBalloonToBeCollected [i] <= 0 && GameObject.Find ("TargetBallons").transform.GetChild (i).transform.childCount == 0) {

							Destroy (play.circleUp [i]);

							play.collectObject [i].GetComponent<Move> ().endPosition = new Vector3 (Play.collectPosList [i].x, 10, 0);	
							play.collectObject [i].GetComponent<Move> ().speed = 0.1f;

						}


					}
				}



				for (int k = 0; k < play.noOfCharacters; k++) {

					if (play.collectObject [k].name == gameObject.name) {

						if (play.totalNoOfCharacterToBeCollected [k] <= 0 && GameObject.Find ("TargetBallons").transform.GetChild (k).transform.childCount == 0) {

							Destroy (play.circleUp [k]);

							play.collectObject [k].GetComponent<Move> ().endPosition = new Vector3 (Play.collectPosList [k].x, 10, 0);	
							play.collectObject [k].GetComponent<Move> ().speed = 0.1f;
						}


					}
				}


				// Bird, fish and pearl levels use only slot 0 and a single counter.
				if (Play.isBird && play.collectObject [0].name == gameObject.name) {

					if (play.totalNoOfBirdToBeCollected <= 0 && GameObject.Find ("TargetBallons").transform.GetChild (0).transform.childCount == 0) {

						Destroy (play.circleUp [0]);

						play.collectObject [0].GetComponent<Move> ().endPosition = new Vector3 (Play.collectPosList [0].x, 10, 0);	
						play.collectObject [0].GetComponent<Move> ().speed = 0.1f;

					}


				}

				if (Play.isFish && play.collectObject [0].name == gameObject.name) {

					if (play.totalNoOfFishToBeCollected <= 0 && GameObject.Find ("TargetBallons").transform.GetChild (0).transform.childCount == 0) {

						Destroy (play.circleUp [0]);

						play.collectObject [0].GetComponent<Move> ().endPosition = new Vector3 (Play.collectPosList [0].x, 10, 0);	
						play.collectObject [0].GetComponent<Move> ().speed = 0.1f;

					}


				}



				if (Play.isPearl && play.collectObject [0].name == gameObject.name) {

					if (play.totalNoOfPearlToBeCollected <= 0 && GameObject.Find ("TargetBallons").transform.GetChild (0).transform.childCount == 0) {

						Destroy (play.circleUp [0]);

						play.collectObject [0].GetComponent<Move> ().endPosition = new Vector3 (Play.collectPosList [0].x, 10, 0);	
						play.collectObject [0].GetComponent<Move> ().speed = 0.1f;

					}


				}

				if (Play.isBoss && play.collectObject [0].name == gameObject.name) {

					// Each arrival costs one health point. For example, a scale of 1 with a
					// bossScale of 0.25 becomes 0.75, then 0.5. This guard stops health at zero.
					if (play.bossHealth > 0) {

						play.bossHealth--;

						print ("boss health " + play.bossHealth);

						play.collectObject [0].transform.localScale = new Vector3 (play.collectObject [0].transform.localScale.x - play.bossScale, play.collectObject [0].transform.localScale.y - play.bossScale, play.collectObject [0].transform.localScale.z);

						if (play.bossHealth == 0) {
							print ("boss --------");
							play.mysoundObject.transform.GetChild (4).GetComponent<AudioSource> ().Play ();

							play.collectObject [0].GetComponent<SpriteRenderer> ().enabled = false;

							// Adding a Rigidbody gives BossCharacter physics, with gravity on by
							// default, so it falls.
							GameObject.Find ("BossCharacter").AddComponent<Rigidbody> ();



							GameObject.Find ("BossCharacter").transform.GetChild (0).gameObject.SetActive (true);
							GameObject.Find ("BossCharacter").transform.GetChild (0).GetComponent <BossCharacter>().enabled = true;


						}

					}

				}

				for (int i = 0; i < play.noOfBirdFly; i++) {

					if (play.collectObject [i].name == gameObject.name) {

						if (play.totalNoOfBirdFlyToBeCollected [i] <= 0 && GameObject.Find ("TargetBallons").transform.GetChild (i).transform.childCount == 0) {

							Destroy (play.circleUp [i]);

							play.collectObject [i].GetComponent<Move> ().endPosition = new Vector3 (Play.collectPosList [i].x, 10, 0);	
							play.collectObject [i].GetComponent<Move> ().speed = 0.1f;


						}


					}
				}

				for (int i = 0; i < play.noOfBigBoss; i++) {

					if (play.collectObject [i].name == gameObject.name) {

						if (play.totalNoOfBigBossToBeCollected [i] <= 0 && GameObject.Find ("TargetBallons").transform.GetChild (i).transform.childCount == 0) {

							// Time stops only once all four big-boss slots are at zero or below,
							// so four entries are read whatever noOfBigBoss is.
							if (play.totalNoOfBigBossToBeCollected [0] <= 0 && play.totalNoOfBigBossToBeCollected [1] <= 0 && play.totalNoOfBigBossToBeCollected [2] <= 0 && play.totalNoOfBigBossToBeCollected [3] <= 0) {
							
								play.isTimeStop = true;
							}
							
							Destroy (play.circleUp [i]);

							play.mysoundObject.transform.GetChild (4).GetComponent<AudioSource> ().Play ();
							play.collectObject [i].GetComponent<SpriteRenderer> ().enabled = false;

							// With one big boss, the shared BossCharacter object is used. With
							// two, the slot index picks BigBossCharacter1 or BigBossCharacter2.
							if (play.noOfBigBoss == 1) {

								GameObject.Find ("BossCharacter").AddComponent<Rigidbody> ();
								GameObject.Find ("BossCharacter").transform.GetChild (0).gameObject.SetActive (true);

								GameObject.Find ("BossCharacter").transform.GetChild (0).GetComponent <BossCharacter>().enabled = true;

							}

							if (play.noOfBigBoss == 2) {

								if (i == 0) {

									GameObject.Find ("BigBossCharacter1").AddComponent<Rigidbody> ();
									GameObject.Find ("BigBossCharacter1").transform.GetChild (0).gameObject.SetActive (true);
									GameObject.Find ("BigBossCharacter1").transform.GetChild (0).GetComponent <BossCharacter>().enabled = true;


								} else if (i == 1) {

									GameObject.Find ("BigBossCharacter2").AddComponent<Rigidbody> ();

									GameObject.Find ("BigBossCharacter2").transform.GetChild (0).gameObject.SetActive (true);

									GameObject.Find ("BigBossCharacter2").transform.GetChild (0).GetComponent <BossCharacter>().enabled = true;

								}

							}




						}


					}
				}

				// Coin levels check no name, so any arriving object can finish slot 0.
				if (Play.isCoin) {

					if (play.totalNoOfCoinToBeCollected <= 0) {

						Destroy (play.circleUp [0]);

						play.collectObject [0].GetComponent<Move> ().endPosition = new Vector3 (Play.collectPosList [0].x, 10, 0);	
						play.collectObject [0].GetComponent<Move> ().speed = 0.1f;

					}


				}

			
			
			}
		


}
}
}
