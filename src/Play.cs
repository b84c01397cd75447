/*
 * Runs one level of an 8x8 matching board and its side modes, keeping board state in static grids
 * shared with sibling components fetched in Start. Start resets state, loads a level chosen by
 * ModeScreen.Mode, picks the animator and hides UI per mode, then draws the board. The reset comes
 * first because it clears the mode flags that Start reads afterwards. While no goal, pause, end or
 * alert screen is up, Update pulses a hint piece, rechecks the board once BalloonReached reports
 * true, turns a press and drag into an adjacent swap, and runs the progress and level-end checks.
 * Tap and fruit-ninja levels spawn balloons from coroutines instead.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public partial class Play : MonoBehaviour
{
	//Fields--------------------------

	public static int coinValue;
	/// <summary>
	/// Board size. Every grid below is sized row by col and indexed [row, col], with row 0 at the
	/// top, as the screen-to-cell mapping in Update shows.
	/// </summary>
	public static readonly int row = 8;		//8
	public static readonly int col = 8;		//8
	/// <summary>
	/// Visible world size of the orthographic camera, set in initialiseVariables.
	/// </summary>
	public static float Width;
	public static float Height;

	/// <summary>
	/// Number of balloon kinds a random pick chooses from; it also sizes balloonIndex.
	/// </summary>
	public static int totalNoOfBalloons = 5;

	public GameObject vertiparticle;
	public GameObject horiparticle;
	public GameObject HoriVertiParticle;
	public GameObject bombparticle;
	public GameObject characterparticle;
	public GameObject moveclassParticle;
	public GameObject colorBombParticle;
	public GameObject chingari;
	public GameObject blastParticle;

	/// <summary>
	/// blockX is the world x of column 0's centre and blockY the world y of row 7's centre. With
	/// stoneWidth and stoneHeight they convert between world positions and cell indexes.
	/// </summary>
	public static float blockX;
	public static float blockY;
	public static float stoneWidth;
	public static float stoneHeight;
	//Play_Blocks details -----------
	public static int[,] stone = new int[row, col];
	/// <summary>
	/// Zeroed cell by cell by initTempStone at the start of Start.
	/// </summary>
	public static int[,] tempStone = new int[row, col];
	/// <summary>
	/// Per-cell obstacle layers, all zeroed in initialiseVariables. A lockMatrix value of 1 on
	/// either cell blocks a swap.
	/// </summary>
	public static int[,] nestMatrix = new int[row, col];
	public static int[,] waterMatrix = new int[row, col];
	public static int[,] lockMatrix = new int[row, col];
	public static int[,] iceMatrix = new int[row, col];
	public static int[,] bearMatrix = new int[row, col];
	/// <summary>
	/// Scene object at each cell, read by the hint pulse, the highlight and the swap code. A null
	/// hint cell triggers a new hint search instead of a pulse step.
	/// </summary>
	public static GameObject[,] gameObjectMatrix = new GameObject[row, col];
	public static GameObject[,] lockGameObjectMatrix = new GameObject[row, col];
	public static GameObject[,] iceGameObjectMatrix = new GameObject[row, col];
	public static GameObject[,] bearGameObjectMatrix = new GameObject[row, col];

	/// <summary>
	/// Static lists outlive a scene reload, so initialiseVariables clears them before each level.
	/// </summary>
	public static List<GameObject> collectList = new List<GameObject>();
	public static List<Vector3> collectPosList = new List<Vector3>();
	public static List<Vector3> JellyEffectList = new List<Vector3>();

	// ------------------------

	private List<GameObject> noMoreMatchList = new List<GameObject>();
	private List<int> noMoreMatchListInt = new List<int>();

	public List<GameObject> tempList1 = new List<GameObject>();
	public List<GameObject> tempList2 = new List<GameObject>();

	/// <summary>
	/// World positions of the pressed piece and of the piece dragged onto, captured so each Move
	/// can head to the other's old spot.
	/// </summary>
	private Vector3 tempCurrObjPos;
	private Vector3 tempSelObjPos;

	/// <summary>
	/// Cell of the first piece pressed, fixed once per press while isHit is true. selectedRow and
	/// selectedCol follow the pointer each frame while isDrag is true.
	/// </summary>
	private int currentRow;
	private int currentCol;
	private int selectedRow;
	private int selectedCol;

	/// <summary>
	/// Hint pulse phase. At 0 the TweenScale is off and the next 200-frame tick turns it on; at 1
	/// it is on and the next tick turns it off and resets the scale.
	/// </summary>
	private int firstMatchMode = 0;

	private int poppyRow;
	private int poppyCol;

	private int levelCompleteCounter = 0;

	/// <summary>
	/// Frame counter for the mode 2 save balloon. A balloon spawns on the frame it equals 50, and
	/// the counter returns to 0 once that balloon reaches y 6.
	/// </summary>
	private int saveBalloonCount = 0;
	/// <summary>
	/// Inflation as a percentage, from scale 0.075 (0 %) to 0.280 (100 %), clamped at 100.
	/// </summary>
	private int saveBalloonPer;


	/// <summary>
	/// This has exactly 5 slots (totalNoOfBalloons), and every random pick indexes it with Range(0, totalNoOfBalloons).
	/// </summary>
	public int[] balloonIndex = new int[totalNoOfBalloons];
	//Stars Collecting Variables
	public int shuffleCounter;
	public int starValue;
	//MatrixData details ->

	public int move;									//Total no of moves
	public int score;									//Total score
	public int seconds;									//Time limit out of all other goals like balloon destroy, fish reach, pearl reach, bird reach, bird balloon collect
	public int noOfBalloons;							//No of Balloons given on the basis of levels
	public int noOfCharacters;							//for characters mode
	public int noOfBirdFly;
	public int totalNoOfBirdToBeCollected;
	public int totalNoOfFishToBeCollected;
	public int totalNoOfPearlToBeCollected;
	public int totalNoOfCoinToBeCollected;
	public int targetScore;
	public int bossHealth;
	public int noOfSaveBalloons;
	public int life;
	public int noOfBears;
	public int noOfBigBoss;
	public int currentSaveBalloon;
	public int noOfTapBalloons;
	public int noOfFruitNinjaBalloons;
	//for characters current count
	public int[] balloonNo;
	//for balloon collect and remaining count
	public int[] totalNoOfBalloonToBeCollected;

	public int[] characterNo;
	public int[] birdNo;
	public int[] bearNo;
	public int[] bigBossNo;

	public int[] totalNoOfCharacterToBeCollected;
	public int[] totalNoOfBirdFlyToBeCollected;
	public int[] totalNoOfSaveBalloonToBeCollected;
	public int[] totalNoOfBearToBeCollected;
	public int[] totalNoOfBigBossToBeCollected;
	public int[] totalNoOfTapBalloonToBeCollected;
	public int[] totalNoOfFruitNinjaToBeCollected;


	public  GameObject[] collectObject;
	/// <summary>
	/// Static, so a fresh four-slot array from initialiseVariables replaces it for every level.
	/// </summary>
	public static int[] powerValue;
	//For Progress bar
	public float progress;              //Variable for progressbar
	/// <summary>
	/// Set in Start to 0.15 / bossHealth; for bossHealth 5 that is 0.03.
	/// </summary>
	public float bossScale;             //Variable for scaling objects

	private UISprite prog;
	private UILabel percentLabel;

	public Sprite timeSprite;
	public Sprite lifeSprite;
	//bool flags for  row comparision and selection comparison

	private bool isChangeMatrix;			//Stops unusual behaviour
	/// <summary>
	/// Both start true. A press clears isHit after recording the first cell, a chosen swap clears
	/// isDrag, and releasing the button sets both back.
	/// </summary>
	private bool isHit;					//For getting the move 
	private bool isDrag;					//For getting the move if dragged 
	private bool isDoMatrixBack;
	private bool isBalloonReached;
	private bool isShuffleComplete;
	private bool isSoundPlayed;
	private bool isExtraPatakhaRunning;

	//bool flags for movement


	private bool isMoveUp;
	/// <summary>
	/// Set when a swap direction is chosen. While any of the four is true, Update ignores new
	/// presses.
	/// </summary>
	private bool isMoveDown;
	private bool isMoveLeft;
	private bool isMoveRight;

	private bool isTimerTicking;
	//bool for poppy

	private bool isPoppySparkRunning;
	private bool isActionPassRunning;

	public bool isPerformAction;
	public bool isBalloonBlast;
	public bool isBearFly;
	/// <summary>
	/// Static flags outlive the scene, so initialiseVariables resets most of them for each level.
	/// </summary>
	public static bool isMatrixBack;
	public bool isTimeStop;
	public static bool isBird;
	public static bool isBirdFly;
	public static bool isFish;
	public static bool isPearl;
	public static bool isLevelComplete;
	public static bool isLevelFailed;
	public static bool isPoppyTime;
	public static bool itsPoppyTime;

	public static bool isTimeMode;
	public static bool isBoss;
	public static bool isGoal;
	public static bool isContinue;
	public static bool isLevelFailedAlert;
	public static bool isInsufficientCoin;
	public static bool isPoppyHomeAlert;
	public static bool isGameOver;
	public static bool isBear;
	public static bool isBigBoss;
	public static bool isCoin;
	public static bool isSaveBalloon;
	public static bool isTap;
	public static bool isFruitNinja;

	//--------------------------------------

	private GameMatrix gameMatrix;
	/// <summary>
	/// Sibling components on the same GameObject, fetched once in Start. Start calls a level loader
	/// on one of the two matrix components, and Update drives the hint and fill steps through
	/// firstMatch and fm.
	/// </summary>
	private Challenge_Matrix challenge_matrix;
	private CheckMatch cm;
	private FillMatrix fm;
	private FirstMatch firstMatch;
	private PoppyTimeAnimation poppyTimeAnim;


	//--------------------------------------

	public SoundManager mysoundManager;
	public GameObject mysoundObject;

	//--------------------------------------

	public GameObject[] back;
	/// <summary>
	/// Prefab arrays set in the editor. saveBalloon and tapBalloon are indexed through
	/// balloonIndex.
	/// </summary>
	public GameObject[] balloon;
	public GameObject[] collectCharacter;
	public GameObject[] collectOrder;
	public GameObject[] boss;

	/// <summary>
	/// Replaced in initialiseVariables by an empty four-slot array, so entries assigned in the
	/// editor do not survive Start.
	/// </summary>
	public GameObject[] circleUp;		//for power ups	

	public GameObject saveBallonTemp;

	public GameObject[] saveBalloon;
	public GameObject[] tapBalloon;
	public GameObject tapBalloonTemp;
	public GameObject fruitNinjaBalloonTemp;


	public GameObject lockImage;
	public GameObject nest;
	public GameObject water;
	public GameObject spark;
	public GameObject sparkGm;
	public GameObject sparkEndGm;
	public GameObject circle;
	public GameObject highlightGo;
	public GameObject coin;

	/// <summary>
	/// currGameObject and selGameObject are the two pieces of the swap in progress. highLightTempGo
	/// marks the pressed piece and is destroyed when a swap starts or the button is released.
	/// </summary>
	private GameObject currGameObject;
	private GameObject selGameObject;
	private GameObject highLightTempGo;

	public GameObject poppytimeparticle;
	public GameObject levelcompleteparticle;
	//--------------------------------------
	public static Animator anim;

	//--------------------------------------
	Coroutine saveBalloonCoroutine = null; 
	/// <summary>
	/// A ModeScreen.Mode outside 1 to 3 loads no level, yet the rest of Start, including DrawLevel,
	/// still runs.
	/// </summary>
	void Start()
	{
		initTempStone();

		gameMatrix = GetComponent<GameMatrix>();
		challenge_matrix = GetComponent<Challenge_Matrix>();
		cm = GetComponent<CheckMatch>();
		fm = GetComponent<FillMatrix>();
		firstMatch = GetComponent<FirstMatch>();
		poppyTimeAnim = GetComponent<PoppyTimeAnimation>();

		mysoundObject = GameObject.Find("SoundObject");
		mysoundManager = mysoundObject.GetComponent<SoundManager>();

		// Needs back[0] to be assigned, since the cell size is measured from that prefab's
		// renderer.
		initialiseVariables();



		// GameObject.Find only sees active objects, so these must be active when the scene starts.
		prog = GameObject.Find("Progress").GetComponent<UISprite>();
		percentLabel = GameObject.Find("SaveBalloonPer").GetComponent<UILabel>();

		if (ModeScreen.Mode == 1)
		{
			gameMatrix.LoadLevel(LoadLevel.currentLevel);
		}
		else if (ModeScreen.Mode == 2)
		{
			// Range with int bounds excludes the upper bound, so the random challenge level is 0
			// to 48.
			challenge_matrix.LoadLevel(UnityEngine.Random.Range(0, 49));
		}
		else if (ModeScreen.Mode == 3)
		{
			challenge_matrix.LoadLevel(LoadLevel.currentLevel);
		}

		// Mode 2 and the save, tap and fruit-ninja levels use the pump animator and hide
		// Character5; other levels use Character5 and hide the pump. Whichever is hidden can no
		// longer be found by GameObject.Find.
		if (ModeScreen.Mode == 2)
		{
			anim = GameObject.Find("AnimationPump").GetComponent<Animator>();
			GameObject.Find("Character5").SetActive(false);
			anim.Play("Breathing");
		}
		else { 
		if (isSaveBalloon||isTap||isFruitNinja)
		{
			anim = GameObject.Find("AnimationPump").GetComponent<Animator>();
			GameObject.Find("Character5").SetActive(false);
			anim.Play("Breathing");
		}
		else
		{
			anim = GameObject.Find("Character5").GetComponent<Animator>();
			GameObject.Find("AnimationPump").SetActive(false);
		}
		}
		if (isTimeMode){
			GameObject.Find("Platform").transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = timeSprite;
		}
		// Runs after the time-mode sprite swap, so in mode 2 the life sprite wins.
		if(ModeScreen.Mode==2){
			GameObject.Find("Platform").transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = lifeSprite;
			GameObject.Find("ProgressBar").SetActive(false);
		}
		// These levels build no board. The power button, platform icons and progress bar are
		// hidden, and an endless spawn coroutine takes over.
		if(isTap||isFruitNinja){
			GameObject.Find("Power").GetComponent<UISprite>().enabled = false;
			GameObject.Find("Power").transform.GetChild(5).gameObject.SetActive(false);
			GameObject.Find("Platform").transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("Platform").transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("ProgressBar").SetActive(false);
			if(isTap){
				StartCoroutine(Tap());
			}
			if(isFruitNinja){
				StartCoroutine(FruitNinja());
			}
		}
		if(isBoss){
			// 0.15 is a double, so the division is done in double; with bossHealth 0 it yields
			// infinity instead of throwing.
			bossScale = (float)(0.15 / bossHealth);
		}
		DrawLevel();
	}
	/// <summary>
	/// Local loop variables named row and col hide the static fields, hence the Play.row and
	/// Play.col bounds.
	/// </summary>
	public void initTempStone(){
			for (int row = 0; row < Play.row; row++)
			{
				for (int col = 0; col < Play.col; col++)
				{
					tempStone[row, col] = 0;

				}

			}
		}
	//Initializing the variables

	private void initialiseVariables()
	{
		// Height is 2 × orthographicSize and Width follows the screen aspect. Size 5 on a 1080 ×
		// 1920 screen gives Height 10 and Width 10 / 1920 × 1080 = 5.625.
		Height = 2f * Camera.main.orthographicSize;
		Width = Height / Screen.height * Screen.width;

		stoneWidth = back[0].GetComponent<Renderer>().bounds.size.x;
		stoneHeight = back[0].GetComponent<Renderer>().bounds.size.y;

		// Centres the grid. With col 8 and stoneWidth 0.8, blockX = -3.2 + 0.4 = -2.8, so column
		// centres run from -2.8 to 2.8. blockY is built the same way plus 0.3, lifting the board.
		blockX = 0f - col * stoneWidth / 2f + stoneWidth / 2f;
		blockY = 0f - row * stoneHeight / 2f + stoneHeight / 2f + 0.3f;

		// Fresh four-slot arrays every level, replacing any editor values in collectObject and
		// circleUp.
		balloonNo = new int[4];
		totalNoOfBalloonToBeCollected = new int[4];
		totalNoOfSaveBalloonToBeCollected = new int[4];
		characterNo = new int[4];
		totalNoOfCharacterToBeCollected = new int[4];
		birdNo = new int[4];
		totalNoOfBirdFlyToBeCollected = new int[4];
		bearNo = new int[4];
		totalNoOfBearToBeCollected = new int[4];
		bigBossNo = new int[4];
		totalNoOfBigBossToBeCollected = new int[4];
		totalNoOfTapBalloonToBeCollected = new int[4];
		totalNoOfFruitNinjaToBeCollected = new int[4];
		collectObject = new GameObject[4];
		powerValue = new int[4];
		circleUp = new GameObject[4];
		JellyEffectList.Clear();
		collectPosList.Clear();
		collectList.Clear();
		noMoreMatchList.Clear();
		noMoreMatchListInt.Clear();

		// Zeroes every obstacle layer so no lock, ice, bear, nest or water cell carries over from
		// the previous level.
		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < col; j++)
			{
				nestMatrix[i, j] = 0;
				waterMatrix[i, j] = 0;
				lockMatrix[i, j] = 0;
				iceMatrix[i, j] = 0;
				bearMatrix[i, j] = 0;
			}
		}

		isChangeMatrix = false;

		isHit = true;
		isDrag = true;

		isMoveLeft = false;
		isMoveRight = false;
		isMoveUp = false;
		isMoveDown = false;

		isMatrixBack = false;
		isDoMatrixBack = false;

		isLevelComplete = false;
		isLevelFailed = false;

		isBird = false;		//for any character
		isFish = false;
		isPearl = false;

		isTimeMode = false;
		isBoss = false;		

		// Update does nothing while isGoal is true, so board play stays blocked until it is
		// cleared.
		isGoal = true;

		isContinue = false;
		isInsufficientCoin = false;

		paused_ButtonClick.ispaused = false;
		isPoppyTime = false;
		isPoppySparkRunning = false;
		isActionPassRunning = false;

		isSoundPlayed = false;

		isPerformAction = false;
		itsPoppyTime = false;

		isPoppyHomeAlert = false;

		isTimeStop = false;

		isBalloonBlast = true;
		isGameOver = false;

		isExtraPatakhaRunning = false;

		isSaveBalloon= false;
		isBearFly = false;
		isCoin = false;
		isTap = false;
		isFruitNinja = false;

		firstMatchMode = 0;
		shuffleCounter = 0;
		targetScore = 0;
		progress = 0;
		bossHealth = 0;

		levelCompleteCounter = 0;

		saveBalloonCount = 0;

		// Three lives to start; mode 2's percentage label only updates while life is above 0.
		life = 3;
		currentSaveBalloon = 0;
	}

	//Method for drawing the complete board

	private void DrawLevel()
	{
		// updateBalloon and CollectOrder run in every mode; the board-building steps run only for
		// levels with a board.
		updateBalloon();

		if(!isTap && !isFruitNinja){
			initMatrix();                       //Initializing the Matrix(stone) as per row(8) and col(8)
			changeMatrix();                     //Changing the Matrix(stone) with the actual gameObject
			drawBackMatrix();                   //To add background to game
			drawMatrix();                        //To add balloons on backGround
		}
		CollectOrder();
	}



	/// <summary>
	/// Waits two seconds, then empties fm's movement lists, the same clearing Update does when
	/// BalloonReached reports true.
	/// </summary>
	IEnumerator copyList()
	{
		yield return new WaitForSeconds(2);

		fm.movingList.Clear();
		fm.templist.Clear();
	}
	//Updating the scene and controlling the object in scene
	void Update()
	{



		// All play logic runs only while none of these screens, pauses or board-less modes is
		// active.
		if (!isGoal && !isLevelComplete && !isLevelFailed && !isContinue && !isInsufficientCoin && !isLevelFailedAlert && !paused_ButtonClick.ispaused && !isGameOver && !isTap && !isFruitNinja)
		{

			// firstMatchCounter counts frames since the last press or board recheck. It pauses
			// while isPoppyTime or itsPoppyTime is set or while noMoreMatch is true.
			if (firstMatch.isFirstMatchCountingStart && !firstMatch.noMoreMatch && !isPoppyTime && !itsPoppyTime)
			{
				firstMatch.firstMatchCounter++;

				// At 100 frames the hint cell is searched for. From 200 on, every 200 frames the
				// hint piece's pulse toggles: it starts at 200, stops and resets at 400, and
				// starts again at 600.
				if (firstMatch.firstMatchCounter == 100)
				{
					firstMatch.isFirstMatch = false;
					firstMatch.FindFirstMatch();

				}

				if (firstMatch.firstMatchCounter >= 200 && firstMatch.firstMatchCounter % 200 == 0)
				{
					if (gameObjectMatrix[firstMatch.matchRow, firstMatch.matchCol] == null)//that matrix may be lock,ice and bear
					{
						firstMatch.FindFirstMatch();
					}
					else if (firstMatchMode == 0 && gameObjectMatrix[firstMatch.matchRow, firstMatch.matchCol] != null)
					{
						gameObjectMatrix[firstMatch.matchRow, firstMatch.matchCol].GetComponent<TweenScale>().enabled = true;
						firstMatchMode = 1;
					}
					else if (firstMatchMode == 1 && gameObjectMatrix[firstMatch.matchRow, firstMatch.matchCol] != null)
					{
						gameObjectMatrix[firstMatch.matchRow, firstMatch.matchCol].GetComponent<TweenScale>().enabled = false;
						gameObjectMatrix[firstMatch.matchRow, firstMatch.matchCol].transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);
						firstMatchMode = 0;
					}
				}
			}
			// The movement lists are emptied first, which also reopens input, since a press needs
			// fm.movingList to be empty. Then the board is copied, the hint timer restarts and
			// matches are checked.
			if (BalloonReached())
			{
				fm.movingList.Clear();
				fm.templist.Clear();

				copyMatrix();
				firstMatch.firstMatchCounter = 0;
				isBalloonReached = false;
				checkMatch();
				initSetIndex();
				fm.setIndex();
			}

			if (Input.GetMouseButton(0) && !isPoppyTime && !itsPoppyTime && !isBearFly)
			{
				if (firstMatch.firstMatchCounter > 400 && gameObjectMatrix[firstMatch.matchRow, firstMatch.matchCol] != null && stone[firstMatch.matchRow, firstMatch.matchCol] != -1 && firstMatch.matchRow >= 0 && firstMatch.matchCol >= 0 && firstMatch.matchRow < row && firstMatch.matchCol < col)
				{
					gameObjectMatrix[firstMatch.matchRow, firstMatch.matchCol].GetComponent<TweenScale>().enabled = false;
					gameObjectMatrix[firstMatch.matchRow, firstMatch.matchCol].transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);
				}

				// Any press restarts the hint timer and its pulse phase.
				firstMatch.firstMatchCounter = 0;
				firstMatchMode = 0;

				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

				RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction);

				// A press only counts when no swap direction is set, no board rollback is running,
				// firstMatch.noMoreMatch is false and fm has nothing moving.
				if (hit.collider != null && !isMoveLeft && !isMoveRight && !isMoveUp && !isMoveDown && !isDoMatrixBack && !firstMatch.noMoreMatch && fm.movingList.Count == 0)
				{
					if (isHit)
					{
						isHit = false;
						// Row is taken from height above blockY: y = blockY maps to row 7, and y =
						// blockY + 7 × stoneHeight maps to row 0.
						currentRow = Play.row - 1 - (int)((hit.collider.transform.position.y - blockY) / stoneHeight);
						// The column is rounded, as for selectedCol, so a position a hair below an
						// exact column centre maps to the same column in both.
						currentCol = (int)(Mathf.Round((hit.collider.transform.position.x - blockX) / stoneWidth));
						currGameObject = hit.collider.gameObject;
						tempCurrObjPos = hit.collider.transform.position;

						mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[14];
						mysoundObject.GetComponent<AudioSource>().Play();
						initSetIndex();
						shake(currentRow, currentCol);

						// Uses the piece stored at the pressed cell. The highlight stays on it
						// until a swap starts or the button is released.
						highLightTempGo = (GameObject)(Instantiate(highlightGo, gameObjectMatrix[currentRow, currentCol].transform.position, Quaternion.identity));
					}
					if (isDrag)
					{
						// Recomputed every frame of the drag, so the target is whatever piece the
						// pointer is over; x = blockX + 2 × stoneWidth gives column 2. This cell
						// is also passed to PowerButtonClick even when no swap follows.
						selectedRow = row - 1 - (int)((hit.collider.transform.position.y - blockY) / stoneHeight);
						selectedCol = (int)(Mathf.Round((hit.collider.transform.position.x - blockX) / stoneWidth));
						selGameObject = hit.collider.gameObject;

						//Power Pack Positions
						PowerButtonClick.r = selectedRow;
						PowerButtonClick.c = selectedCol;

						//Left Move
						if (PowerButtonClick.isPowerClicked == false && selectedRow == currentRow && selectedCol == currentCol - 1 && lockMatrix[selectedRow, selectedCol] != 1 && lockMatrix[currentRow, currentCol] != 1)
						{

							// Only an exact one-cell step counts. Diagonal or longer drags match
							// no branch and keep isDrag set, and a lock on either cell or an
							// active power pick blocks the swap.
							tempSelObjPos = hit.collider.transform.position;

							isMoveLeft = true;
							isDrag = false;

							// Each piece heads to the other's captured position at speed 0.06;
							// gameObjectMatrix itself is not swapped here.
							currGameObject.GetComponent<Move>().endPosition = tempSelObjPos;
							currGameObject.GetComponent<Move>().speed = 0.06f;

							selGameObject.GetComponent<Move>().endPosition = tempCurrObjPos;
							selGameObject.GetComponent<Move>().speed = 0.06f;
							Destroy(highLightTempGo);
							// Resets the pressed piece to the board's usual 0.55 scale.
							gameObjectMatrix[currentRow, currentCol].transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);
						}
						//Right Move
						else if (PowerButtonClick.isPowerClicked == false && selectedRow == currentRow && selectedCol == currentCol + 1 && lockMatrix[selectedRow, selectedCol] != 1 && lockMatrix[currentRow, currentCol] != 1)
						{

							// Mirror of the left move; only the expected cell offset and the
							// direction flag differ.
							tempSelObjPos = hit.collider.transform.position;

							isMoveRight = true;
							isDrag = false;

							currGameObject.GetComponent<Move>().endPosition = tempSelObjPos;
							currGameObject.GetComponent<Move>().speed = 0.06f;

							selGameObject.GetComponent<Move>().endPosition = tempCurrObjPos;
							selGameObject.GetComponent<Move>().speed = 0.06f;
							Destroy(highLightTempGo);
							gameObjectMatrix[currentRow, currentCol].transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);
						}

						//Up Move
						else if (PowerButtonClick.isPowerClicked == false && selectedRow == currentRow - 1 && selectedCol == currentCol && lockMatrix[selectedRow, selectedCol] != 1 && lockMatrix[currentRow, currentCol] != 1)
						{

							// Up means row minus 1, since row 0 is the top row.
							tempSelObjPos = hit.collider.transform.position;

							isMoveUp = true;
							isDrag = false;

							currGameObject.GetComponent<Move>().endPosition = tempSelObjPos;
							currGameObject.GetComponent<Move>().speed = 0.06f;

							selGameObject.GetComponent<Move>().endPosition = tempCurrObjPos;
							selGameObject.GetComponent<Move>().speed = 0.06f;
							Destroy(highLightTempGo);
							gameObjectMatrix[currentRow, currentCol].transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);
						}

						//Down Move
						else if (PowerButtonClick.isPowerClicked == false && selectedRow == currentRow + 1 && selectedCol == currentCol && lockMatrix[selectedRow, selectedCol] != 1 && lockMatrix[currentRow, currentCol] != 1)
						{

							// Down means row plus 1, toward the bottom of the screen.
							tempSelObjPos = hit.collider.transform.position;

							isMoveDown = true;
							isDrag = false;

							currGameObject.GetComponent<Move>().endPosition = tempSelObjPos;
							currGameObject.GetComponent<Move>().speed = 0.06f;

							selGameObject.GetComponent<Move>().endPosition = tempCurrObjPos;
							selGameObject.GetComponent<Move>().speed = 0.06f;
							Destroy(highLightTempGo);
							gameObjectMatrix[currentRow, currentCol].transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);


						}
					}

				}
				else if (hit.collider == null)
				{
					// A press on empty space sets the power target to -1, -1.
					PowerButtonClick.r = -1;
					PowerButtonClick.c = -1;
				}

			}
			if (Input.GetButtonUp("Fire1"))
			{
				// Uses currentRow and currentCol from the last press. Resetting both flags lets
				// the next press start a new swap.
				if (gameObjectMatrix[currentRow, currentCol] != null)
				{
					Destroy(highLightTempGo);
				}
				isHit = true;
				isDrag = true;
			}
			// Mode 2 runs its own save balloon logic below, so updateSaveBalloon is skipped there.
			if(isSaveBalloon&&ModeScreen.Mode!=2){
				updateSaveBalloon();
			}
			BalloonMovement();
			NoMoreMatch();
			progressBar();
			// isExtraPatakhaRunning makes extraPatakha start only once per level.
			if (isPerformAction && !isExtraPatakhaRunning && !isLevelComplete)
			{
				StartCoroutine(extraPatakha());
				isExtraPatakhaRunning = true;
			}
			LevelComplete();
			LevelFailed();
		
			//Balloon Battery count work start
			if (ModeScreen.Mode == 2 )
			{
				// The spawn fires only on the frame the counter equals 50. The counter keeps
				// rising while the balloon lives and resets only when the balloon reaches y 6.
				if (saveBalloonCount == 50)
				{
					int random =  UnityEngine.Random.Range(0,totalNoOfBalloons);
					print("Random Balloon"+balloonIndex[random]);
					// Spawned at scale 0.075, the 0 % point of the percentage below.
					saveBallonTemp = (GameObject)Instantiate(saveBalloon[balloonIndex[random]], new Vector3(-0.05f, -2.7f, 0f), Quaternion.identity);
					saveBallonTemp.transform.localScale = new Vector3(0.075f, 0.075f, 0.075f);
					anim.Play("Airpumping");
					isBalloonBlast = true;
					saveBalloonCoroutine = StartCoroutine(PumpSaveBalloon(0.1f));
				}
				saveBalloonCount = saveBalloonCount + 1;
				if (saveBallonTemp != null)
				{
					// Vector3 == in Unity compares approximately, so the balloon counts as having
					// escaped once y is within rounding of 6.
					if (saveBallonTemp.transform.position == new Vector3(saveBallonTemp.transform.position.x, 6f, saveBallonTemp.transform.position.z))
					{
						saveBalloonCount = 0;
						Destroy(saveBallonTemp);
						// saveBalloonCoroutine is the coroutine started in the spawn branch; the
						// balloon and its inflate routine end together.
						StopCoroutine(saveBalloonCoroutine);
					}
				}
				if (saveBallonTemp != null)
				{
					// Scale 0.075 reads 0 % and 0.280 reads 100 %. At 0.1775, 0.1025 × 100 / 0.205
					// = 50 %.
					saveBalloonPer = (int)((saveBallonTemp.transform.localScale.x - 0.075f) * 100 / (0.280f - 0.075f));
					if (saveBalloonPer > 100)
					{
						saveBalloonPer = 100;
					}
					// The label is emptied once the balloon has blasted. Otherwise the text
					// updates only while the percentage and life are above 0, and keeps its last
					// value when not.
					if (isBalloonBlast == false)
					{
						percentLabel.text = string.Empty;
					}
					else if ((isBalloonBlast == true) && saveBalloonPer>0 &&  life>0)
					{
						percentLabel.text = saveBalloonPer + " %";
					}
				}
			}
		}
		//Balloon Battery count work end
	}
	/// <summary>
	/// Runs for the life of the component, spawning one balloon every half second while play is
	/// active. Each balloon gets a trigger collider and a physics body launched upward.
	/// </summary>
	IEnumerator FruitNinja(){
		while(true){
			yield return new WaitForSeconds(0.5f);
			if(!paused_ButtonClick.ispaused && !isGoal && !isLevelComplete && !isLevelFailed
				&& !isLevelFailedAlert && !isContinue && !isGameOver){
				anim.Play("Airpumping");

				fruitNinjaBalloonTemp=(GameObject)Instantiate(tapBalloon[balloonIndex[UnityEngine.Random.Range(0,totalNoOfBalloons)]], new Vector3(0,-3.1f, 0f), Quaternion.identity);
				fruitNinjaBalloonTemp.GetComponent<BoxCollider2D>().isTrigger=true;
				// The Vector3 becomes a Vector2, dropping z. Multiplying by 8 gives a sideways
				// push of -1.6 to 1.6 and an upward push of 8 to 12.
				fruitNinjaBalloonTemp.AddComponent<Rigidbody2D>().AddForce(new Vector3(UnityEngine.Random.Range(-0.2f,0.2f),UnityEngine.Random.Range(1.0f,1.5f) , transform.position.z)*8f, ForceMode2D.Impulse);


			}

		}
	}

	/// <summary>
	/// Like FruitNinja, this ticks every half second until the object is destroyed, but TapMove
	/// sends each balloon to one of five lanes at y 6.
	/// </summary>
	IEnumerator Tap()
	{
		while (true)
		{
			yield return new WaitForSeconds(0.5f);
			if (!paused_ButtonClick.ispaused && !isGoal && !isLevelComplete && !isLevelFailed
				&& !isLevelFailedAlert && !isContinue && !isGameOver)
			{
				// Range(0, 5) yields 0 to 4, one value per lane, so exactly one branch spawns per
				// tick. The lane x is (rand - 2) × 1.6; for example, 3 gives 1.6.
				int rand = UnityEngine.Random.Range(0, 5);
				anim.Play("Airpumping");
				if (rand == 0)
				{
					tapBalloonTemp = (GameObject)Instantiate(tapBalloon[balloonIndex[UnityEngine.Random.Range(0, totalNoOfBalloons)]], new Vector3(0, -3.1f, 0f), Quaternion.identity);
					tapBalloonTemp.GetComponent<TapMove>().endPosition = new Vector3(-3.2f, 6f, 0f);
					tapBalloonTemp.GetComponent<TapMove>().speed = 0.06f;

				}

				if (rand == 1)
				{
					tapBalloonTemp = (GameObject)Instantiate(tapBalloon[balloonIndex[UnityEngine.Random.Range(0, totalNoOfBalloons)]], new Vector3(0, -3.1f, 0f), Quaternion.identity);
					tapBalloonTemp.GetComponent<TapMove>().endPosition = new Vector3(-1.6f, 6f, 0f);
					tapBalloonTemp.GetComponent<TapMove>().speed = 0.06f;
				}
				if (rand == 2)
				{
					tapBalloonTemp = (GameObject)Instantiate(tapBalloon[balloonIndex[UnityEngine.Random.Range(0, totalNoOfBalloons)]], new Vector3(0, -3.1f, 0f), Quaternion.identity);
					tapBalloonTemp.GetComponent<TapMove>().endPosition = new Vector3(0, 6f, 0f);
					tapBalloonTemp.GetComponent<TapMove>().speed = 0.06f;

				}
				if (rand == 3)
				{
					tapBalloonTemp = (GameObject)Instantiate(tapBalloon[balloonIndex[UnityEngine.Random.Range(0, totalNoOfBalloons)]], new Vector3(0, -3.1f, 0f), Quaternion.identity);
					tapBalloonTemp.GetComponent<TapMove>().endPosition = new Vector3(1.6f, 6f, 0f);
					tapBalloonTemp.GetComponent<TapMove>().speed = 0.06f;
				}
				if (rand == 4)
				{
					tapBalloonTemp = (GameObject)Instantiate(tapBalloon[balloonIndex[UnityEngine.Random.Range(0, totalNoOfBalloons)]], new Vector3(0, -3.1f, 0f), Quaternion.identity);
					tapBalloonTemp.GetComponent<TapMove>().endPosition = new Vector3(3.2f, 6f, 0f);
					tapBalloonTemp.GetComponent<TapMove>().speed = 0.06f;
				}


			}

		}
	}


}
