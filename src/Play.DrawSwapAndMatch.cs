using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Play : MonoBehaviour
{
	//**********************************************************************
	//  Draws the pieces and the overlays (lock, ice, water, nest, bear) of every cell
	//**********************************************************************
	void drawMatrix()
	{
		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < col; j++)
			{
				// Row 0 is the top row, as in drawBackMatrix and Play.Update's touch mapping.
				Vector3 pos = new Vector3(blockX + j * stoneWidth, blockY + (row - 1) * stoneHeight - i * stoneHeight, 0f);
				// gameObjectMatrix is static, so holes are cleared of the last scene's objects.
				gameObjectMatrix[i, j] = null;
				if (stone[i, j] != -1 && stone[i, j] != 99)
				{
					// The prefab is indexed by the code itself, so the copy's name is the one the goal
					// icons (also copies of balloon[...]) are compared with.
					gameObjectMatrix[i, j] = (GameObject)Instantiate(balloon[stone[i, j]], pos, Quaternion.identity);
					gameObjectMatrix[i, j].transform.localScale = new Vector3(0.55f, 0.55f, 0.55f);
					gameObjectMatrix[i, j].GetComponent<Move>().endPosition = pos;
				}
				if (lockMatrix[i, j] == 1)
				{
					lockGameObjectMatrix[i, j] = drawOver(lockImage, pos);
				}
				if (iceMatrix[i, j] == 1)
				{
					// balloon[79] is the ice sheet; 69-78 are the bears.
					iceGameObjectMatrix[i, j] = drawOver(balloon[79], pos);
				}
				if (waterMatrix[i, j] == 1)
				{
					drawOver(water, pos);
				}
				if (nestMatrix[i, j] == 1)
				{
					drawOver(nest, pos);
				}
				// bearMatrix holds 1 + the bear's target index; the bear is the target's prefab, so
				// BearMove can match it by name when it reaches home.
				if (bearMatrix[i, j] > 0)
				{
					bearGameObjectMatrix[i, j] = drawOver(balloon[69 + balloonIndex[bearMatrix[i, j] - 1]], pos);
					bearGameObjectMatrix[i, j].GetComponent<BearMove>().endPosition = pos;
				}
			}
		}
	}

	// Overlays get no touch: the only colliders on the board must be the pieces.
	GameObject drawOver(GameObject prefab, Vector3 pos)
	{
		GameObject overlay = (GameObject)Instantiate(prefab, pos, Quaternion.identity);
		if (overlay.GetComponent<BoxCollider2D>() != null)
		{
			overlay.GetComponent<BoxCollider2D>().enabled = false;
		}
		return overlay;
	}

	//**********************************************************************
	//  Scans the whole board for lines, bigger shapes first
	//**********************************************************************
	void checkMatch()
	{
		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < col; j++)
			{
				checkMatch(i, j);
			}
		}
	}

	// A shape starts only from a plain colour (0-9) or a shell or pearl (57, 58); the specials join the
	// runs of their colour as neighbours. Once a shape is taken the cell no longer holds its value, and
	// the smaller shapes are not tried.
	void checkMatch(int i, int j)
	{
		int value = stone[i, j];
		if ((value >= 0 && value <= 9) || value == 57 || value == 58)
		{
			cm.checkFiveMatch(value, i, j);
			if (stone[i, j] == value)
				cm.checkLMatch(value, i, j);
			if (stone[i, j] == value)
				cm.checkFourMatch(value, i, j);
			if (stone[i, j] == value)
				cm.checkSquareMatch(value, i, j);
			if (stone[i, j] == value)
				cm.checkThreeMatch(value, i, j);
		}
	}

	//**********************************************************************
	//  Every frame: ends a swap once both pieces arrived, and sends home the pieces that reached it
	//**********************************************************************
	void BalloonMovement()
	{
		if (isMoveLeft || isMoveRight || isMoveUp || isMoveDown)
		{
			if (currGameObject.transform.position == currGameObject.GetComponent<Move>().endPosition
				&& selGameObject.transform.position == selGameObject.GetComponent<Move>().endPosition)
			{
				if (isDoMatrixBack)
				{
					// Both pieces are back in their cells: the next touch is taken.
					isDoMatrixBack = false;
					isMatrixBack = false;
					isMoveLeft = false;
					isMoveRight = false;
					isMoveUp = false;
					isMoveDown = false;
				}
				else
				{
					swapMatrix();
					// Every match method clears isMatrixBack, so it stays true only if the swap made
					// no line.
					isMatrixBack = true;
					if (stone[selectedRow, selectedCol] == 50 && stone[currentRow, currentCol] <= 49)
					{
						colorBombSwap(selectedRow, selectedCol, currentRow, currentCol);
					}
					else if (stone[currentRow, currentCol] == 50 && stone[selectedRow, selectedCol] <= 49)
					{
						colorBombSwap(currentRow, currentCol, selectedRow, selectedCol);
					}
					// The moved piece's cell is looked at first, so a special is made where the
					// player put it.
					checkMatch(selectedRow, selectedCol);
					checkMatch(currentRow, currentCol);
					checkMatch();
					if (isMatrixBack)
					{
						// No line: both pieces go back and nothing is spent.
						swapMatrix();
						currGameObject.GetComponent<Move>().endPosition = tempCurrObjPos;
						selGameObject.GetComponent<Move>().endPosition = tempSelObjPos;
						isDoMatrixBack = true;
					}
					else
					{
						if (!isTimeMode)
						{
							move--;
						}
						firstMatch.firstMatchCounter = 0;
						initSetIndex();
						fm.setIndex();
						isMatrixBack = false;
						isMoveLeft = false;
						isMoveRight = false;
						isMoveUp = false;
						isMoveDown = false;
					}
				}
			}
			return;
		}
		// Home is only looked for on a settled board.
		if (fm.movingList.Count == 0 && !firstMatch.noMoreMatch)
		{
			ReachHome();
		}
		BearHome();
	}

	// The piece dragged from (currentRow, currentCol) now sits at (selectedRow, selectedCol).
	void swapMatrix()
	{
		int temp = stone[currentRow, currentCol];
		stone[currentRow, currentCol] = stone[selectedRow, selectedCol];
		stone[selectedRow, selectedCol] = temp;
		GameObject tempGm = gameObjectMatrix[currentRow, currentCol];
		gameObjectMatrix[currentRow, currentCol] = gameObjectMatrix[selectedRow, selectedCol];
		gameObjectMatrix[selectedRow, selectedCol] = tempGm;
	}

	// A colour bomb swapped with a piece clears that piece's colour; a special swapped with it also
	// fires.
	void colorBombSwap(int r, int c, int otherRow, int otherCol)
	{
		int other = stone[otherRow, otherCol];
		score += 50;
		stone[r, c] = 99;
		Instantiate(blastParticle, gameObjectMatrix[r, c].transform.position, Quaternion.identity);
		Destroy(gameObjectMatrix[r, c]);
		colorBlast(other % 10);
		powerBlast(other, otherRow, otherCol);
		isMatrixBack = false;
	}

	//**********************************************************************
	//  Fires the special that the value codes
	//**********************************************************************
	public void powerBlast(int value, int r, int c)
	{
		// The special leaves its cell before it fires, so its own blast does not meet it again.
		if (value >= 10 && value <= 49)
		{
			stone[r, c] = 99;
			Destroy(gameObjectMatrix[r, c]);
		}
		if (value >= 10 && value <= 19)
		{
			bombBlast(r, c);
		}
		else if (value >= 20 && value <= 29)
		{
			twoWayBlast(r, c);
		}
		else if (value >= 30 && value <= 39)
		{
			horizontalBlast(r, c);
		}
		else if (value >= 40 && value <= 49)
		{
			verticalBlast(r, c);
		}
		else if (value == 50)
		{
			// A colour bomb caught in a blast clears one of the level's colours.
			colorBlast(balloonIndex[Random.Range(0, totalNoOfBalloons)]);
		}
	}

	//**********************************************************************
	//  Characters, birds and bird-fly pieces that reached the top, birds on a nest and fish in water
	//  fly to their goal icon
	//**********************************************************************
	void ReachHome()
	{
		bool isHome = false;
		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < col; j++)
			{
				int value = stone[i, j];
				if (value < 51 || value > 68 || value == 57 || value == 58 || value == 59 || value == 60 || gameObjectMatrix[i, j] == null)
				{
					continue;
				}
				// The top cell of a column is its first cell that is not a hole.
				int top = 0;
				while (stone[top, j] == -1)
				{
					top++;
				}
				int goal = -1;
				if (value >= 51 && value <= 54 && i == top)
				{
					for (int k = 0; k < noOfCharacters; k++)
					{
						if (51 + characterNo[k] == value && totalNoOfCharacterToBeCollected[k] > 0 && goal == -1)
						{
							totalNoOfCharacterToBeCollected[k]--;
							goal = k;
						}
					}
				}
				else if (value == 55 && nestMatrix[i, j] == 1 && totalNoOfBirdToBeCollected > 0)
				{
					totalNoOfBirdToBeCollected--;
					goal = 0;
				}
				else if (value == 56 && waterMatrix[i, j] == 1 && totalNoOfFishToBeCollected > 0)
				{
					totalNoOfFishToBeCollected--;
					goal = 0;
				}
				else if (value >= 61 && i == top)
				{
					for (int k = 0; k < noOfBirdFly; k++)
					{
						if (birdNo[k] == value && totalNoOfBirdFlyToBeCollected[k] > 0 && goal == -1)
						{
							totalNoOfBirdFlyToBeCollected[k]--;
							goal = k;
						}
					}
				}
				if (goal != -1)
				{
					// Move flies the piece to its icon and, at y 3.89, destroys it and clears a
					// finished target.
					Instantiate(characterparticle, gameObjectMatrix[i, j].transform.position, Quaternion.identity);
					gameObjectMatrix[i, j].GetComponent<Move>().endPosition = collectPosList[goal];
					gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.1f;
					gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder + 1;
					gameObjectMatrix[i, j].GetComponent<TweenScale>().enabled = false;
					stone[i, j] = 99;
					isHome = true;
				}
			}
		}
		if (isHome)
		{
			mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[4];
			mysoundObject.GetComponent<AudioSource>().Play();
			initSetIndex();
			fm.setIndex();
		}
	}

	// A bear is freed once the piece over it is gone; BearMove counts it when it reaches its icon.
	void BearHome()
	{
		for (int i = 0; i < row; i++)
		{
			for (int j = 0; j < col; j++)
			{
				if (bearMatrix[i, j] > 0 && stone[i, j] == 99 && bearGameObjectMatrix[i, j] != null)
				{
					bearGameObjectMatrix[i, j].GetComponent<BearMove>().endPosition = collectPosList[bearMatrix[i, j] - 1];
					bearGameObjectMatrix[i, j].GetComponent<BearMove>().speed = 0.1f;
					bearGameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder = bearGameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder + 2;
					bearGameObjectMatrix[i, j] = null;
					bearMatrix[i, j] = 0;
					isBearFly = true;
				}
			}
		}
	}
}
