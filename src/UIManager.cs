/*
 * Drives the in-game HUD from a Play component found on GamePage. Awake caches that component.
 * Start looks up the labels by child index and places the target icons in rows that depend on how
 * many targets each category has. Update then rewrites the move/time/life label, the score and up
 * to four target counters every frame. All target categories share the same four counter labels
 * and icon children, so the layout assumes that only one category is in use per level.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {

	/// <summary>
	/// Every count, target array and flag this class reads comes from this component.
	/// </summary>
	Play play;
	/// <summary>
	/// Public, but Start overwrites move_Text and Score_Text and rebuilds balloon_Text, so any
	/// Inspector assignment is replaced.
	/// </summary>
	public UILabel move_Text,Score_Text;
	public UILabel[] balloon_Text;
	void Awake()
	{
		// Awake runs before any Start, so play is ready when Start reads its counts; Find returns
		// null if no object is named GamePage, and this line then throws.
		play = GameObject.Find ("GamePage").GetComponent<Play> ();
	}

	void Start()
	{
		// Relies on child order: child 0 is the move/time/life label, child 5 is the score, and
		// children 1 to 4 are the icons positioned below.
		move_Text = this.transform.GetChild (0).GetComponent<UILabel> ();
		Score_Text = this.transform.GetChild (5).GetComponent<UILabel> ();

		balloon_Text = new UILabel[4];

		for (int i = 0; i < 4; i++) {
			// Child 0 of GameText is skipped and its children 1 to 4 fill slots 0 to 3, so
			// GameText needs at least five children.
			balloon_Text[i] = GameObject.Find("GameText").transform.GetChild(i+1).GetComponent<UILabel>();
		}


		// Shows 0 until the first Update replaces it.
		move_Text.text = string.Empty;
		move_Text.text = "0";

		for (int i = 0; i < 4; i++) {
			balloon_Text[i].text = string.Empty;
		}


		// Each block moves children 1 to N into a preset row for a count N from 1 to 4, and any
		// other count leaves them untouched. The blocks run in order, so the last matching one
		// wins. For example, noOfBalloons 3 followed by noOfBears 2 leaves children 1 and 2 at the
		// bear spots (-59,410) and (91,410) while child 3 stays at (146,410).
		if (play.noOfBalloons == 4) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-98f,395f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(-24f,395f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(56f,395f,0f);
			this.transform.GetChild(4).transform.localPosition = new Vector3(131f,395f,0f);
		}

		if (play.noOfBalloons == 3) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-114f,410f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(18f,410f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(146f,410f,0f);
		}

		if (play.noOfBalloons == 2) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-59f,410f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(91f,410f,0f);
		}

		if (play.noOfBalloons == 1) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(16f,410f,0f);
		}
		
		//Character
		if (play.noOfCharacters == 4) {
			// Characters follow the same pattern at y 430 with their own x offsets.
			this.transform.GetChild(1).transform.localPosition = new Vector3(-77f,430f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(-3f,430f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(77f,430f,0f);
			this.transform.GetChild(4).transform.localPosition = new Vector3(152f,430f,0f);
		}
		
		if (play.noOfCharacters == 3) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-93f,430f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(32f,430f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(167f,430f,0f);
		}
		
		if (play.noOfCharacters == 2) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-38f,430f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(112f,430f,0f);
		}
		
		if (play.noOfCharacters == 1) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(37f,430f,0f);
		}
		//Character End

		if (play.noOfBirdFly == 4) {
			// Flying birds use y 440.
			this.transform.GetChild(1).transform.localPosition = new Vector3(-90f,440f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(-16f,440f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(64f,440f,0f);
			this.transform.GetChild(4).transform.localPosition = new Vector3(139f,440f,0f);
		}
		
		if (play.noOfBirdFly == 3) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-106f,440f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(25f,440f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(154f,440f,0f);
		}
		
		if (play.noOfBirdFly == 2) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-51f,440f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(99f,440f,0f);
		}
		
		if (play.noOfBirdFly == 1) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(24f,440f,0f);
		}


		//Bird
		if (play.totalNoOfBirdToBeCollected > 0) {
			// Bird, fish, pearl and coin have a single total, so only child 1 is placed, centred
			// at (24,440), whenever that total is above zero.
			this.transform.GetChild(1).transform.localPosition = new Vector3(24f,440f,0f);
		}
		//Bird End

		//Fish
		if (play.totalNoOfFishToBeCollected > 0) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(24f,440f,0f);
		}
		//Fish
		
		//Pearl
		if (play.totalNoOfPearlToBeCollected > 0) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(24f,440f,0f);
		}
		//Pearl


		//Bears
		if (play.noOfBears == 4) {
			// Bears, big bosses, tap balloons and fruit-ninja balloons reuse the balloon
			// coordinates exactly.
			this.transform.GetChild(1).transform.localPosition = new Vector3(-98f,395f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(-24f,395f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(56f,395f,0f);
			this.transform.GetChild(4).transform.localPosition = new Vector3(131f,395f,0f);
		}
		
		if (play.noOfBears == 3) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-114f,410f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(18f,410f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(146f,410f,0f);
		}
		
		if (play.noOfBears == 2) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-59f,410f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(91f,410f,0f);
		}
		
		if (play.noOfBears == 1) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(16f,410f,0f);
		}
		//Bears End

		//Big Boss
		if (play.noOfBigBoss == 4) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-98f,395f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(-24f,395f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(56f,395f,0f);
			this.transform.GetChild(4).transform.localPosition = new Vector3(131f,395f,0f);
		}
		
		if (play.noOfBigBoss == 3) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-114f,410f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(18f,410f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(146f,410f,0f);
		}
		
		if (play.noOfBigBoss == 2) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-59f,410f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(91f,410f,0f);
		}
		
		if (play.noOfBigBoss == 1) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(16f,410f,0f);
		}
		//Big Boss End

		//Coin
		if (play.totalNoOfCoinToBeCollected > 0) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(24f,440f,0f);
		}
		//Coin

		//SAVE BALLOONS

		if (play.noOfSaveBalloons == 4) {
			// Save balloons instead stack each of children 1 to N at the same point (0,-400),
			// below the other rows.
			this.transform.GetChild(1).transform.localPosition = new Vector3(0f,-400f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(0f,-400f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(0f,-400f,0f);
			this.transform.GetChild(4).transform.localPosition = new Vector3(0f,-400f,0f);
		}

		if (play.noOfSaveBalloons == 3) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(0f,-400f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(0f,-400f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(0f,-400f,0f);
		}

		if (play.noOfSaveBalloons == 2) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(0f,-400f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(0f,-400f,0f);
		}

		if (play.noOfSaveBalloons == 1) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(0f,-400f,0f);
		}
		//SAVE BALLOONS END

		//TAP BALLOONS
		if (play.noOfTapBalloons == 4) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-98f,395f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(-24f,395f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(56f,395f,0f);
			this.transform.GetChild(4).transform.localPosition = new Vector3(131f,395f,0f);
		}

		if (play.noOfTapBalloons == 3) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-114f,410f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(18f,410f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(146f,410f,0f);
		}

		if (play.noOfTapBalloons == 2) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-59f,410f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(91f,410f,0f);
		}

		if (play.noOfTapBalloons == 1) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(16f,410f,0f);
		}
		//TAP BALLOONS END

		//FRUITNINJA BALLOONS
		if (play.noOfFruitNinjaBalloons == 4) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-98f,395f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(-24f,395f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(56f,395f,0f);
			this.transform.GetChild(4).transform.localPosition = new Vector3(131f,395f,0f);
		}
		
		if (play.noOfFruitNinjaBalloons == 3) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-114f,410f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(18f,410f,0f);
			this.transform.GetChild(3).transform.localPosition = new Vector3(146f,410f,0f);
		}
		
		if (play.noOfFruitNinjaBalloons == 2) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(-59f,410f,0f);
			this.transform.GetChild(2).transform.localPosition = new Vector3(91f,410f,0f);
		}
		
		if (play.noOfFruitNinjaBalloons == 1) {
			this.transform.GetChild(1).transform.localPosition = new Vector3(16f,410f,0f);
		}
		//FRUITNINJA BALLOONS END

		

	}

	/// <summary>
	/// Refreshes every label from play's current values each frame. A count above four would index
	/// past the four-entry balloon_Text.
	/// </summary>
	void Update()
	{
		// In modes 1 and 3, Play's static flags choose what the label shows; mode 2 shows lives,
		// and any other Mode leaves the label as it was.
		if (ModeScreen.Mode == 1 || ModeScreen.Mode == 3) {
			if(Play.isTimeMode)
            {
                // Time mode is checked first, so if isTimeMode and isTap are both set, seconds are
                // shown.
                move_Text.text = play.seconds.ToString();
            }
            else if (Play.isTap || Play.isFruitNinja)
            {
				move_Text.text = string.Empty;
			}
            else
            {
                move_Text.text = play.move.ToString();
            }
			
			
		} 
		else if (ModeScreen.Mode == 2) {
			move_Text.text = play.life.ToString();
		}

		Score_Text.text = play.score.ToString ();

		// Each counted category writes its remaining target into slots 0 to N-1, or blanks a slot
		// once its target is zero or below. Later loops overwrite earlier ones in any shared slot.
		// For example, targets {5, 0} with noOfBalloons 2 show 5 and an empty second label.
		for (int i = 0; i < play.noOfBalloons; i++) {
			balloon_Text[i].text = play.totalNoOfBalloonToBeCollected[i].ToString();

			if (play.totalNoOfBalloonToBeCollected[i] <= 0) {
				balloon_Text[i].text = string.Empty;
			}
		}

		//Character
		for (int i = 0; i < play.noOfCharacters; i++) {
			balloon_Text[i].text = play.totalNoOfCharacterToBeCollected[i].ToString();
			
			if (play.totalNoOfCharacterToBeCollected[i] <= 0) {
				balloon_Text[i].text = string.Empty;
			}
		}
		//Character End

		//Bird
		if (Play.isBird) {
			// Bird, fish, pearl and coin are gated by Play's static flag as well as the total, and
			// they only ever write slot 0.
			if (play.totalNoOfBirdToBeCollected <= 0) {
				balloon_Text [0].text = string.Empty;
			} 
			else {
				balloon_Text [0].text = play.totalNoOfBirdToBeCollected.ToString ();
			}
		}
		//Bird End

		//Fish
		if (Play.isFish) {
			if (play.totalNoOfFishToBeCollected <= 0) {
				balloon_Text[0].text = string.Empty;
			} 
			else {
				balloon_Text[0].text = play.totalNoOfFishToBeCollected.ToString();
			}
		}
		//Fish End

		//Pearl
		if (Play.isPearl) {
			if (play.totalNoOfPearlToBeCollected <= 0) {
				balloon_Text[0].text = string.Empty;
			} 
			else {
				balloon_Text[0].text = play.totalNoOfPearlToBeCollected.ToString();
			}
		}
		//Pearl End

		//Bird Fly
		if (Play.isBirdFly) {

			// Bird Fly needs both isBirdFly and noOfBirdFly, unlike the other array-based loops.
			for (int i = 0; i < play.noOfBirdFly; i++) {
				balloon_Text[i].text = play.totalNoOfBirdFlyToBeCollected[i].ToString();
				
				if (play.totalNoOfBirdFlyToBeCollected[i] <= 0) {
					balloon_Text[i].text = string.Empty;
				}
			}
		}
		//Bird Fly End

		//Bears
		for (int i = 0; i < play.noOfBears; i++) {
			balloon_Text[i].text = play.totalNoOfBearToBeCollected[i].ToString();
			
			if (play.totalNoOfBearToBeCollected[i] <= 0) {
				balloon_Text[i].text = string.Empty;
			}
		}
		//Bears End

		//Big Boss
		for (int i = 0; i < play.noOfBigBoss; i++) {
			balloon_Text[i].text = play.totalNoOfBigBossToBeCollected[i].ToString();
			
			if (play.totalNoOfBigBossToBeCollected[i] <= 0) {
				balloon_Text[i].text = string.Empty;
			}
		}
		//Big Boss End

		//Coin
		if (Play.isCoin) {
			if (play.totalNoOfCoinToBeCollected <= 0) {
				balloon_Text[0].text = string.Empty;
			} 
			else {
				balloon_Text[0].text = play.totalNoOfCoinToBeCollected.ToString();
			}
		}
		//Coin End

		//Save Balloon
		for(int i = 0; i < play.noOfSaveBalloons; i++)
		{
			// Only the current save balloon's slot gets a number, and the guard skips it once
			// currentSaveBalloon passes the last index. Other slots are blanked only when their
			// own target is zero or below; otherwise they keep their last text. For example, with
			// 3 save balloons, currentSaveBalloon 1 and targets {0, 4, 2}, slot 0 is blank, slot 1
			// shows 4, and slot 2 keeps its earlier text, which is empty from Start if it was
			// never current.
			if(play.currentSaveBalloon <= play.noOfSaveBalloons - 1)
			{
				balloon_Text[play.currentSaveBalloon].text = play.totalNoOfSaveBalloonToBeCollected[play.currentSaveBalloon].ToString();
			}

			if (play.totalNoOfSaveBalloonToBeCollected[i] <= 0) {
				balloon_Text[i].text = string.Empty;
			}
		}
		//Save Balloon End
		
		//Tap Balloons
		for (int i = 0; i < play.noOfTapBalloons; i++) {
			balloon_Text[i].text = play.totalNoOfTapBalloonToBeCollected[i].ToString();
			
			if (play.totalNoOfTapBalloonToBeCollected[i] <= 0) {
				balloon_Text[i].text = string.Empty;
			}
		}
		//Tap Balloons End

		//FruitNinja Balloonss
		for (int i = 0; i < play.noOfFruitNinjaBalloons; i++) {
			balloon_Text[i].text = play.totalNoOfFruitNinjaToBeCollected[i].ToString();
			
			if (play.totalNoOfFruitNinjaToBeCollected[i] <= 0) {
				balloon_Text[i].text = string.Empty;
			}
		}
		//FruitNinja Balloons End
	}
}
