/*
 * Clears a whole row or a whole column of the board grid and works out what happens to each cell
 * in it. Each call scans its row or column and adds 50 to score for every cell that passes the
 * guard. It then acts on the cell's code in stone. Codes 10–19, 20–29, 30–39 and 40–49 set off
 * bombBlast, twoWayBlast, horizontalBlast or verticalBlast at that cell, so blasts chain into each
 * other. Codes 57 and 59 are swapped for 58 and 60 with a new object. A cell that matches a
 * collection goal is sent flying toward its goal slot, and any other cell is destroyed. Each
 * cleared cell is set to 99, which the guard skips, so no cell is handled twice.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Play : MonoBehaviour {

	/// <summary>
	/// i is the row to clear and j is the column of the triggering cell. Only j's object is read
	/// here, to place the particle at that row's height with a fixed x of -3.
	/// </summary>
	public void horizontalBlast(int i , int j){
		mysoundObject.transform.GetChild (0).GetComponent<AudioSource> ().Play ();
		Instantiate(horiparticle,new Vector3(-3,gameObjectMatrix[i,j].transform.position.y,0),Quaternion.Euler(0,90,90));
		for (int a = 0; a < col; a++) {
			// The cell is skipped if its code is -1, 99 (already cleared), 51–56 or 61–68. Skipped
			// cells keep their code and their object, and they add no score.
			if (stone[i, a] != -1 && stone[i,a]!=99 && stone[i,a]!=51 && stone[i,a]!=52 && stone[i,a]!=53 && stone[i,a]!=54 && stone[i,a]!=55 && stone[i,a]!=56 && stone[i,a]!=61 && stone[i,a]!=62 && stone[i,a]!=63 && stone[i,a]!=64 && stone[i,a]!=65 && stone[i,a]!=66 && stone[i,a]!=67 && stone[i,a]!=68) {
				
				score+=50;
				if (stone [i, a]>=10 && stone [i, a]<=19) {
					// The cell is set to 99 before the chained blast runs, so a chained scan that
					// passes over this cell skips it. This is what stops the recursion from
					// looping.
					stone [i, a] = 99;
					Destroy (gameObjectMatrix [i, a]);
					bombBlast (i, a);
				}
				else if (stone [i, a] >= 20 && stone [i,a] <=29) {
					stone [i, a] = 99;
					Destroy (gameObjectMatrix [i, a]);
					twoWayBlast (i, a);
				}
				else if (stone [i, a] >= 30 && stone [i, a] <=39) {
					stone [i, a] = 99;
					Destroy (gameObjectMatrix [i, a]);
					// This is a chained blast on the same row. It rescans the row, but the cells
					// already at 99 are passed over, including the ones the outer loop has yet to
					// reach.
					horizontalBlast(i , a);
				}
				else if (stone [i, a] >= 40 && stone [i, a] <=49) {
					stone [i, a] = 99;
					Destroy (gameObjectMatrix [i, a]);
					verticalBlast(i , a);
				}
				else if (stone [i, a] == 57)
				{
					stone [i, a] = 58;
					Destroy(gameObjectMatrix[i,a]);
					// This rebuilds the object at the cell's grid position, with x = blockX +
					// a*stoneWidth and y = blockY + (row-1-i)*stoneHeight, so row 0 is at the top.
					// For example, with row=9, i=0 gives blockY+8*stoneHeight and i=8 gives
					// blockY.
					gameObjectMatrix [i, a] = (GameObject)Instantiate (balloon[58], new Vector3 (blockX + a * stoneWidth, blockY + (row - 1) * stoneHeight - i * stoneHeight, 0), Quaternion.identity);
				}
				else if (stone [i, a] == 59)
				{
					stone [i, a] =60;
					Destroy(gameObjectMatrix[i,a]);
					gameObjectMatrix [i, a] = (GameObject)Instantiate (balloon[stone [i, a]], new Vector3 (blockX + a * stoneWidth, blockY + (row - 1) * stoneHeight - i * stoneHeight, 0), Quaternion.identity);
				}
				else {
					// isDifferentBalloon starts as true, and any goal match below sets it to
					// false. Only if it is still true at the end is the object destroyed.
					cm.isDifferentBalloon = true;
					for (int x = 0; x < noOfBalloons; x++) {
						// A match needs the object's name to equal the goal's name and that goal
						// to still have a count above zero. If several goals match, each one is
						// decremented.
						if (collectObject [x].name == gameObjectMatrix [i, a].name && totalNoOfBalloonToBeCollected [x] > 0) {
							totalNoOfBalloonToBeCollected [x]--;
							gameObjectMatrix [i, a].GetComponent<Move> ().endPosition = collectPosList [x];
							gameObjectMatrix [i, a].GetComponent<SpriteRenderer> ().sortingOrder = gameObjectMatrix [i, a].GetComponent<SpriteRenderer> ().sortingOrder +1;
							gameObjectMatrix [i, a].GetComponent<Move> ().speed = 0.1f;
							gameObjectMatrix [i, a].GetComponent<TweenScale> ().enabled = false;
							cm.isDifferentBalloon = false;
						}
					}

					// A pearl goal is checked on the cell's code being 58, not on its name, and it
					// is always sent to the first collect slot.
					if (isPearl && stone[i, a]==58 && totalNoOfPearlToBeCollected>0) {
						totalNoOfPearlToBeCollected--;
						gameObjectMatrix [i, a].GetComponent<Move> ().endPosition = collectPosList [0];
						gameObjectMatrix [i, a].GetComponent<SpriteRenderer> ().sortingOrder = gameObjectMatrix [i, a].GetComponent<SpriteRenderer> ().sortingOrder +1;
						gameObjectMatrix [i, a].GetComponent<Move> ().speed = 0.1f;
						gameObjectMatrix [i, a].GetComponent<TweenScale> ().enabled = false;
						cm.isDifferentBalloon = false;
					}
					// A boss match moves the object but does not change bossHealth or any counter
					// here.
					if (isBoss && collectObject [0].name == gameObjectMatrix [i, a].name && bossHealth > 0) {
						gameObjectMatrix [i, a].GetComponent<Move> ().endPosition = collectPosList [0];
						gameObjectMatrix [i, a].GetComponent<SpriteRenderer> ().sortingOrder = gameObjectMatrix [i, a].GetComponent<SpriteRenderer> ().sortingOrder +1;
						gameObjectMatrix [i, a].GetComponent<Move> ().speed = 0.1f;
						gameObjectMatrix [i, a].GetComponent<TweenScale> ().enabled = false;
						cm.isDifferentBalloon = false;
					}
					for (int x = 0; x < noOfBigBoss; x++) {
						if (collectObject [x].name == gameObjectMatrix [i, a].name && totalNoOfBigBossToBeCollected [x] > 0) {
							totalNoOfBigBossToBeCollected [x]--;
							gameObjectMatrix [i, a].GetComponent<Move> ().endPosition = collectPosList [x];
							gameObjectMatrix [i, a].GetComponent<SpriteRenderer> ().sortingOrder = gameObjectMatrix [i, a].GetComponent<SpriteRenderer> ().sortingOrder +1;
							gameObjectMatrix [i, a].GetComponent<Move> ().speed = 0.1f;
							gameObjectMatrix [i, a].GetComponent<TweenScale> ().enabled = false;
							cm.isDifferentBalloon = false;
						}
					}
					// The cell is marked cleared even when its object survives to fly to a collect
					// slot. The grid no longer tracks that object.
					stone [i, a] = 99;
					if (cm.isDifferentBalloon) {
						Destroy (gameObjectMatrix [i, a]);
					}
				}
				// A lock on the cell is removed once the cell itself is handled.
				if (lockMatrix[i,a]==1)
				{
					Destroy(lockGameObjectMatrix[i,a]);
					lockMatrix[i,a]=0;
				}
			}
		}

		// Both lists are emptied at the end of every call, including each chained call.
		fm.movingList.Clear ();
		fm.templist.Clear ();

	}
	//vertical daleading
	public void verticalBlast(int i , int j){
		// The sound is not played while isBirdFly is set. horizontalBlast plays it every time.
		if (!isBirdFly) {
			mysoundObject.transform.GetChild (0).GetComponent<AudioSource> ().Play ();
		}
		// The particle is placed at the column's x with a fixed y of -3. j is the column to clear
		// and i is only used for this position.
		Instantiate(vertiparticle,new Vector3(gameObjectMatrix[i,j].transform.position.x,-3,0),Quaternion.Euler(-90,0,0));
		for (int a = 0; a < row; a++) {
			if (stone [a, j] != -1 && stone[a,j]!=99 && stone[a,j]!=51 && stone[a,j]!=52 && stone[a,j]!=53 && stone[a,j]!=54 && stone[a,j]!=55 && stone[a,j]!=56 && stone[a,j]!=61 && stone[a,j]!=62 && stone[a,j]!=63 && stone[a,j]!=64 && stone[a,j]!=65 && stone[a,j]!=66 && stone[a,j]!=67 && stone[a,j]!=68) {
				score+=50;
				if (stone [a, j] >=10 && stone [a, j] <=19) {
					stone [a, j] = 99;
					Destroy (gameObjectMatrix [a, j]);
					bombBlast (a, j);
				}
				else if (stone [a, j] >= 20 && stone [a, j] <=29) {
					stone [a, j] = 99;
					Destroy (gameObjectMatrix [a, j]);
					twoWayBlast (a, j);
				}
				else if (stone [a, j] >= 30 && stone [a, j] <=39) {
					stone [a, j] = 99;
					Destroy (gameObjectMatrix [a, j]);
					// This is a chained horizontal blast across row a. Its own cleared cells are
					// then skipped when this column scan reaches them.
					horizontalBlast(a , j);
				}
				else if (stone [a, j] >= 40 && stone [a, j] <=49) {
					stone [a, j] = 99;
					Destroy (gameObjectMatrix [a, j]);
					// This is a chained blast on the same column. The cells already at 99 are
					// skipped, so each cell runs its branch at most once.
					verticalBlast(a , j);
				}
				else if (stone [a, j] == 57)
				{
					stone [a, j] = 58;
					Destroy(gameObjectMatrix[a,j]);
					gameObjectMatrix [a, j] = (GameObject)Instantiate (balloon[stone [a, j]], new Vector3 (blockX + j * stoneWidth, blockY + (row - 1) * stoneHeight - a * stoneHeight, 0), Quaternion.identity);
				}
				else if (stone [a, j] == 59)
				{
					stone [a, j] =60;
					Destroy(gameObjectMatrix[a,j]);
					// The position formula is the same one used for row clears, with j as the
					// column and a as the row.
					gameObjectMatrix [a, j] = (GameObject)Instantiate (balloon[stone [a, j]], new Vector3 (blockX + j * stoneWidth, blockY + (row - 1) * stoneHeight - a * stoneHeight, 0), Quaternion.identity);
				}
				else {
					cm.isDifferentBalloon = true;
					for (int x = 0; x < noOfBalloons; x++) {
						if (collectObject [x].name == gameObjectMatrix [a, j].name && totalNoOfBalloonToBeCollected [x] > 0) {
							totalNoOfBalloonToBeCollected [x]--;
							gameObjectMatrix [a, j].GetComponent<Move> ().endPosition = collectPosList [x];
							gameObjectMatrix [a, j].GetComponent<SpriteRenderer> ().sortingOrder = gameObjectMatrix [a, j].GetComponent<SpriteRenderer> ().sortingOrder +1;
							gameObjectMatrix [a, j].GetComponent<Move> ().speed = 0.1f;
							gameObjectMatrix [a, j].GetComponent<TweenScale> ().enabled = false;
							cm.isDifferentBalloon = false;
						}
					}
					if (isPearl && stone[a, j]==58 && totalNoOfPearlToBeCollected>0) {
						totalNoOfPearlToBeCollected--;
						gameObjectMatrix [a, j].GetComponent<Move> ().endPosition = collectPosList [0];
						gameObjectMatrix [a, j].GetComponent<SpriteRenderer> ().sortingOrder = gameObjectMatrix [a, j].GetComponent<SpriteRenderer> ().sortingOrder +1;
						gameObjectMatrix [a, j].GetComponent<Move> ().speed = 0.1f;
						gameObjectMatrix [a, j].GetComponent<TweenScale> ().enabled = false;
						cm.isDifferentBalloon = false;
					}
					if (isBoss && collectObject [0].name == gameObjectMatrix [a, j].name && bossHealth > 0) {
						gameObjectMatrix [a, j].GetComponent<Move> ().endPosition = collectPosList [0];
						gameObjectMatrix [a, j].GetComponent<SpriteRenderer> ().sortingOrder = gameObjectMatrix [a, j].GetComponent<SpriteRenderer> ().sortingOrder +1;
						gameObjectMatrix [a, j].GetComponent<Move> ().speed = 0.1f;
						gameObjectMatrix [a, j].GetComponent<TweenScale> ().enabled = false;
						cm.isDifferentBalloon = false;
					}
					for (int x = 0; x < noOfBigBoss; x++) {
						if (collectObject [x].name == gameObjectMatrix [a, j].name && totalNoOfBigBossToBeCollected [x] > 0) {
							totalNoOfBigBossToBeCollected [x]--;
							gameObjectMatrix [a, j].GetComponent<Move> ().endPosition = collectPosList [x];
							gameObjectMatrix [a, j].GetComponent<SpriteRenderer> ().sortingOrder = gameObjectMatrix [a, j].GetComponent<SpriteRenderer> ().sortingOrder +1;
							gameObjectMatrix [a, j].GetComponent<Move> ().speed = 0.1f;
							gameObjectMatrix [a, j].GetComponent<TweenScale> ().enabled = false;
							cm.isDifferentBalloon = false;
						}
					}
					// Whether the object is sent to a goal or destroyed, the cell's code becomes
					// 99, so later scans treat it as empty.
					stone [a, j] = 99;
					if (cm.isDifferentBalloon) {
						Destroy (gameObjectMatrix [a, j]);
					}
				}
				if (lockMatrix[a,j]==1)
				{
					Destroy(lockGameObjectMatrix[a,j]);
					lockMatrix[a,j]=0;
				}

			}
		}

		// This clears the same two lists as horizontalBlast, after this column and any chained
		// blasts have been handled.
		fm.movingList.Clear ();
		fm.templist.Clear ();

	}
}
