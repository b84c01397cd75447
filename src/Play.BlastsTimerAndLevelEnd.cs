/*
 * Runs the board effects and end-of-level flow for the Play component: special-piece blasts, the
 * colour bomb, the per-second countdown, the star progress bar, and the checks that end or fail a
 * level. LevelComplete and LevelFailed look at the shared goal counters, move, seconds and the fm
 * moving list. Once the goals are met, LevelComplete starts waitPoppy to spend leftover moves or
 * seconds and performAction to fire leftover specials. Boolean flags such as isActionPassRunning,
 * isPoppySparkRunning and isTimerTicking keep each coroutine from being started again while one is
 * still running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Play : MonoBehaviour
{
	//**********************************************************************
	//  Two way blast
	//*******************************************************************
	public void twoWayBlast ( int i,int j )
	{
        mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[3];
        mysoundObject.GetComponent<AudioSource>().Play(); 
		// The particle is spawned from the cell's position before the horizontal and vertical
		// passes run. The row pass then runs before the column pass on the same cell.
		Instantiate ( HoriVertiParticle, gameObjectMatrix[i, j].transform.position, Quaternion.identity );	
		horizontalBlast ( i, j );
		verticalBlast ( i, j );
	}
	//**********************************************************************
	//  it search for all balloon with same color
	//*******************************************************************
	public void colorBlast(int color)
	{
		// Every cell whose stone value equals color is scored and then either flown to a collect
		// slot or destroyed. Each matching cell adds 50, so six matching cells add 300.
		mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[1];
		mysoundObject.GetComponent<AudioSource>().Play();
		Instantiate (colorBombParticle);
		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < col; j++)
			{
				if (stone[i, j] == color)
				{
					score+=50;
                    // The flag starts true for each matched cell and means "destroy this piece".
                    // Any goal branch below that claims the piece sets it back to false.
                    cm.isDifferentBalloon = true;
                    // On a boss level the piece flies to the first collect slot while boss health
                    // remains. This branch does not lower bossHealth.
                    if ( isBoss && collectObject [ 0 ].name == gameObjectMatrix[i, j].name &&  bossHealth > 0)
                    {
                        gameObjectMatrix[i, j].GetComponent<Move>().endPosition = collectPosList[0];
                        gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder++;
                        gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.1f;
                        gameObjectMatrix[i, j].GetComponent<TweenScale>().enabled = false;
                        cm.isDifferentBalloon = false;
                    }
                    // Every balloon goal slot with the same name and a positive count is
                    // decremented, and the piece is redirected to that slot's position. The faster
                    // speed and the disabled scale tween let it travel as a collected piece.
                    for(int x=0;x<noOfBalloons; x++ )
                    {
                        if(collectObject[x].name == gameObjectMatrix[i, j].name && totalNoOfBalloonToBeCollected[x] > 0)
                        {
                            totalNoOfBalloonToBeCollected[x]--;
                            gameObjectMatrix[i, j].GetComponent<Move>().endPosition = collectPosList[x];
                            gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder++;
                            gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.1f;
                            gameObjectMatrix[i, j].GetComponent<TweenScale>().enabled = false;
                            cm.isDifferentBalloon = false;
                            mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[4];
                            mysoundObject.GetComponent<AudioSource>().Play();
                        }
                    }
                    // This loop uses the same pattern for big-boss goals. It indexes the same
                    // collectObject and collectPosList arrays, so slot x is shared with the
                    // balloon goals.
                    for(int x=0; x<noOfBigBoss; x++ )
                    {
                        if(collectObject[x].name == gameObjectMatrix[i, j].name && totalNoOfBigBossToBeCollected[x] > 0)
                        {
                            totalNoOfBigBossToBeCollected[x]--;
                            gameObjectMatrix[i, j].GetComponent<Move>().endPosition = collectPosList[x];
                            gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder++;
                            gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.1f;
                            gameObjectMatrix[i, j].GetComponent<TweenScale>().enabled = false;
                            cm.isDifferentBalloon = false;
                            mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[4];
                            mysoundObject.GetComponent<AudioSource>().Play();
                        }
                    }
                    // The piece is destroyed only when no goal claimed it. Claimed pieces stay
                    // alive so Move can carry them to their slot.
                    if (cm.isDifferentBalloon)
                    {
                        Destroy ( gameObjectMatrix[i, j] );
						mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[4];
						mysoundObject.GetComponent<AudioSource>().Play();
                    }
					// 99 is written into the cleared cell after it is handled. Later scans with a
					// range test, such as 10 to 49 for specials, then skip it.
					stone[i, j] = 99;
				}
			}
		}
		// Both fm lists are emptied once the scan is done, so movement tracked before the blast no
		// longer counts toward the "nothing moving" checks.
		fm.movingList.Clear();
		fm.templist.Clear();
	}
	//*********************************************************************
	//  initially all balloon index is 0
	//*********************************************************************
	private void initSetIndex()
	{
		// Sets every entry of FillMatrix's setIndexMatrix to 0 over the row by col grid.
		// FillMatrix must sit on the same GameObject, because it is found through GetComponent.
		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < col; j++)
			{
				GetComponent<FillMatrix>().setIndexMatrix[i, j] = 0;
			}
		}
	}
	//*********************************************************************
	//  Get Time of level
	//********************************************************************
	private void getTime()
	{
		// Starts at most one one-second tick at a time. isTimerTicking stays true until
		// countDownSecond finishes, so calling this every frame still removes only one second per
		// second.
		if (seconds > 0 && !isLevelFailed && !isLevelComplete && !itsPoppyTime && !isPoppyTime && !isTimeStop && !isTimerTicking)
		{
			isTimerTicking = true;
			StartCoroutine(countDownSecond(1.0f));
		}
	}
    /// <summary>
    /// The conditions are checked again after the wait, because the level may end or poppy time may
    /// start during that second. isTimerTicking is cleared either way so the next tick can start.
    /// </summary>
    private IEnumerator countDownSecond(float myTime)
	{
		yield return new WaitForSeconds(myTime);
		if (seconds > 0 && !isLevelFailed && !isLevelComplete && !itsPoppyTime && !isPoppyTime && !isTimeStop)
		{
			seconds--;
		}
		isTimerTicking = false;
	}
	//***********************************************************************
	//  Progress Bar of level
	//***********************************************************************
	void progressBar()
    {
        // The fill is progress divided by what is left: seconds times 2 in time mode, or moves
        // times 30 otherwise. For example, progress 300 with 5 moves gives 300 / 150 = 2, which is
        // clamped to 1 and lights all three stars.
        float barFill;

        // The bar divides by what is left, so it holds its last value once that reaches 0.
        if ((isTimeMode ? seconds : move) == 0)
            return;
        if (isTimeMode)
            barFill = progress / (seconds * 2);
        else
            barFill = progress / (move * 30);

        if (barFill > 1)
            barFill = 1;

        prog.fillAmount = barFill;

        // The stars are children 5, 6 and 7 of the bar's parent. They are only ever switched on
        // here, never off, and starValue keeps the highest threshold reached on this call.
        if (barFill >= 0.48)
        { prog.transform.parent.GetChild(5).transform.gameObject.SetActive(true); starValue = 1; }
        if (barFill >= 0.73)
        { prog.transform.parent.GetChild(6).transform.gameObject.SetActive(true); starValue = 2; }
        if (barFill >= 0.98)
        { prog.transform.parent.GetChild(7).transform.gameObject.SetActive(true); starValue = 3; }
    }
	//****************************************************************
	//  power animation
	//***************************************************************
	bool checkPower()
	{
		// Returns true as soon as any cell holds a value from 10 to 49, which is the range
		// performAction hands to a blast method. It returns false when there is none left.
		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < col; j++)
			{
				if (stone[i, j] > 9 && stone[i, j] < 50 )
				{
					return true;
				}
			}
		}
		return false;
	}
	IEnumerator performAction(float MyTime)
	{
		// Fires only the first special found in row-major order. Setting i and j to their limits
		// ends both loops, so each pass runs one blast followed by fm.setIndex.
		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < col; j++)
			{
				if (stone[i, j] >= 10 && stone[i, j] <= 19)
				{
					bombBlast(i, j);
					i = row; j = col;
					fm.setIndex();
				}
				else if (stone[i, j] >= 20 && stone[i, j] <= 29)
				{
					twoWayBlast(i, j);
					i = row; j = col;
					fm.setIndex();
				}
				else if (stone[i, j] >= 30 && stone[i, j] <= 39)
				{
					horizontalBlast(i, j);
					i = row; j = col;
					fm.setIndex();
				}
                else if (stone[i, j] >= 40 && stone[i, j] <= 49)
                {
                    verticalBlast(i, j);
                    i = row; j = col;
                    fm.setIndex();
                }
			}
		}
		// When no specials remain and nothing is moving, the pass counts toward completion. The
		// particle is spawned on the first such pass, and isLevelComplete is set on the third,
		// when the counter goes past 2.
		if (!checkPower() && fm.movingList.Count == 0)
		{
            levelCompleteCounter++;
            anim.Play("LevelComplete");
            if (levelCompleteCounter == 1)
                Instantiate(levelcompleteparticle);
			mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[16];
			mysoundObject.GetComponent<AudioSource>().Play();
            if (levelCompleteCounter > 2)
            {
                isLevelComplete = true;
                mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[3];
                mysoundObject.GetComponent<AudioSource>().Play();
            }
        }
		// The wait runs before the flag is cleared, so LevelComplete cannot start the next pass
		// until MyTime has passed.
		yield return new WaitForSeconds(MyTime);
		isActionPassRunning = false;
	}
	//***********************************************************************
	// Poppy Time
	//**********************************************************************
	IEnumerator waitPoppy()
	{
		// Each call spends one unit of what is left: 5 seconds in time mode, clamped at 0, or one
		// move otherwise. It then sends a spark from a fixed point near the top of the screen to a
		// random ordinary cell.
		yield return new WaitForSeconds(0.3f);
        if (isTimeMode)
        {
            if (seconds > 0)
            {
                mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[10];
                mysoundObject.GetComponent<AudioSource>().Play();
                seconds-=5;
                if(seconds < 0)
                {
                    seconds = 0;
                }
                findPosition();
                // The spark that uses up the last second goes to sparkEndGm. Earlier sparks
                // overwrite sparkGm, so only the most recent one stays referenced there.
                if (seconds == 0)
                {
                    GameObject particle = (GameObject)Instantiate(poppytimeparticle, new Vector3(-2, 4.4f, 0), Quaternion.identity);
                    poppyTimeAnim.AnimPos(poppyRow, poppyCol,particle);
                    sparkEndGm = (GameObject)Instantiate(spark, new Vector3(-1.98f, 4.3f, 0), Quaternion.identity);
                    // Grid row 0 is drawn at the top. With 9 rows, poppyRow 0 gives y = blockY + 8
                    // * stoneHeight and poppyRow 8 gives blockY, while x grows by stoneWidth per
                    // column.
                    sparkEndGm.GetComponent<PoppyMove>().endPosition = new Vector3(blockX + poppyCol * stoneWidth,
                        blockY + (Play.row - 1) * stoneHeight - poppyRow * stoneHeight, 0);
                    sparkEndGm.GetComponent<PoppyMove>().speed = 1f;
                    sparkEndGm.GetComponent<PoppyMove>().r = poppyRow;
                    sparkEndGm.GetComponent<PoppyMove>().c = poppyCol;
                }
                else
                {
                    GameObject particle = (GameObject)Instantiate(poppytimeparticle, new Vector3(-2, 4.4f, 0), Quaternion.identity);
                    poppyTimeAnim.AnimPos(poppyRow, poppyCol,particle);
                    sparkGm = (GameObject)Instantiate(spark, new Vector3(-1.98f, 4.3f, 0), Quaternion.identity);
                    sparkGm.GetComponent<PoppyMove>().endPosition = new Vector3(blockX + poppyCol * stoneWidth,
                        blockY + (Play.row - 1) * stoneHeight - poppyRow * stoneHeight, 0);
                    sparkGm.GetComponent<PoppyMove>().speed = 1f;
                    sparkGm.GetComponent<PoppyMove>().r = poppyRow;
                    sparkGm.GetComponent<PoppyMove>().c = poppyCol;
                }
            }
        }
        else
        {
            if (move > 0)
            {
                mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[10];
                mysoundObject.GetComponent<AudioSource>().Play();
                move--;
                findPosition();
                if (move == 0)
                {
                    GameObject particle = (GameObject)Instantiate(poppytimeparticle, new Vector3(-2, 4.4f, 0), Quaternion.identity);
                    poppyTimeAnim.AnimPos(poppyRow, poppyCol, particle);
                    sparkEndGm = (GameObject)Instantiate(spark, new Vector3(-1.98f, 4.3f, 0), Quaternion.identity);
                    sparkEndGm.GetComponent<PoppyMove>().endPosition = new Vector3(blockX + poppyCol * stoneWidth,
                        blockY + (Play.row - 1) * stoneHeight - poppyRow * stoneHeight, 0);
                    sparkEndGm.GetComponent<PoppyMove>().speed = 1f;
                    sparkEndGm.GetComponent<PoppyMove>().r = poppyRow;
                    sparkEndGm.GetComponent<PoppyMove>().c = poppyCol;
                }
                else
                {
                    GameObject particle = (GameObject)Instantiate(poppytimeparticle, new Vector3(-2, 4.4f, 0), Quaternion.identity);
                    poppyTimeAnim.AnimPos(poppyRow, poppyCol, particle);
                    sparkGm = (GameObject)Instantiate(spark, new Vector3(-1.98f, 4.3f, 0), Quaternion.identity);
                    sparkGm.GetComponent<PoppyMove>().endPosition = new Vector3(blockX + poppyCol * stoneWidth,
                        blockY + (Play.row - 1) * stoneHeight - poppyRow * stoneHeight, 0);
                    sparkGm.GetComponent<PoppyMove>().speed = 1f;
                    sparkGm.GetComponent<PoppyMove>().r = poppyRow;
                    sparkGm.GetComponent<PoppyMove>().c = poppyCol;
                }
            }
        }
        // The flag is cleared whether or not anything was spent, so LevelComplete can queue the
        // next spark on a later frame.
        isPoppySparkRunning = false;
    }
	void PoppyTime()
	{
		StartCoroutine(waitPoppy());
	}
	void findPosition()
	{
		// Picks random cells until it finds one that is neither -1 nor above 9, so the spark never
		// lands on an empty cell or on an existing special.
		poppyRow = Random.Range(0, row);
		poppyCol = Random.Range(0, col);
		if (Play.stone[poppyRow, poppyCol] == -1 || Play.stone[poppyRow, poppyCol] > 9)
		{
			findPosition();
		}
	}
	void LevelComplete()
	{
		//////////////////////////////////////////////////////////////		1    INTENSIVE CARE
		////////////////////////////////////////////////////////
		if(ModeScreen.Mode == 1)///////////////////////   INTENSIVE CARE
		{
			// Mode 1 requires every goal counter in all four slots to reach 0 or below, along with
			// the score target, boss health and coins. It also requires that nothing is moving and
			// none of the bear, tap or fruit-ninja sequences is active.
			if (!isLevelComplete && move >= 0 && seconds >= 0 && fm.movingList.Count == 0 && !isBearFly && !isTap && !isFruitNinja &&
			totalNoOfBalloonToBeCollected[0] <= 0 && totalNoOfBalloonToBeCollected[1] <= 0 && totalNoOfBalloonToBeCollected[2] <= 0 && totalNoOfBalloonToBeCollected[3] <= 0 &&
			totalNoOfCharacterToBeCollected[0] <= 0 && totalNoOfCharacterToBeCollected[1] <= 0 && totalNoOfCharacterToBeCollected[2] <= 0 && totalNoOfCharacterToBeCollected[3] <= 0 &&
			totalNoOfBirdFlyToBeCollected[0] <= 0 && totalNoOfBirdFlyToBeCollected[1] <= 0 && totalNoOfBirdFlyToBeCollected[2] <= 0 && totalNoOfBirdFlyToBeCollected[3] <= 0 &&
			totalNoOfBearToBeCollected[0] <= 0 && totalNoOfBearToBeCollected[1] <= 0 && totalNoOfBearToBeCollected[2] <= 0 && totalNoOfBearToBeCollected[3] <= 0 &&
			totalNoOfBigBossToBeCollected[0] <= 0 && totalNoOfBigBossToBeCollected[1] <= 0 && totalNoOfBigBossToBeCollected[2] <= 0 && totalNoOfBigBossToBeCollected[3] <= 0 &&
			totalNoOfSaveBalloonToBeCollected[0] <= 0 && totalNoOfSaveBalloonToBeCollected[1] <= 0 && totalNoOfSaveBalloonToBeCollected[2] <= 0 && totalNoOfSaveBalloonToBeCollected[3] <= 0 &&
			totalNoOfBirdToBeCollected <= 0 && totalNoOfFishToBeCollected <= 0 && totalNoOfPearlToBeCollected <= 0 && score >= targetScore && bossHealth <= 0 && totalNoOfCoinToBeCollected <= 0)
			{
				// When moves are left, poppy time begins. The sound plays once because of
				// isSoundPlayed, and a new spark starts only while isPoppyTime is set and no spark
				// coroutine is running.
				if (move > 0)
				{
					if (!isSoundPlayed && fm.movingList.Count == 0)
					{
						itsPoppyTime = true;
						mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[11];
						mysoundObject.GetComponent<AudioSource>().Play();
						isSoundPlayed = true;
					}
					anim.Play("HappyAndClapping");
					if (!isPoppySparkRunning && isPoppyTime)
					{
						PoppyTime();
						isPoppySparkRunning = true;
					}
				}
                else if (seconds > 0)
                {
                    if (!isSoundPlayed && fm.movingList.Count == 0)
                    {
                        isTimeStop = true;
                        itsPoppyTime = true;
                        mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[11];
                        mysoundObject.GetComponent<AudioSource>().Play();
                        isSoundPlayed = true;
                    }
                    anim.Play("HappyAndClapping");
                    if (!isPoppySparkRunning && isPoppyTime)
                    {
                        PoppyTime();
                        isPoppySparkRunning = true;
                    }
                }
				else
				{
					// Completion is declared here only once moves and seconds are both 0 and
					// neither poppy flag nor isPerformAction is set.
					if (move == 0 && seconds == 0 && !itsPoppyTime && !isPoppyTime && !isPerformAction)
					{
						isLevelComplete = true;
						mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[3];
						mysoundObject.GetComponent<AudioSource>().Play();
					}
				}
				// Leftover specials on the board are fired one pass at a time; isActionPassRunning keeps a
				// second pass from starting until performAction finishes.
				if (fm.movingList.Count == 0 && !isActionPassRunning && isPerformAction)
				{
					StartCoroutine(performAction(0.5f));
					isActionPassRunning = true;
				}
			}
			else
			{
				// The countdown only advances while the goals are still unmet. After that, seconds
				// are spent by waitPoppy instead of ticking.
				getTime();
			}
		}
		//////////////////////////		  3 RESCUE MISSION  	///////////////////////
		////////////////////////////////////////////////////////////
		if (ModeScreen.Mode == 3)/////////////////////  RESCUE MISSION
		{
			// Mode 3 only checks the four save-balloon counters and moves. It has no seconds check
			// and no timer call.
			if (!isLevelComplete &&  move >= 0 && fm.movingList.Count == 0 &&
			totalNoOfSaveBalloonToBeCollected[0] <= 0 && totalNoOfSaveBalloonToBeCollected[1] <= 0 && totalNoOfSaveBalloonToBeCollected[2] <= 0 && totalNoOfSaveBalloonToBeCollected[3] <= 0)
			{
				if (move > 0)
				{
					if (!isSoundPlayed && fm.movingList.Count == 0)
					{
						itsPoppyTime = true;
						mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[11];
						mysoundObject.GetComponent<AudioSource>().Play();
						isSoundPlayed = true;
					}
					anim.Play("HappyAndClapping");
					if (!isPoppySparkRunning && isPoppyTime)
					{
						PoppyTime();
						isPoppySparkRunning = true;
					}
				}
				else
				{
					// As in mode 1, the level completes only after moves reach 0 with no poppy or
					// leftover-special work pending.
					if (move == 0 && !itsPoppyTime && !isPoppyTime && !isPerformAction)
					{
						isLevelComplete = true;
						mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[3];
						mysoundObject.GetComponent<AudioSource>().Play();
					}
				}
				if (fm.movingList.Count == 0 && !isActionPassRunning && isPerformAction)
				{
					StartCoroutine(performAction(0.5f));
					isActionPassRunning = true;
				}
			}
		}
	}
    //*********************************************************************
    //  If we have extra Moves
    //*******************************************************************
    private IEnumerator extraPatakha()
    {
        // Plays three staggered effects, 0.15, 0.4 and 0.6 seconds apart, at random cells with row
        // and column from 0 to 5. Empty cells are skipped without picking again.
        if (!isLevelComplete)
        {
            yield return new WaitForSeconds(0.150f);
            int r = Random.Range(0, 6);
            int c = Random.Range(0, 6);
            if (gameObjectMatrix[r, c] != null)
			{
                Instantiate(bombparticle, gameObjectMatrix[r, c].transform.position, Quaternion.identity);
			}
            yield return new WaitForSeconds(0.4f);
            int r1 = Random.Range(0, 6);
            int c1 = Random.Range(0, 6);
			if (gameObjectMatrix[r1, c1] != null)
			{
                Instantiate(colorBombParticle, gameObjectMatrix[r1, c1].transform.position, Quaternion.identity);
			}
            yield return new WaitForSeconds(0.6f);
            int r2 = Random.Range(0, 6);
            int c2 = Random.Range(0, 6);
			if (gameObjectMatrix[r2, c2] != null)
			{
                Instantiate(chingari, gameObjectMatrix[r2, c2].transform.position, Quaternion.identity);
			}
        }
        // The running flag is cleared even when the level was already complete, so a caller can
        // start this again.
        isExtraPatakhaRunning = false;
    }
    //************************************************
    // Level failed
    //*************************************************
    void LevelFailed()
    {
        //////////////////////////////////////////////////////////////          1   intensive care
        ///////////////////////////////////////////////////////////
        if (ModeScreen.Mode == 1)////////////          INTENSIVE CARE
        {
            // In mode 1, running out of both moves and seconds with any goal unmet sets isContinue
            // rather than isLevelFailed. It also waits until nothing is moving and no special
            // sequence is active.
            if (!isLevelFailed && move == 0 && seconds == 0 && fm.movingList.Count == 0 && !isBearFly && !isTap && !isFruitNinja)
            {
                if (totalNoOfBalloonToBeCollected[0] > 0 || totalNoOfBalloonToBeCollected[1] > 0 || totalNoOfBalloonToBeCollected[2] > 0 || totalNoOfBalloonToBeCollected[3] > 0 ||
            totalNoOfCharacterToBeCollected[0] > 0 || totalNoOfCharacterToBeCollected[1] > 0 || totalNoOfCharacterToBeCollected[2] > 0 || totalNoOfCharacterToBeCollected[3] > 0 ||
            totalNoOfBirdFlyToBeCollected[0] > 0 || totalNoOfBirdFlyToBeCollected[1] > 0 || totalNoOfBirdFlyToBeCollected[2] > 0 || totalNoOfBirdFlyToBeCollected[3] > 0 ||
            totalNoOfBearToBeCollected[0] > 0 || totalNoOfBearToBeCollected[1] > 0 || totalNoOfBearToBeCollected[2] > 0 || totalNoOfBearToBeCollected[3] > 0 ||
            totalNoOfBigBossToBeCollected[0] > 0 || totalNoOfBigBossToBeCollected[1] > 0 || totalNoOfBigBossToBeCollected[2] > 0 || totalNoOfBigBossToBeCollected[3] > 0 ||
            totalNoOfSaveBalloonToBeCollected[0] > 0 || totalNoOfSaveBalloonToBeCollected[1] > 0 || totalNoOfSaveBalloonToBeCollected[2] > 0 || totalNoOfSaveBalloonToBeCollected[3] > 0 ||
            totalNoOfBirdToBeCollected > 0 || totalNoOfFishToBeCollected > 0 || totalNoOfPearlToBeCollected > 0 || score < targetScore || bossHealth > 0 || totalNoOfCoinToBeCollected > 0)
				{
					isContinue = true;
				}
			}
		}
		///////////////////////////////////////////////// RESCUE MISSION
		if (ModeScreen.Mode == 3)/////////////////////////////////		RESCUE MISSION
		{
			// In mode 3 the level fails as soon as moves reach 0 with a save balloon still
			// outstanding and nothing moving.
			if (!isLevelComplete && !isLevelFailed && move == 0 && fm.movingList.Count == 0)
            {
                if (totalNoOfSaveBalloonToBeCollected[0] > 0 || totalNoOfSaveBalloonToBeCollected[1] > 0 || totalNoOfSaveBalloonToBeCollected[2] > 0 || totalNoOfSaveBalloonToBeCollected[3] > 0)
                {
                    isLevelFailed = true;
                }
            }
        }
    }
    //******************************************************************
    // for debugging
    //*******************************************************************
    public static void MatrixPrint()
	{
		
	}
	/// <summary>
	/// These print helpers have empty bodies, so calling them has no effect.
	/// </summary>
	public static void GameObjectPrint()
	{
		
	}
	public static void GameObjectPrintName()
	{
		
	}
}
