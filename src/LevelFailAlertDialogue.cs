/*
 * Shows a level-failed popup once Play raises its static alert flag, fills the popup with the
 * level's goals, slides it in and back out, and then tells Play the level has failed. Update polls
 * Play.isLevelFailedAlert every frame. On the first frame it is true, Update calls
 * orderCollection, which reads goal counts and arrays from the Play component found in Awake and
 * turns panels under diag on or off. Update then slides diag to y 0 and starts HideThenFail. That
 * coroutine slides diag to y 2 and, about 1.8 seconds after it starts, sets Play.isLevelFailed and
 * clears Play.isLevelFailedAlert.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Unity component that needs diag to have at least twelve children, one goal panel for each index
/// from 0 to 11. Each panel holds up to three slots, and each slot's own first two children are
/// switched on and off as a pair.
/// </summary>
public class LevelFailAlertDialogue : MonoBehaviour {

	/// <summary>
	/// Root of the popup, moved by iTween, whose children 0 to 11 are the goal panels. Each tween
	/// reads x from the current position, so only the vertical placement changes.
	/// </summary>
	public GameObject diag;
	/// <summary>
	/// Starts false as a default bool field and becomes true on the first fill; both
	/// orderCollection and Update set it.
	/// </summary>
	private bool isFilled;
	/// <summary>
	/// The Play component on the object named GamePage. Every goal count and array, the target
	/// score, the seconds and the moves come from it, while the alert, fail, boss and time-mode
	/// flags are read as statics on Play.
	/// </summary>
	private Play myplay;

	// Use this for initialization
	void Awake () {
		// GameObject.Find returns null when no active object has that name, and GetComponent on
		// that null throws, leaving myplay unset. The lookup is done once and the reference is
		// reused by every fill.
		myplay=GameObject.Find("GamePage").GetComponent<Play>();
	}
	
	// Update is called once per frame
	public void Update () {
		// Update runs every frame, so isFilled is what makes the popup show only once per alert. isFilled
		// is never reset in this class, so a second alert on the same instance does nothing unless
		// the object is recreated.
		if(Play.isLevelFailedAlert&&!isFilled){
			// Filling happens in the same frame as the slide-in below, before anything is drawn,
			// so the popup first appears with its panels already chosen.
			orderCollection();
			// This is set after orderCollection returns. orderCollection checks and sets isFilled
			// itself, so it must be called while isFilled is still false, or it fills in nothing.
			isFilled=true;
			// Slides diag to y 0 in 0.4 seconds with an ease that overshoots and settles.
			// orderCollection has just issued its own MoveTo to the same spot, taking 1.5 seconds
			// at a linear pace.
			iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x,0,0), "time",0.4, "easetype", iTween.EaseType.easeOutBack));
			// The coroutine belongs to this component, so deactivating its GameObject or
			// destroying it before the coroutine ends stops both the slide-out and the flag
			// changes.
			StartCoroutine(HideThenFail());
		}
	}

	/// <summary>
	/// The 1.5 second wait counts from the frame Update started the coroutine, so it includes the
	/// 0.4 second slide-in. Adding the 0.3 second slide-out makes 1.5 + 0.3 = 1.8 seconds before
	/// the flags flip. WaitForSeconds runs on scaled time, so with Time.timeScale at 0 the popup
	/// would stay on screen.
	/// </summary>
	IEnumerator HideThenFail(){
		yield return new WaitForSeconds(1.5f);
		// Moves diag up to y 2 with an ease that pulls back before leaving; x again comes from the
		// current position.
		iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x,2,0), "time",0.3, "easetype", iTween.EaseType.easeInBack));
		// Waits exactly the length of the slide-out, so the fail flag is raised only after the
		// popup has left its place.
		yield return new WaitForSeconds(0.3f);
		// isLevelFailed is raised before the alert flag is cleared. Clearing the alert flag also
		// makes Update's condition false, although isFilled already blocks a second run.
		Play.isLevelFailed=true;
		Play.isLevelFailedAlert=false;
	}

	/// <summary>
	/// Chooses which of the twelve panels under diag stays visible and fills in that panel's slots.
	/// Each matching goal block hides all eleven other panels and never turns its own panel on, so
	/// the panel it fills must already be active. If two blocks match, each hides the other's panel
	/// and neither is left showing. Within a panel, a slot shows child 1 when its remaining count
	/// is above zero, and child 0 when the count is zero or less.
	/// </summary>
	private void orderCollection(){
		// This guards against filling in twice. It relies on the caller passing in isFilled as false.
		if(!isFilled){
			// Set before any GetChild call, so an exception partway through still leaves the popup
			// marked as filled.
			isFilled=true;
			// Balloon goals use panel 0. Counts other than 1, 2 or 3 pass this check but match no
			// branch, so panel 0 is left as it was for them.
			if(myplay.noOfBalloons>0){
				if(myplay.noOfBalloons==3){
					// These eleven calls hide every panel except panel 0. GetChild throws if diag
					// has fewer children than the index asked for.
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					// In the three-slot layout, slot i takes its sprite name from balloonIndex[i],
					// so balloonIndex needs at least three entries.
					diag.transform.GetChild(0).GetChild(0).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					diag.transform.GetChild(0).GetChild(1).GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
					diag.transform.GetChild(0).GetChild(2).GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();

					// Example: with counts {2, 0, 1}, slots 0 and 2 show child 1 and slot 1 shows
					// child 0. totalNoOfBalloonToBeCollected needs at least noOfBalloons entries.
					for(int i=0;i<myplay.noOfBalloons;i++){
						if(myplay.totalNoOfBalloonToBeCollected[i]>0){
							diag.transform.GetChild(0).GetChild(i).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(0).GetChild(i).GetChild(1).gameObject.SetActive(true);
						}else{
							diag.transform.GetChild(0).GetChild(i).GetChild(0).gameObject.SetActive(true);
							diag.transform.GetChild(0).GetChild(i).GetChild(1).gameObject.SetActive(false);
						}
					}
				}else if(myplay.noOfBalloons==2){
					// Same panel hiding as in the three-slot branch; only the slot layout differs
					// below.
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					// The two-slot layout hides the middle slot and moves the outer two to x -120
					// and x 120 at y 140, so the pair sits evenly on either side of the centre.
					diag.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(0).GetChild(0).transform.localPosition=new Vector3(-120,140,0);
					diag.transform.GetChild(0).GetChild(2).transform.localPosition=new Vector3(120,140,0);
					
					diag.transform.GetChild(0).GetChild(0).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					// Slot 2 is fed from index 1 rather than 2 because the middle slot is skipped;
					// the same shift applies to the count check for slot 2 below.
					diag.transform.GetChild(0).GetChild(2).GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
					
					if(myplay.totalNoOfBalloonToBeCollected[0]>0){
						diag.transform.GetChild(0).GetChild(0).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(0).GetChild(0).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(0).GetChild(0).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(0).GetChild(0).GetChild(1).gameObject.SetActive(false);
					}
					
					if(myplay.totalNoOfBalloonToBeCollected[1]>0){
						diag.transform.GetChild(0).GetChild(2).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(0).GetChild(2).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(0).GetChild(2).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(0).GetChild(2).GetChild(1).gameObject.SetActive(false);
					}
				}else if(myplay.noOfBalloons==1){
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);

					// The one-slot layout keeps only the middle slot at its existing position and
					// feeds it from index 0.
					diag.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
					
					diag.transform.GetChild(0).GetChild(1).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					
					if(myplay.totalNoOfBalloonToBeCollected[0]>0){
						diag.transform.GetChild(0).GetChild(1).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(0).GetChild(1).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(0).GetChild(1).GetChild(1).gameObject.SetActive(false);
					}
				}
			}
			// Character goals use panel 1 and only its first two slots. A count above 2 matches no
			// branch and leaves panel 1 as it was.
			if(myplay.noOfCharacters>0){
				if(myplay.noOfCharacters==2){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					// The sprite name is the prefix plus the number, so a characterNo[0] of 4
					// gives the name character_4.
					diag.transform.GetChild(1).GetChild(0).GetComponent<UISprite>().spriteName="character_"+myplay.characterNo[0].ToString();
					diag.transform.GetChild(1).GetChild(1).GetComponent<UISprite>().spriteName="character_"+myplay.characterNo[1].ToString();
					
					if(myplay.totalNoOfCharacterToBeCollected[0]>0){
						diag.transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(false);
					}
					
					if(myplay.totalNoOfCharacterToBeCollected[1]>0){
						diag.transform.GetChild(1).GetChild(1).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(1).GetChild(1).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(1).GetChild(1).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(1).GetChild(1).GetChild(1).gameObject.SetActive(false);
					}
				}
				else if(myplay.noOfCharacters==1){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);

					// With one character, slot 1 is hidden and slot 0 is moved to x 0, y 100 so it
					// sits centred. The three-slot panels handle this case by reusing their middle
					// slot instead.
					diag.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
					
					diag.transform.GetChild(1).GetChild(0).transform.localPosition=new Vector3(0,100,0);
					
					diag.transform.GetChild(1).GetChild(0).GetComponent<UISprite>().spriteName="character_"+myplay.characterNo[0].ToString();

					if(myplay.totalNoOfCharacterToBeCollected[0]>0){
						diag.transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(false);
					}
				}
			}

			// Bird goals use panel 2, which has one slot and one total, so there is no layout
			// step, and the slot's sprite is not changed here.
			if(myplay.totalNoOfBirdToBeCollected>0){
				diag.transform.GetChild(0).gameObject.SetActive(false);
				diag.transform.GetChild(1).gameObject.SetActive(false);
				diag.transform.GetChild(3).gameObject.SetActive(false);
				diag.transform.GetChild(4).gameObject.SetActive(false);
				diag.transform.GetChild(5).gameObject.SetActive(false);
				diag.transform.GetChild(6).gameObject.SetActive(false);
				diag.transform.GetChild(7).gameObject.SetActive(false);
				diag.transform.GetChild(8).gameObject.SetActive(false);
				diag.transform.GetChild(9).gameObject.SetActive(false);
				diag.transform.GetChild(10).gameObject.SetActive(false);
				diag.transform.GetChild(11).gameObject.SetActive(false);

				if(myplay.totalNoOfBirdToBeCollected>0){
					diag.transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(true);
				}else{
					diag.transform.GetChild(2).GetChild(0).GetChild(0).gameObject.SetActive(true);
					diag.transform.GetChild(2).GetChild(0).GetChild(1).gameObject.SetActive(false);
				}
			}

			// Fish goals work the same way on panel 3, switching child 0 and child 1 of its one
			// slot.
			if(myplay.totalNoOfFishToBeCollected>0){
				diag.transform.GetChild(0).gameObject.SetActive(false);
				diag.transform.GetChild(1).gameObject.SetActive(false);
				diag.transform.GetChild(2).gameObject.SetActive(false);
				diag.transform.GetChild(4).gameObject.SetActive(false);
				diag.transform.GetChild(5).gameObject.SetActive(false);
				diag.transform.GetChild(6).gameObject.SetActive(false);
				diag.transform.GetChild(7).gameObject.SetActive(false);
				diag.transform.GetChild(8).gameObject.SetActive(false);
				diag.transform.GetChild(9).gameObject.SetActive(false);
				diag.transform.GetChild(10).gameObject.SetActive(false);
				diag.transform.GetChild(11).gameObject.SetActive(false);

				if(myplay.totalNoOfFishToBeCollected>0){
					diag.transform.GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(3).GetChild(0).GetChild(1).gameObject.SetActive(true);
				}else{
					diag.transform.GetChild(3).GetChild(0).GetChild(0).gameObject.SetActive(true);
					diag.transform.GetChild(3).GetChild(0).GetChild(1).gameObject.SetActive(false);
				}
			}

			// Pearl goals work the same way on panel 4.
			if(myplay.totalNoOfPearlToBeCollected>0){
				diag.transform.GetChild(0).gameObject.SetActive(false);
				diag.transform.GetChild(1).gameObject.SetActive(false);
				diag.transform.GetChild(2).gameObject.SetActive(false);
				diag.transform.GetChild(3).gameObject.SetActive(false);
				diag.transform.GetChild(5).gameObject.SetActive(false);
				diag.transform.GetChild(6).gameObject.SetActive(false);
				diag.transform.GetChild(7).gameObject.SetActive(false);
				diag.transform.GetChild(8).gameObject.SetActive(false);
				diag.transform.GetChild(9).gameObject.SetActive(false);
				diag.transform.GetChild(10).gameObject.SetActive(false);
				diag.transform.GetChild(11).gameObject.SetActive(false);

				if(myplay.totalNoOfPearlToBeCollected>0){
					diag.transform.GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(4).GetChild(0).GetChild(1).gameObject.SetActive(true);
				}else{
					diag.transform.GetChild(4).GetChild(0).GetChild(0).gameObject.SetActive(true);
					diag.transform.GetChild(4).GetChild(0).GetChild(1).gameObject.SetActive(false);
				}
			}

			// The boss check reads the static Play.isBoss rather than a count on myplay, and it
			// fills the one slot of panel 5.
			if(Play.isBoss){
				diag.transform.GetChild(0).gameObject.SetActive(false);
				diag.transform.GetChild(1).gameObject.SetActive(false);
				diag.transform.GetChild(2).gameObject.SetActive(false);
				diag.transform.GetChild(3).gameObject.SetActive(false);
				diag.transform.GetChild(4).gameObject.SetActive(false);
				diag.transform.GetChild(6).gameObject.SetActive(false);
				diag.transform.GetChild(7).gameObject.SetActive(false);
				diag.transform.GetChild(8).gameObject.SetActive(false);
				diag.transform.GetChild(9).gameObject.SetActive(false);
				diag.transform.GetChild(10).gameObject.SetActive(false);
				diag.transform.GetChild(11).gameObject.SetActive(false);
				
				// The boss slot's sprite comes from balloonIndex[0], so that array needs an entry
				// even on a boss level.
				diag.transform.GetChild(5).GetChild(0).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();

				// Health above zero switches on child 1 of the slot, the same way remaining counts
				// are shown in the other panels.
				if(myplay.bossHealth>0){
					diag.transform.GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(5).GetChild(0).GetChild(1).gameObject.SetActive(true);
				}else{
					diag.transform.GetChild(5).GetChild(0).GetChild(0).gameObject.SetActive(true);
					diag.transform.GetChild(5).GetChild(0).GetChild(1).gameObject.SetActive(false);
				}
			}

			// Score goals use panel 6. In that panel, child 0 is the marker slot, and children 1
			// and 2 are the two labels that get the goal text.
			if(myplay.targetScore>0){
				diag.transform.GetChild(0).gameObject.SetActive(false);
				diag.transform.GetChild(1).gameObject.SetActive(false);
				diag.transform.GetChild(2).gameObject.SetActive(false);
				diag.transform.GetChild(3).gameObject.SetActive(false);
				diag.transform.GetChild(4).gameObject.SetActive(false);
				diag.transform.GetChild(5).gameObject.SetActive(false);
				diag.transform.GetChild(7).gameObject.SetActive(false);
				diag.transform.GetChild(8).gameObject.SetActive(false);
				diag.transform.GetChild(9).gameObject.SetActive(false);
				diag.transform.GetChild(10).gameObject.SetActive(false);
				diag.transform.GetChild(11).gameObject.SetActive(false);
				// Time mode reports seconds, and any other mode reports moves. For example, a
				// targetScore of 5000 with seconds at 60 gives "Score 5000 in 60 seconds".
				if(Play.isTimeMode){
					diag.transform.GetChild(6).GetChild(1).GetComponent<UILabel>().text="Score "+myplay.targetScore+" in "+myplay.seconds+" seconds";
					// Both labels under panel 6 get the same text, so any change to the wording
					// has to be made on both lines of each branch.
					diag.transform.GetChild(6).GetChild(2).GetComponent<UILabel>().text="Score "+myplay.targetScore+" in "+myplay.seconds+" seconds";
				}else{
					diag.transform.GetChild(6).GetChild(1).GetComponent<UILabel>().text="Score "+myplay.targetScore+" in "+myplay.move+" moves";
					diag.transform.GetChild(6).GetChild(2).GetComponent<UILabel>().text="Score "+myplay.targetScore+" in "+myplay.move+" moves";
				}
				if(myplay.targetScore>0){
					diag.transform.GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(6).GetChild(0).GetChild(1).gameObject.SetActive(true);
				}else{
					diag.transform.GetChild(6).GetChild(0).GetChild(0).gameObject.SetActive(true);
					diag.transform.GetChild(6).GetChild(0).GetChild(1).gameObject.SetActive(false);
				}
			}

			// Flying-bird goals use panel 7 with the same three-, two- and one-slot layouts as the
			// balloons, but the slot sprites come from birdNo.
			if(myplay.noOfBirdFly>0){
				if(myplay.noOfBirdFly==3){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					diag.transform.GetChild(7).GetChild(0).GetComponent<UISprite>().spriteName=myplay.birdNo[0].ToString();
					diag.transform.GetChild(7).GetChild(1).GetComponent<UISprite>().spriteName=myplay.birdNo[1].ToString();
					diag.transform.GetChild(7).GetChild(2).GetComponent<UISprite>().spriteName=myplay.birdNo[2].ToString();
					
					// The loop bound is noOfBirdFly, which is 3 here, so
					// totalNoOfBirdFlyToBeCollected needs three entries, and birdNo needs three
					// for the names above.
					for(int i=0;i<myplay.noOfBirdFly;i++){
						if(myplay.totalNoOfBirdFlyToBeCollected[i]>0){
							diag.transform.GetChild(7).GetChild(i).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(7).GetChild(i).GetChild(1).gameObject.SetActive(true);
						}else{
							diag.transform.GetChild(7).GetChild(i).GetChild(0).gameObject.SetActive(true);
							diag.transform.GetChild(7).GetChild(i).GetChild(1).gameObject.SetActive(false);
						}
					}
				}else if(myplay.noOfBirdFly==2){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					// Same two-slot placement as on panel 0: the middle slot is hidden and the
					// outer slots go to x -120 and x 120 at y 140, fed from indices 0 and 1.
					diag.transform.GetChild(7).GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(7).GetChild(0).transform.localPosition=new Vector3(-120,140,0);
					diag.transform.GetChild(7).GetChild(2).transform.localPosition=new Vector3(120,140,0);
					diag.transform.GetChild(7).GetChild(0).GetComponent<UISprite>().spriteName=myplay.birdNo[0].ToString();
					diag.transform.GetChild(7).GetChild(2).GetComponent<UISprite>().spriteName=myplay.birdNo[1].ToString();
					
					if(myplay.totalNoOfBirdFlyToBeCollected[0]>0){
						diag.transform.GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(7).GetChild(0).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(7).GetChild(0).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(7).GetChild(0).GetChild(1).gameObject.SetActive(false);
					}
					
					if(myplay.totalNoOfBirdFlyToBeCollected[1]>0){
						diag.transform.GetChild(7).GetChild(2).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(7).GetChild(2).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(7).GetChild(2).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(7).GetChild(2).GetChild(1).gameObject.SetActive(false);
					}
				}else if(myplay.noOfBirdFly==1){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					// In the one-slot case only the middle slot stays, and it is fed from
					// birdNo[0] and the first flying-bird count.
					diag.transform.GetChild(7).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(7).GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(7).GetChild(1).GetComponent<UISprite>().spriteName=myplay.birdNo[0].ToString();
					
					if(myplay.totalNoOfBirdFlyToBeCollected[0]>0){
						diag.transform.GetChild(7).GetChild(1).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(7).GetChild(1).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(7).GetChild(1).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(7).GetChild(1).GetChild(1).gameObject.SetActive(false);
					}
				}
			}

			// Bear goals use panel 9 with the same three layouts. Their slot sprites are taken
			// from balloonIndex, and their counts from totalNoOfBearToBeCollected.
			if(myplay.noOfBears>0){
				if(myplay.noOfBears==3){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					diag.transform.GetChild(9).GetChild(0).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					diag.transform.GetChild(9).GetChild(1).GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
					diag.transform.GetChild(9).GetChild(2).GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();
					
					// Slot i here reads totalNoOfBearToBeCollected[i] for i from 0 to 2.
					for(int i=0;i<myplay.noOfBears;i++){
						if(myplay.totalNoOfBearToBeCollected[i]>0){
							diag.transform.GetChild(9).GetChild(i).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(9).GetChild(i).GetChild(1).gameObject.SetActive(true);
						}else{
							diag.transform.GetChild(9).GetChild(i).GetChild(0).gameObject.SetActive(true);
							diag.transform.GetChild(9).GetChild(i).GetChild(1).gameObject.SetActive(false);
						}
					}
				}else if(myplay.noOfBears==2){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					diag.transform.GetChild(9).GetChild(1).gameObject.SetActive(false);
					// Outer slots of panel 9 go to x -120 and x 120 at y 140, and slot 2 takes
					// index 1.
					diag.transform.GetChild(9).GetChild(0).transform.localPosition=new Vector3(-120,140,0);
					diag.transform.GetChild(9).GetChild(2).transform.localPosition=new Vector3(120,140,0);
					diag.transform.GetChild(9).GetChild(0).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					diag.transform.GetChild(9).GetChild(2).GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
					
					if(myplay.totalNoOfBearToBeCollected[0]>0){
						diag.transform.GetChild(9).GetChild(0).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(9).GetChild(0).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(9).GetChild(0).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(9).GetChild(0).GetChild(1).gameObject.SetActive(false);
					}
					
					if(myplay.totalNoOfBearToBeCollected[1]>0){
						diag.transform.GetChild(9).GetChild(2).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(9).GetChild(2).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(9).GetChild(2).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(9).GetChild(2).GetChild(1).gameObject.SetActive(false);
					}
				}else if(myplay.noOfBears==1){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					// Only the middle slot of panel 9 stays visible, fed from index 0.
					diag.transform.GetChild(9).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(9).GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(9).GetChild(1).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					
					if(myplay.totalNoOfBearToBeCollected[0]>0){
						diag.transform.GetChild(9).GetChild(1).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(9).GetChild(1).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(9).GetChild(1).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(9).GetChild(1).GetChild(1).gameObject.SetActive(false);
					}
				}

			}

			// Big boss goals use panel 10, laid out like the bear panel, with counts from
			// totalNoOfBigBossToBeCollected and sprites from balloonIndex.
			if(myplay.noOfBigBoss>0){
				if(myplay.noOfBigBoss==3){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					diag.transform.GetChild(10).GetChild(0).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					diag.transform.GetChild(10).GetChild(1).GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
					diag.transform.GetChild(10).GetChild(2).GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();
					
					for(int i=0;i<myplay.noOfBigBoss;i++){
						if(myplay.totalNoOfBigBossToBeCollected[i]>0){
							diag.transform.GetChild(10).GetChild(i).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(10).GetChild(i).GetChild(1).gameObject.SetActive(true);
						}else{
							diag.transform.GetChild(10).GetChild(i).GetChild(0).gameObject.SetActive(true);
							diag.transform.GetChild(10).GetChild(i).GetChild(1).gameObject.SetActive(false);
						}
					}
				}else if(myplay.noOfBigBoss==2){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					diag.transform.GetChild(10).GetChild(1).gameObject.SetActive(false);
					// Outer slots of panel 10 go to x -120 and x 120 at y 140, and slot 2 takes
					// index 1.
					diag.transform.GetChild(10).GetChild(0).transform.localPosition=new Vector3(-120,140,0);
					diag.transform.GetChild(10).GetChild(2).transform.localPosition=new Vector3(120,140,0);
					diag.transform.GetChild(10).GetChild(0).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					diag.transform.GetChild(10).GetChild(2).GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
					
					if(myplay.totalNoOfBigBossToBeCollected[0]>0){
						diag.transform.GetChild(10).GetChild(0).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(10).GetChild(0).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(10).GetChild(0).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(10).GetChild(0).GetChild(1).gameObject.SetActive(false);
					}
					
					if(myplay.totalNoOfBigBossToBeCollected[1]>0){
						diag.transform.GetChild(10).GetChild(2).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(10).GetChild(2).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(10).GetChild(2).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(10).GetChild(2).GetChild(1).gameObject.SetActive(false);
					}
				}else if(myplay.noOfBigBoss==1){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(8).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					// Only the middle slot of panel 10 stays visible, fed from index 0.
					diag.transform.GetChild(10).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(10).GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(10).GetChild(1).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					
					if(myplay.totalNoOfBigBossToBeCollected[0]>0){
						diag.transform.GetChild(10).GetChild(1).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(10).GetChild(1).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(10).GetChild(1).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(10).GetChild(1).GetChild(1).gameObject.SetActive(false);
					}
				}
			}

			// Coin goals use panel 11, the last child, which has one slot. This is the only block
			// that leaves child 11 untouched.
			if(myplay.totalNoOfCoinToBeCollected>0){
				diag.transform.GetChild(0).gameObject.SetActive(false);
				diag.transform.GetChild(1).gameObject.SetActive(false);
				diag.transform.GetChild(2).gameObject.SetActive(false);
				diag.transform.GetChild(3).gameObject.SetActive(false);
				diag.transform.GetChild(4).gameObject.SetActive(false);
				diag.transform.GetChild(5).gameObject.SetActive(false);
				diag.transform.GetChild(6).gameObject.SetActive(false);
				diag.transform.GetChild(7).gameObject.SetActive(false);
				diag.transform.GetChild(8).gameObject.SetActive(false);
				diag.transform.GetChild(9).gameObject.SetActive(false);
				diag.transform.GetChild(10).gameObject.SetActive(false);

				if(myplay.totalNoOfCoinToBeCollected>0){
					diag.transform.GetChild(11).GetChild(0).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(11).GetChild(0).GetChild(1).gameObject.SetActive(true);
				}else{
					diag.transform.GetChild(11).GetChild(0).GetChild(0).gameObject.SetActive(true);
					diag.transform.GetChild(11).GetChild(0).GetChild(1).gameObject.SetActive(false);
				}
			}


			// Save-balloon goals use panel 8 and run last, after all the other blocks. The hide
			// calls list panel 10 before panel 9; each call only deactivates, so their order has
			// no effect.
			if(myplay.noOfSaveBalloons>0){
				if(myplay.noOfSaveBalloons==3){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					
					// As in the other three-slot panels, slot i takes balloonIndex[i], so three
					// entries are needed.
					diag.transform.GetChild(8).GetChild(0).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					diag.transform.GetChild(8).GetChild(1).GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
					diag.transform.GetChild(8).GetChild(2).GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();
					
					for(int i=0;i<myplay.noOfSaveBalloons;i++){
						if(myplay.totalNoOfSaveBalloonToBeCollected[i]>0){
							diag.transform.GetChild(8).GetChild(i).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(8).GetChild(i).GetChild(1).gameObject.SetActive(true);
						}else{
							diag.transform.GetChild(8).GetChild(i).GetChild(0).gameObject.SetActive(true);
							diag.transform.GetChild(8).GetChild(i).GetChild(1).gameObject.SetActive(false);
						}
					}
				}else if(myplay.noOfSaveBalloons==2){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					// Two-slot layout as in the other three-slot panels: the middle slot is hidden
					// and the outer ones move to x -120 and x 120 at y 140.
					diag.transform.GetChild(8).GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(8).GetChild(0).transform.localPosition=new Vector3(-120,140,0);
					diag.transform.GetChild(8).GetChild(2).transform.localPosition=new Vector3(120,140,0);
					diag.transform.GetChild(8).GetChild(0).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					diag.transform.GetChild(8).GetChild(2).GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
					
					if(myplay.totalNoOfSaveBalloonToBeCollected[0]>0){
						diag.transform.GetChild(8).GetChild(0).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(8).GetChild(0).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(8).GetChild(0).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(8).GetChild(0).GetChild(1).gameObject.SetActive(false);
					}
					
					if(myplay.totalNoOfSaveBalloonToBeCollected[1]>0){
						diag.transform.GetChild(8).GetChild(2).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(8).GetChild(2).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(8).GetChild(2).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(8).GetChild(2).GetChild(1).gameObject.SetActive(false);
					}
				}else if(myplay.noOfSaveBalloons==1){
					diag.transform.GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(1).gameObject.SetActive(false);
					diag.transform.GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(3).gameObject.SetActive(false);
					diag.transform.GetChild(4).gameObject.SetActive(false);
					diag.transform.GetChild(5).gameObject.SetActive(false);
					diag.transform.GetChild(6).gameObject.SetActive(false);
					diag.transform.GetChild(7).gameObject.SetActive(false);
					diag.transform.GetChild(10).gameObject.SetActive(false);
					diag.transform.GetChild(9).gameObject.SetActive(false);
					diag.transform.GetChild(11).gameObject.SetActive(false);
					
					// Only the middle slot of panel 8 stays visible, fed from index 0 and the
					// first save-balloon count.
					diag.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
					diag.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
					diag.transform.GetChild(8).GetChild(1).GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
					
					if(myplay.totalNoOfSaveBalloonToBeCollected[0]>0){
						diag.transform.GetChild(8).GetChild(1).GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(8).GetChild(1).GetChild(1).gameObject.SetActive(true);
					}else{
						diag.transform.GetChild(8).GetChild(1).GetChild(0).gameObject.SetActive(true);
						diag.transform.GetChild(8).GetChild(1).GetChild(1).gameObject.SetActive(false);
					}}
			}

			// Once the panels are set, diag is sent to y 0 over 1.5 seconds at a steady pace.
			// Right after this returns, Update issues a 0.4 second MoveTo to the same spot.
			iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x,0,0), "time",1.5, "easetype", iTween.EaseType.linear));
		}
	}
}
