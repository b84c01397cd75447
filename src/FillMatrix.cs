/*
 * Refills the cells of the shared Play grids that hold 99, scanning from row 0 upward in each
 * column. setIndex moves the nearest usable stone from a higher row down into each such cell and
 * marks the source 99, so the scan later refills that cell in turn. When a column has nothing left
 * to move, it spawns random prefabs for the remaining rows. Moves start 0.2 seconds later in
 * moveAfterDelay, and new objects get the animator controller and Mytest after the scan.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class FillMatrix : MonoBehaviour {

	private Play play;
	public Transform[] SpawnPoint ;
	public RuntimeAnimatorController con;
	private int gm;
	public List<GameObject> colorList;
	public GameObject homeparticle;
	public List<GameObject> movingList=new List<GameObject>();
	public List<GameObject> templist=new List<GameObject>();
	/// <summary>
	/// Cells marked 1 are already handled, so a marked cell holding 99 is not processed again.
	/// </summary>
	public int[,] setIndexMatrix=new int[Play.row,Play.col]; 
	// Use this for initialization
	void Start () {
		play = gameObject.GetComponent<Play> ();
	}

	//Function which fills null spaces
	public void setIndex()
	{
		//Clear list
		movingList.Clear ();
		templist.Clear ();
		play.initTempStone ();
		for (int i = 0; i <=Play.row-1 ; i++) {
			for (int j = 0; j <=Play.col-1 ; j++) {
				if (Play.stone [i, j] == 99 && setIndexMatrix [i, j] != 1) {
					// The increment sets k past the last row, so this body runs once, with k equal
					// to i.
					for (int k = i; k <= Play.row - 1; k = Play.row,k++) {
						setIndexMatrix [k, j] = 1;
						for (int m = k; m <= Play.row - 1; m++) {
							// Takes the first cell at or above k that is not -1, locked, 59, 60 or
							// 99, and setting m to Play.row ends the search. Example, column rows
							// 0 to 3 holding 99, 5, 99, 2: row 0 takes the 5 from row 1, and row 1
							// takes the 2 from row 3. Row 2 then finds only 99s, so it spawns rows
							// 2 and 3.
							if (Play.stone [m, j] != -1 && Play.lockMatrix[m,j]!=1 && Play.stone [m, j] != 59 && Play.stone [m, j] != 60 && Play.stone [m, j] != 99 && k<=Play.row-1) {
								Play.tempStone [k, j] = Play.stone [m, j];
								Play.gameObjectMatrix [k, j] = Play.gameObjectMatrix [m, j];
								Vector3 endpos=Play.gameObjectMatrix [k, j].transform.position;
								StartCoroutine(moveAfterDelay(0.2f,k,j,endpos));
								Play.stone [m, j] = 99;
								m = Play.row;
							}
							// Reached only when no source was found, because a found source pushes
							// m past row-1.
							if(m==Play.row-1)
							{
								if (Play.stone [m, j] == -1 || Play.stone [m, j] == 99) {
									for (int n = k; n <= Play.row - 1; n++) {
										if (Play.stone [n, j] != -1 && Play.lockMatrix[n,j]!=1
											&& Play.stone [n, j] != 59 && Play.stone [n, j] != 60) {
											setIndexMatrix [n, j] = 1;	
											if (Play.isPearl) {
												// The integer Random.Range excludes its upper bound,
												// so roll is 0 to 5 and one roll in six gives 57.
												int roll = Random.Range (0, 6);
												if (roll == 5) {
													Play.tempStone [n, j] = 57;
												} else {	
													Play.tempStone [n, j] = play.balloonIndex [roll];
												}
											} else {
												Play.tempStone [n, j] = play.balloonIndex [Random.Range (0, Play.totalNoOfBalloons)];
											}
											//play homeparticle
											int id = Random.Range (0, 7);
											Instantiate (homeparticle,SpawnPoint[id].transform.position,Quaternion.identity);
											Play.gameObjectMatrix [n, j] = (GameObject)Instantiate (play.balloon [Play.tempStone [n, j]],
												SpawnPoint [id].transform.position, Quaternion.identity);
											movingList.Add (Play.gameObjectMatrix [n, j]);
											templist.Add (Play.gameObjectMatrix [n, j]);
										}
										if (n == Play.row - 1) {
											k = Play.row;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		for (int f = 0; f < templist.Count; f++) {
			templist [f].AddComponent<Animator> ();
			templist [f].GetComponent<Animator> ().runtimeAnimatorController=con;
			templist [f].AddComponent<Mytest> ();
		}

	}
	IEnumerator moveAfterDelay(float delay,int k,int j,Vector3 endPos)
	{
		yield return new WaitForSeconds(delay);
		// The matrix is read when the delay ends, so this acts on whatever object occupies (k, j)
		// at that moment.
		Play.gameObjectMatrix [k, j].GetComponent<Move>().endPosition=endPos;
		Play.gameObjectMatrix [k, j].GetComponent<Move> ().speed  = 0.3f;	
	}
}
