/*
 * Fills and animates a goal panel. While the static Play.isGoal is true and isFilled is false,
 * Update reads ModeScreen.Mode and the goal counts on the Play component found in Awake,
 * deactivates the panel's other child groups, writes sprite names and counts into one group, then
 * slides the panel to world y = 0 and plays a sound. The first primary mouse release with the
 * panel at or above y = 0 slides it up to y = 2, replays a clip and starts EndGoalAfterSlide,
 * which clears Play.isGoal and isFilled after 0.3 s. Child indices are hard-coded, so the panel
 * hierarchy must match them.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Owns one goal panel. It needs an object named GamePage carrying Play and an object named
/// SoundObject in the scene, and it reads the static goal flags on Play and ModeScreen on every
/// frame.
/// </summary>
public class GoalDialogueAnim : MonoBehaviour
{
	/// <summary>
	/// Root of the goal panel, read by child index. Groups 0 to 12 are its direct children. Inside
	/// the multi-slot groups (0, 7, 8, 9, 10 and 12), children 0 to 2 are item slots, each a
	/// UISprite whose children 1 and 2 are count labels, and child 3 holds the two caption labels.
	/// Reordering children in the scene changes which group or label each line writes.
	/// </summary>
	public GameObject diag;
	
	/// <summary>
	/// Counts primary mouse releases seen while the panel's world y is at or above 0. Only the
	/// release that takes it to exactly 1 starts the slide-out. Nothing in this class resets it.
	/// </summary>
	private int releaseCount;
	/// <summary>
	/// Play component on the object named GamePage, set once in Awake. Every goal count, index
	/// array and goal sprite source read in Update comes from it, and so do the AudioSource and
	/// sound manager used in Start and on release.
	/// </summary>
	private Play myplay;
	/// <summary>
	/// Set when the panel is filled and shown. It keeps the setup below from running every frame
	/// while Play.isGoal stays true. EndGoalAfterSlide clears it together with Play.isGoal.
	/// </summary>
	private bool isFilled=false;
	
	/// <summary>
	/// Unity runs Awake before Start, so myplay is in place before Start plays the opening clip and
	/// before Update reads goal counts.
	/// </summary>
	void Awake()
	{
		// GameObject.Find returns null when no active object is named GamePage, and calling
		// GetComponent on that null throws. myplay is then left unset, and Start and Update fail
		// on their first access to it. The object must also carry a Play component.
		myplay=GameObject.Find("GamePage").GetComponent<Play>();
	}
	
	/// <summary>
	/// Plays clip 15 of the sound manager once, when the component starts. It uses the same
	/// AudioSource and clip that the release handler replays when the panel leaves.
	/// </summary>
	void Start () 
	{
		// The clip must be assigned before Play, because AudioSource.Play starts whatever clip is
		// assigned and restarts it if it is already playing. Index 15 must exist in myclip, or
		// this line throws.
		myplay.mysoundObject.GetComponent<AudioSource>().clip=myplay.mysoundManager.myclip[15];
		myplay.mysoundObject.GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Does two independent jobs each frame. The first is the fill-and-show step, gated by
	/// Play.isGoal and isFilled so that it runs once per goal. The second is the release check,
	/// which runs whether or not a goal is active. Layout choices use the counts and flags as they
	/// stand at fill time, so later changes show only on the next fill.
	/// </summary>
	public void Update()
	{
		// Play.isGoal is a static set outside this class. While it stays true, this block is
		// entered every frame. Only the isFilled gate below keeps the layout from being redone and
		// the tween and sound from restarting.
		if(Play.isGoal==true)
		{
			if(isFilled==false)
			{
				// Set before any layout work. If a GetChild call or an array index inside throws,
				// the next frame skips the block instead of failing again every frame. In that
				// case the panel stays partly filled and is not slid in.
				isFilled=true;
				
				// Mode 1 runs a chain of independent if blocks, not else-ifs, one per goal type.
				// Each block deactivates every top-level group except its own, and none calls
				// SetActive(true). So when two tested counts are positive, the later block also
				// hides the earlier block's group, and nothing hidden by a previous fill is
				// switched back on.
				if(ModeScreen.Mode==1)
				{
					// Balloon goals use group 0 with its three slots. A count above 3 passes this
					// test but matches no branch below, so the block changes nothing. A count of 0
					// or less skips the block.
					if(myplay.noOfBalloons>0)
					{  
						// Three balloons. The three slots keep their scene positions and take
						// index 0, 1 and 2 of balloonIndex and of totalNoOfBalloonToBeCollected,
						// so both arrays need at least three entries.
						if(myplay.noOfBalloons==3)
						{
							// Hides groups 1 to 12 and leaves group 0 as it is. Group 0 is not
							// activated here, so it shows only if it is already active in the
							// scene.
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							// The sprite name is the balloonIndex entry converted to text, so an
							// entry of 4 selects the sprite named "4".
							diag.transform.GetChild(0).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							// Child 1 and child 2 of the slot both receive the same count text. If
							// either label is changed, the other must be changed with it.
							diag.transform.GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(0).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[0].ToString();
		
							diag.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(0).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[1].ToString();
							diag.transform.GetChild(0).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[1].ToString();
		
							diag.transform.GetChild(0).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();
							diag.transform.GetChild(0).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[2].ToString();
							diag.transform.GetChild(0).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[2].ToString();
		
							// The caption pair under child 3 of the group gets the plural wording
							// used by the two- and three-item layouts.
							diag.transform.GetChild(0).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Collect Us!";
							diag.transform.GetChild(0).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Collect us!";
						
						}
						else if(myplay.noOfBalloons==2)
						{
							// Two balloons. The middle slot is dropped and the two outer slots
							// show the goals: data index 0 goes to slot 0 and index 1 goes to slot
							// 2.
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							// Slot 1 is hidden, and slots 0 and 2 are set to local x = -120 and x
							// = 120 at y = 410, so the pair sits centred in the group. The
							// transforms keep these positions after this fill.
							diag.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(0).GetChild(0).transform.localPosition=new Vector3(-120,410,0);
							diag.transform.GetChild(0).GetChild(2).transform.localPosition=new Vector3(120,410,0);
							
							diag.transform.GetChild(0).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(0).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(0).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[0].ToString();
		
							// Slot 2 shows the second goal, index 1 of both arrays, because slot 1
							// is hidden in this layout.
							diag.transform.GetChild(0).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(0).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[1].ToString();
							diag.transform.GetChild(0).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[1].ToString();
							diag.transform.GetChild(0).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Collect Us!";
							diag.transform.GetChild(0).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Collect us!";
							
						}
						else if(myplay.noOfBalloons==1)
						{
							// One balloon. Both outer slots are hidden, and the centre slot (child
							// 1) carries index 0. This centres the single item without moving any
							// transform.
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							diag.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
							
							diag.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(0).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(0).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBalloonToBeCollected[0].ToString();
							// Singular caption for a single target.
							diag.transform.GetChild(0).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Collect Me!";
							diag.transform.GetChild(0).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Collect Me!";
							
						}
					}
					
					// Character goals use group 1. This group has only two slots, at children 0
					// and 1, and keeps its caption pair at child 2 rather than child 3. A count
					// other than 1 or 2 leaves the group untouched.
					if(myplay.noOfCharacters>0)
					{
						if(myplay.noOfCharacters==2)
						{
							// Hides group 0 and groups 2 to 12. With two characters, both slots
							// keep their scene positions, because nothing is repositioned in this
							// branch.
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							// Character sprites are looked up by a name with a "character_"
							// prefix, so a characterNo entry of 2 selects the sprite
							// "character_2".
							diag.transform.GetChild(1).GetChild(0).gameObject.GetComponent<UISprite>().spriteName="character_"+myplay.characterNo[0].ToString();
							diag.transform.GetChild(1).GetChild(1).gameObject.GetComponent<UISprite>().spriteName="character_"+myplay.characterNo[1].ToString();
							
							// Counts come from totalNoOfCharacterToBeCollected at the same index
							// as the sprite, so characterNo and that count array must match entry
							// for entry.
							diag.transform.GetChild(1).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfCharacterToBeCollected[0].ToString();
							diag.transform.GetChild(1).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfCharacterToBeCollected[0].ToString();
							diag.transform.GetChild(1).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfCharacterToBeCollected[1].ToString();
							diag.transform.GetChild(1).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfCharacterToBeCollected[1].ToString();
		
							// This group's caption is child 2, unlike the three-slot groups, which
							// keep it at child 3.
							diag.transform.GetChild(1).GetChild(2).GetChild(0).gameObject.GetComponent<UILabel>().text="Bring Us Up!";
							diag.transform.GetChild(1).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text="Bring Us Up!";
						}
						else if(myplay.noOfCharacters==1)
						{
							// One character. Slot 1 is hidden and slot 0 is moved to local (0,
							// 345, 0) to centre it, since this group has no middle slot to reuse.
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							diag.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(1).GetChild(0).transform.localPosition=new Vector3(0,345,0);
							
							diag.transform.GetChild(1).GetChild(0).gameObject.GetComponent<UISprite>().spriteName="character_"+myplay.characterNo[0].ToString();
							diag.transform.GetChild(1).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfCharacterToBeCollected[0].ToString();
							diag.transform.GetChild(1).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfCharacterToBeCollected[0].ToString();
							diag.transform.GetChild(1).GetChild(2).GetChild(0).gameObject.GetComponent<UILabel>().text="Bring Me Up!";
							diag.transform.GetChild(1).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text="Bring Me Up!";
							
						}
					}
					
					// Bird goals use group 2, with a single counter object at child 0 and the
					// caption at child 1. The total is one plain number rather than an array, and
					// no sprite is set, so the icon is whatever the scene holds.
					if(myplay.totalNoOfBirdToBeCollected>0)
					{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							// Both labels under the counter get the same total; a total of 12
							// makes both read "12".
							diag.transform.GetChild(2).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdToBeCollected.ToString();
							diag.transform.GetChild(2).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdToBeCollected.ToString();
							
							diag.transform.GetChild(2).GetChild(1).GetChild(0).gameObject.GetComponent<UILabel>().text="Take Me to Home";
							diag.transform.GetChild(2).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text="Take Me to Home";
					}
					
					// Fish goals use group 3, with the same counter-and-caption layout and the
					// same caption text as the bird group.
					if(myplay.totalNoOfFishToBeCollected>0)
					{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							diag.transform.GetChild(3).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFishToBeCollected.ToString();
							diag.transform.GetChild(3).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFishToBeCollected.ToString();
							
							diag.transform.GetChild(3).GetChild(1).GetChild(0).gameObject.GetComponent<UILabel>().text="Take Me to Home";
							diag.transform.GetChild(3).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text="Take Me to Home";
					}
					
					// Pearl goals use group 4, laid out like the bird and fish groups, with a
					// singular collect caption.
					if(myplay.totalNoOfPearlToBeCollected>0)
					{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							diag.transform.GetChild(4).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfPearlToBeCollected.ToString();
							diag.transform.GetChild(4).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfPearlToBeCollected.ToString();
							
							diag.transform.GetChild(4).GetChild(1).GetChild(0).gameObject.GetComponent<UILabel>().text="Collect Me!";
							diag.transform.GetChild(4).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text="Collect Me!";
					}
					
					// Boss levels are selected by the static Play.isBoss flag rather than by a
					// count. They use group 5, whose child 0 is the sprite and child 1 holds the
					// caption pair. No count labels are written for this group.
					if(Play.isBoss==true)
					{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							// The boss icon reuses balloonIndex[0] as its sprite name, so
							// balloonIndex needs at least one entry on boss levels.
							diag.transform.GetChild(5).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(5).GetChild(1).GetChild(0).gameObject.GetComponent<UILabel>().text="Drop Me Down";
							diag.transform.GetChild(5).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text="Drop Me Down";
					}
					
					// Score goals use group 6, where the two text labels are direct children 0 and
					// 1 rather than sitting under a caption object. Any positive targetScore
					// selects this block.
					if(myplay.targetScore>0)
					{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							// Play.isTimeMode chooses the limit. With targetScore 1500 and seconds
							// 90 the text reads "Score 1500 in 90 seconds"; otherwise, with move
							// at 20, it reads "Score 1500 in 20 moves". The values are read once,
							// at fill time.
							if(Play.isTimeMode==true)
							{
								diag.transform.GetChild(6).GetChild(0).gameObject.GetComponent<UILabel>().text="Score " + myplay.targetScore.ToString() + " in " + myplay.seconds.ToString() + " seconds" ;			
								diag.transform.GetChild(6).GetChild(1).gameObject.GetComponent<UILabel>().text="Score " + myplay.targetScore.ToString() + " in " + myplay.seconds.ToString() + " seconds" ;			
							
							}
							else 
							{
								diag.transform.GetChild(6).GetChild(0).gameObject.GetComponent<UILabel>().text="Score " + myplay.targetScore.ToString() + " in " + myplay.move.ToString() + " moves" ;			
								diag.transform.GetChild(6).GetChild(1).gameObject.GetComponent<UILabel>().text="Score " + myplay.targetScore.ToString() + " in " + myplay.move.ToString() + " moves" ;			
							}
					}
					
					// Bird-fly goals use group 7 with the three-slot pattern, but take their
					// sprite names from birdNo and their counts from
					// totalNoOfBirdFlyToBeCollected.
					if(myplay.noOfBirdFly>0)
					{
						if(myplay.noOfBirdFly==3)
						{
							// Hides groups 0 to 6 and groups 8 to 12, keeping only group 7.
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							// The sprite name is the birdNo entry as text. For each slot, birdNo
							// and totalNoOfBirdFlyToBeCollected are read at the same index.
							diag.transform.GetChild(7).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.birdNo[0].ToString();
							diag.transform.GetChild(7).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[0].ToString();
							diag.transform.GetChild(7).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[0].ToString();
		
							diag.transform.GetChild(7).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.birdNo[1].ToString();
							diag.transform.GetChild(7).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[1].ToString();
							diag.transform.GetChild(7).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[1].ToString();
		
							diag.transform.GetChild(7).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.birdNo[2].ToString();
							diag.transform.GetChild(7).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[2].ToString();
							diag.transform.GetChild(7).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[2].ToString();
		
							diag.transform.GetChild(7).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Bring Us Up!";
							diag.transform.GetChild(7).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Bring Us Up!";
						}
						else if(myplay.noOfBirdFly==2)
						{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							// Same two-item layout as the balloon group: slot 1 hidden, outer
							// slots at x = -120 and 120. Here the pair sits at local y = 350
							// rather than the 410 used by the other three-slot groups.
							diag.transform.GetChild(7).GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(7).GetChild(0).transform.localPosition=new Vector3(-120,350,0);
							diag.transform.GetChild(7).GetChild(2).transform.localPosition=new Vector3(120,350,0);
							
							diag.transform.GetChild(7).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.birdNo[0].ToString();
							diag.transform.GetChild(7).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[0].ToString();
							diag.transform.GetChild(7).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[0].ToString();
		
							diag.transform.GetChild(7).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.birdNo[1].ToString();
							diag.transform.GetChild(7).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[1].ToString();
							diag.transform.GetChild(7).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[1].ToString();
							
							diag.transform.GetChild(7).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Bring Us Up!";
							diag.transform.GetChild(7).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Bring Us Up!";
						}
						else if(myplay.noOfBirdFly==1)
						{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							// Only the centre slot stays active; it carries index 0 and gets the
							// singular caption.
							diag.transform.GetChild(7).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(7).GetChild(2).gameObject.SetActive(false);
							
							diag.transform.GetChild(7).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.birdNo[0].ToString();
							diag.transform.GetChild(7).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[0].ToString();
							diag.transform.GetChild(7).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBirdFlyToBeCollected[0].ToString();
							
							diag.transform.GetChild(7).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Bring Me Up!";
							diag.transform.GetChild(7).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Bring Me Up!";
							
						}
					}
					
					// Bear goals use group 9 with the three-slot layout. Sprites come from
					// balloonIndex, while counts come from totalNoOfBearToBeCollected.
					if(myplay.noOfBears>0)
					{
						if(myplay.noOfBears==3)
						{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							// Sprite and count share an index, so slot 0 takes balloonIndex[0] and
							// totalNoOfBearToBeCollected[0].
							diag.transform.GetChild(9).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(9).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[0].ToString();
							diag.transform.GetChild(9).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[0].ToString();
		
							diag.transform.GetChild(9).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(9).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[1].ToString();
							diag.transform.GetChild(9).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[1].ToString();
		
							diag.transform.GetChild(9).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();
							diag.transform.GetChild(9).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[2].ToString();
							diag.transform.GetChild(9).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[2].ToString();
		
							diag.transform.GetChild(9).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Dig Us!";
							diag.transform.GetChild(9).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Dig us!";
						}
						else if(myplay.noOfBears==2)
						{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							// Two bears. Slot 1 is hidden, and slots 0 and 2 go to local x = -120
							// and 120 at y = 410.
							diag.transform.GetChild(9).GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(9).GetChild(0).transform.localPosition=new Vector3(-120,410,0);
							diag.transform.GetChild(9).GetChild(2).transform.localPosition=new Vector3(120,410,0);
							
							diag.transform.GetChild(9).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(9).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[0].ToString();
							diag.transform.GetChild(9).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[0].ToString();
		
							diag.transform.GetChild(9).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(9).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[1].ToString();
							diag.transform.GetChild(9).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[1].ToString();
		
							diag.transform.GetChild(9).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Dig Us!";
							diag.transform.GetChild(9).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Dig us!";
						}
						else if(myplay.noOfBears==1)
						{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							// One bear. Only slot 1 is left active, filled from index 0.
							diag.transform.GetChild(9).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(9).GetChild(2).gameObject.SetActive(false);
							
							diag.transform.GetChild(9).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(9).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[0].ToString();
							diag.transform.GetChild(9).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBearToBeCollected[0].ToString();
							
							diag.transform.GetChild(9).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Dig Me!";
							diag.transform.GetChild(9).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Dig Me!";
						}
					}
					
					// Big-boss goals use group 10 with the three-slot layout, taking sprites from
					// balloonIndex and counts from totalNoOfBigBossToBeCollected. This block is
					// separate from the Play.isBoss block, and both can run in one fill.
					if(myplay.noOfBigBoss>0)
					{
						if(myplay.noOfBigBoss==3)
						{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							diag.transform.GetChild(10).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(10).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[0].ToString();
							diag.transform.GetChild(10).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[0].ToString();
		
							diag.transform.GetChild(10).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(10).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[1].ToString();
							diag.transform.GetChild(10).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[1].ToString();
		
							diag.transform.GetChild(10).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();
							diag.transform.GetChild(10).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[2].ToString();
							diag.transform.GetChild(10).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[2].ToString();
		
							diag.transform.GetChild(10).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Drop Us!";
							diag.transform.GetChild(10).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Drop us!";
						}
						else if(myplay.noOfBigBoss==2)
						{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							// Middle slot hidden and outer slots placed at x = -120 and 120, y =
							// 410, as in the other two-item layouts.
							diag.transform.GetChild(10).GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(10).GetChild(0).transform.localPosition=new Vector3(-120,410,0);
							diag.transform.GetChild(10).GetChild(2).transform.localPosition=new Vector3(120,410,0);
							
							diag.transform.GetChild(10).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(10).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[0].ToString();
							diag.transform.GetChild(10).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[0].ToString();
		
							diag.transform.GetChild(10).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(10).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[1].ToString();
							diag.transform.GetChild(10).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[1].ToString();
		
							diag.transform.GetChild(10).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Drop Us!";
							diag.transform.GetChild(10).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Drop us!";
						}
						else if(myplay.noOfBigBoss==1)
						{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							// Single big boss. The outer slots are hidden and the centre slot
							// takes index 0.
							diag.transform.GetChild(10).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(10).GetChild(2).gameObject.SetActive(false);
							
							diag.transform.GetChild(10).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(10).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[0].ToString();
							diag.transform.GetChild(10).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfBigBossToBeCollected[0].ToString();
		
							diag.transform.GetChild(10).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Drop Me!";
							diag.transform.GetChild(10).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Drop Me!";
						}
					}
					
					// Coin goals use group 11 with a single counter and a caption, like the bird,
					// fish and pearl groups. The total is one plain number.
					if(myplay.totalNoOfCoinToBeCollected>0)
					{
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
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							diag.transform.GetChild(11).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfCoinToBeCollected.ToString();
							diag.transform.GetChild(11).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfCoinToBeCollected.ToString();
							
							diag.transform.GetChild(11).GetChild(1).GetChild(0).gameObject.GetComponent<UILabel>().text="Collect Me!";
							diag.transform.GetChild(11).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text="Collect Me!";
					}
					
					// Save-balloon goals use group 8 with the three-slot layout, taking sprites
					// from balloonIndex and counts from totalNoOfSaveBalloonToBeCollected. Mode 3
					// repeats this block unchanged.
					if(myplay.noOfSaveBalloons>0)
					{
						if(myplay.noOfSaveBalloons==3)
						{
							diag.transform.GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(2).gameObject.SetActive(false);
							diag.transform.GetChild(3).gameObject.SetActive(false);
							diag.transform.GetChild(4).gameObject.SetActive(false);
							diag.transform.GetChild(5).gameObject.SetActive(false);
							diag.transform.GetChild(6).gameObject.SetActive(false);
							diag.transform.GetChild(7).gameObject.SetActive(false);
							diag.transform.GetChild(9).gameObject.SetActive(false);
							diag.transform.GetChild(10).gameObject.SetActive(false);
							diag.transform.GetChild(11).gameObject.SetActive(false);
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							diag.transform.GetChild(8).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(8).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(8).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
		
							diag.transform.GetChild(8).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(8).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[1].ToString();
							diag.transform.GetChild(8).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[1].ToString();
		
							diag.transform.GetChild(8).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();
							diag.transform.GetChild(8).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[2].ToString();
							diag.transform.GetChild(8).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[2].ToString();
		
							diag.transform.GetChild(8).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Save Us!";
							diag.transform.GetChild(8).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Save us!";
						
						}
						else if(myplay.noOfSaveBalloons==2)
						{
							diag.transform.GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(2).gameObject.SetActive(false);
							diag.transform.GetChild(3).gameObject.SetActive(false);
							diag.transform.GetChild(4).gameObject.SetActive(false);
							diag.transform.GetChild(5).gameObject.SetActive(false);
							diag.transform.GetChild(6).gameObject.SetActive(false);
							diag.transform.GetChild(7).gameObject.SetActive(false);
							diag.transform.GetChild(9).gameObject.SetActive(false);
							diag.transform.GetChild(10).gameObject.SetActive(false);
							diag.transform.GetChild(11).gameObject.SetActive(false);
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							// Two-item layout: slot 1 hidden, slots 0 and 2 at x = -120 and 120, y
							// = 410.
							diag.transform.GetChild(8).GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(8).GetChild(0).transform.localPosition=new Vector3(-120,410,0);
							diag.transform.GetChild(8).GetChild(2).transform.localPosition=new Vector3(120,410,0);
							
							diag.transform.GetChild(8).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(8).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(8).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
		
							diag.transform.GetChild(8).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(8).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[1].ToString();
							diag.transform.GetChild(8).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[1].ToString();
							diag.transform.GetChild(8).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Save Us!";
							diag.transform.GetChild(8).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Save us!";
							
						}
						else if(myplay.noOfSaveBalloons==1)
						{
							diag.transform.GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(2).gameObject.SetActive(false);
							diag.transform.GetChild(3).gameObject.SetActive(false);
							diag.transform.GetChild(4).gameObject.SetActive(false);
							diag.transform.GetChild(5).gameObject.SetActive(false);
							diag.transform.GetChild(6).gameObject.SetActive(false);
							diag.transform.GetChild(7).gameObject.SetActive(false);
							diag.transform.GetChild(9).gameObject.SetActive(false);
							diag.transform.GetChild(10).gameObject.SetActive(false);
							diag.transform.GetChild(11).gameObject.SetActive(false);
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							// One-item layout: the outer slots are hidden and slot 1 carries index
							// 0.
							diag.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
							
							diag.transform.GetChild(8).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(8).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(8).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(8).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Save Me!";
							diag.transform.GetChild(8).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Save Me!";
							
						}
					}
					
					// Tap-balloon goals use group 12 with the three-slot layout, taking sprites
					// from balloonIndex and counts from totalNoOfTapBalloonToBeCollected.
					if(myplay.noOfTapBalloons>0)
					{
						if(myplay.noOfTapBalloons==3)
						{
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
							diag.transform.GetChild(11).gameObject.SetActive(false);
							
							
							diag.transform.GetChild(12).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(12).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(12).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[0].ToString();
		
							diag.transform.GetChild(12).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(12).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[1].ToString();
							diag.transform.GetChild(12).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[1].ToString();
		
							diag.transform.GetChild(12).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();
							diag.transform.GetChild(12).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[2].ToString();
							diag.transform.GetChild(12).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[2].ToString();
		
							diag.transform.GetChild(12).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Tap Us, Dont Miss!";
							diag.transform.GetChild(12).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Tap us, Dont Miss!";
						
						}
						else if(myplay.noOfTapBalloons==2)
						{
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
							diag.transform.GetChild(11).gameObject.SetActive(false);
							
							
							// Slot 1 is hidden and the outer slots move to x = -120 and 120 at y =
							// 410. The fruit-ninja block below writes to the same transforms.
							diag.transform.GetChild(12).GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(12).GetChild(0).transform.localPosition=new Vector3(-120,410,0);
							diag.transform.GetChild(12).GetChild(2).transform.localPosition=new Vector3(120,410,0);
							
							diag.transform.GetChild(12).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(12).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(12).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[0].ToString();
		
							diag.transform.GetChild(12).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(12).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[1].ToString();
							diag.transform.GetChild(12).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[1].ToString();
		
							diag.transform.GetChild(12).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Tap Us, Dont Miss!";
							diag.transform.GetChild(12).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Tap us, Dont Miss!";
							
						}
						else if(myplay.noOfTapBalloons==1)
						{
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
							diag.transform.GetChild(11).gameObject.SetActive(false);
							
							diag.transform.GetChild(12).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(12).GetChild(2).gameObject.SetActive(false);
							
							diag.transform.GetChild(12).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(12).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(12).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(12).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Tap Me, Dont Miss!";
							diag.transform.GetChild(12).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Tap Me, Dont Miss!";
							
						}
					}
					
					// Fruit-ninja goals share group 12 with the tap-balloon block. If both counts
					// are positive, this block runs second and overwrites the sprites, counts and
					// caption written above, but any slot the tap block hid stays hidden.
					if(myplay.noOfFruitNinjaBalloons>0)
					{
						if(myplay.noOfFruitNinjaBalloons==3)
						{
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
							diag.transform.GetChild(11).gameObject.SetActive(false);
							
							
							// Counts come from totalNoOfFruitNinjaToBeCollected; sprites still
							// come from balloonIndex at the same index.
							diag.transform.GetChild(12).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(12).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[0].ToString();
							diag.transform.GetChild(12).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[0].ToString();
		
							diag.transform.GetChild(12).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(12).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[1].ToString();
							diag.transform.GetChild(12).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[1].ToString();
		
							diag.transform.GetChild(12).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();
							diag.transform.GetChild(12).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[2].ToString();
							diag.transform.GetChild(12).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[2].ToString();
		
							diag.transform.GetChild(12).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Tap Us !";
							diag.transform.GetChild(12).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Tap us !";
						
						}
						else if(myplay.noOfFruitNinjaBalloons==2)
						{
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
							diag.transform.GetChild(11).gameObject.SetActive(false);
							
							
							diag.transform.GetChild(12).GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(12).GetChild(0).transform.localPosition=new Vector3(-120,410,0);
							diag.transform.GetChild(12).GetChild(2).transform.localPosition=new Vector3(120,410,0);
							
							diag.transform.GetChild(12).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(12).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[0].ToString();
							diag.transform.GetChild(12).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[0].ToString();
		
							diag.transform.GetChild(12).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(12).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[1].ToString();
							diag.transform.GetChild(12).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[1].ToString();
		
							diag.transform.GetChild(12).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Tap Us !";
							diag.transform.GetChild(12).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Tap us !";
							
						}
						else if(myplay.noOfFruitNinjaBalloons==1)
						{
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
							diag.transform.GetChild(11).gameObject.SetActive(false);
							
							// One item: only slot 1 remains active, carrying index 0, with the
							// singular caption.
							diag.transform.GetChild(12).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(12).GetChild(2).gameObject.SetActive(false);
							
							diag.transform.GetChild(12).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(12).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[0].ToString();
							diag.transform.GetChild(12).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfFruitNinjaToBeCollected[0].ToString();
							diag.transform.GetChild(12).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Tap Me !";
							diag.transform.GetChild(12).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Tap Me !";
							
						}
					}
				}
				else if(ModeScreen.Mode==2)
				{
							// Mode 2 shows group 8 only, with no count checks, and turns it into a
							// caption-only panel.
							diag.transform.GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(2).gameObject.SetActive(false);
							diag.transform.GetChild(3).gameObject.SetActive(false);
							diag.transform.GetChild(4).gameObject.SetActive(false);
							diag.transform.GetChild(5).gameObject.SetActive(false);
							diag.transform.GetChild(6).gameObject.SetActive(false);
							diag.transform.GetChild(7).gameObject.SetActive(false);
							diag.transform.GetChild(9).gameObject.SetActive(false);
							diag.transform.GetChild(10).gameObject.SetActive(false);
							diag.transform.GetChild(11).gameObject.SetActive(false);
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							// All three slots of group 8 are hidden, so the caption object at
							// child 3 is the only visible part of this group.
							diag.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(8).GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
							
							
							diag.transform.GetChild(8).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(8).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfTapBalloonToBeCollected[0].ToString();
							// Both caption labels receive the same text in this mode.
							diag.transform.GetChild(8).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Save Balloons!";
							diag.transform.GetChild(8).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Save Balloons!";
							
							
							// These lines set world position, not the localPosition used by the
							// layout code elsewhere, so both caption labels are placed at world
							// (0, -2.3, 0) whatever the panel's position. They are descendants of
							// diag, so the slide-in tween below then shifts them by the same
							// amount the panel moves.
							diag.transform.GetChild(8).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().transform.position=new Vector3(0,-2.3f,0);
							diag.transform.GetChild(8).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().transform.position=new Vector3(0,-2.3f,0);
				}
				else if(ModeScreen.Mode==3)
				{
					// Mode 3 shows only the save-balloon group, using the same one-, two- and
					// three-item layouts as the Mode 1 save-balloon block. Any other Mode value
					// fills nothing, but the tween and sound below still run.
					if(myplay.noOfSaveBalloons>0)
					{
						if(myplay.noOfSaveBalloons==3)
						{
						// Hides groups 0 to 7 and groups 9 to 12. The three slots of group 8 keep
						// their scene positions.
						diag.transform.GetChild(0).gameObject.SetActive(false);
						diag.transform.GetChild(1).gameObject.SetActive(false);
						diag.transform.GetChild(2).gameObject.SetActive(false);
						diag.transform.GetChild(3).gameObject.SetActive(false);
						diag.transform.GetChild(4).gameObject.SetActive(false);
						diag.transform.GetChild(5).gameObject.SetActive(false);
						diag.transform.GetChild(6).gameObject.SetActive(false);
						diag.transform.GetChild(7).gameObject.SetActive(false);
						diag.transform.GetChild(9).gameObject.SetActive(false);
						diag.transform.GetChild(10).gameObject.SetActive(false);
						diag.transform.GetChild(11).gameObject.SetActive(false);
						diag.transform.GetChild(12).gameObject.SetActive(false);
						
						
						diag.transform.GetChild(8).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
						diag.transform.GetChild(8).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
						diag.transform.GetChild(8).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
	
						diag.transform.GetChild(8).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
						diag.transform.GetChild(8).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[1].ToString();
						diag.transform.GetChild(8).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[1].ToString();
	
						diag.transform.GetChild(8).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[2].ToString();
						diag.transform.GetChild(8).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[2].ToString();
						diag.transform.GetChild(8).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[2].ToString();
	
						diag.transform.GetChild(8).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Save Us!";
						diag.transform.GetChild(8).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Save us!";
						
						}
						else if(myplay.noOfSaveBalloons==2)
						{
							diag.transform.GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(2).gameObject.SetActive(false);
							diag.transform.GetChild(3).gameObject.SetActive(false);
							diag.transform.GetChild(4).gameObject.SetActive(false);
							diag.transform.GetChild(5).gameObject.SetActive(false);
							diag.transform.GetChild(6).gameObject.SetActive(false);
							diag.transform.GetChild(7).gameObject.SetActive(false);
							diag.transform.GetChild(9).gameObject.SetActive(false);
							diag.transform.GetChild(10).gameObject.SetActive(false);
							diag.transform.GetChild(11).gameObject.SetActive(false);
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							
							// Two-item layout: slot 1 hidden, slots 0 and 2 at local x = -120 and
							// 120, y = 410.
							diag.transform.GetChild(8).GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(8).GetChild(0).transform.localPosition=new Vector3(-120,410,0);
							diag.transform.GetChild(8).GetChild(2).transform.localPosition=new Vector3(120,410,0);
							
							diag.transform.GetChild(8).GetChild(0).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(8).GetChild(0).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(8).GetChild(0).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
		
							diag.transform.GetChild(8).GetChild(2).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[1].ToString();
							diag.transform.GetChild(8).GetChild(2).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[1].ToString();
							diag.transform.GetChild(8).GetChild(2).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[1].ToString();
							diag.transform.GetChild(8).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Save Us!";
							diag.transform.GetChild(8).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Save us!";
							
						}
						else if(myplay.noOfSaveBalloons==1)
						{
							diag.transform.GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(1).gameObject.SetActive(false);
							diag.transform.GetChild(2).gameObject.SetActive(false);
							diag.transform.GetChild(3).gameObject.SetActive(false);
							diag.transform.GetChild(4).gameObject.SetActive(false);
							diag.transform.GetChild(5).gameObject.SetActive(false);
							diag.transform.GetChild(6).gameObject.SetActive(false);
							diag.transform.GetChild(7).gameObject.SetActive(false);
							diag.transform.GetChild(9).gameObject.SetActive(false);
							diag.transform.GetChild(10).gameObject.SetActive(false);
							diag.transform.GetChild(11).gameObject.SetActive(false);
							diag.transform.GetChild(12).gameObject.SetActive(false);
							
							// One-item layout: the outer slots are hidden and slot 1 carries index
							// 0.
							diag.transform.GetChild(8).GetChild(0).gameObject.SetActive(false);
							diag.transform.GetChild(8).GetChild(2).gameObject.SetActive(false);
							
							diag.transform.GetChild(8).GetChild(1).gameObject.GetComponent<UISprite>().spriteName=myplay.balloonIndex[0].ToString();
							diag.transform.GetChild(8).GetChild(1).GetChild(1).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(8).GetChild(1).GetChild(2).gameObject.GetComponent<UILabel>().text=myplay.totalNoOfSaveBalloonToBeCollected[0].ToString();
							diag.transform.GetChild(8).GetChild(3).GetChild(0).gameObject.GetComponent<UILabel>().text="Save Me!";
							diag.transform.GetChild(8).GetChild(3).GetChild(1).gameObject.GetComponent<UILabel>().text="Save Me!";
							
						}
					}
					
				}
						
				// Slides the panel to world y = 0 over 0.4 s at a constant rate, keeping its
				// current x and setting z to 0. Reaching y = 0 is what lets the release check
				// below pass.
				iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x,0,0), "time", 0.4f, "easetype", iTween.EaseType.linear));
				// Plays the AudioSource on child 6 of the object named SoundObject, which is
				// looked up by name on each fill. A missing object or child makes this throw after
				// isFilled is already set, after the tween has been started.
				GameObject.Find("SoundObject").transform.GetChild(6).GetComponent<AudioSource>().Play();
			}
		}
		
		// Runs every frame outside the isGoal check, so a primary-button release can close the
		// panel whenever it sits at or above y = 0. GetMouseButtonUp is true only in the frame the
		// button is let go.
		if(Input.GetMouseButtonUp(0))
		{
			// Compares the panel's world y with 0, the target of the slide-in tween above.
			if(diag.transform.position.y>=0)
			{
				releaseCount++;
				// Only the release that brings the count to exactly 1 starts the slide-out, the
				// coroutine and the sound. Later releases still pass the test above but leave the
				// panel where it is.
				if(releaseCount==1)
				{
					// Sends the panel up to y = 2 over 0.3 s with a back-out ease. EndGoalAfterSlide waits the
					// same 0.3 s before releasing the game, so play resumes as the panel leaves.
					iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x,2f,0), "time", 0.3f, "easetype", iTween.EaseType.easeInBack));
					// Play.isGoal stays true while the coroutine waits, so the fill block stays
					// skipped during the slide-out and cannot start a new slide-in halfway
					// through.
					StartCoroutine(EndGoalAfterSlide());
					
					// Replays clip 15, the same clip Start plays, from the beginning on the shared
					// AudioSource.
					myplay.mysoundObject.GetComponent<AudioSource>().clip=myplay.mysoundManager.myclip[15];
					myplay.mysoundObject.GetComponent<AudioSource>().Play();
				}
			}
		}
	}

	/// <summary>
	/// Waits out the slide-out, then resets the two flags that gate the fill step. A later true
	/// Play.isGoal then fills and shows the panel again.
	/// </summary>
	IEnumerator EndGoalAfterSlide()
	{
		// WaitForSeconds counts scaled time, so with Time.timeScale at 0 the wait never ends and
		// both flags stay set. Deactivating this GameObject also stops the coroutine before it
		// clears them.
		yield return new WaitForSeconds(0.3f);
		// Both flags are cleared in the same frame. This means Update never sees a new true
		// Play.isGoal while isFilled is still left over from the finished goal, a state that would
		// keep the panel from filling.
		Play.isGoal=false;
		isFilled=false;
	}
}
