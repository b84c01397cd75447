/*
 * Searches the shared Play grids, in row-major order, for the first stone that would complete a
 * line of three by moving one step into an adjacent cell. FindFirstMatch records that cell in
 * matchRow and matchCol. It then calls disableTween to reset the scale of tweening stones and
 * turns off the found object's Animator. When no cell fits, it sets noMoreMatch, zeroes
 * firstMatchCounter and play.shuffleCounter, and asks Play to record the state and shuffle. Cells
 * are tested only while isFirstMatch is false, so it must be cleared before a fresh search.
 */
using UnityEngine;

public class FirstMatch : MonoBehaviour {

	/// <summary>
	/// Becomes true at the first cell that fits a pattern. While it is true, FindFirstMatch tests
	/// no further cells, and this holds on later calls too.
	/// </summary>
	public bool isFirstMatch;

	public bool noMoreMatch;

	public bool isFirstMatchCountingStart;

	public int firstMatchCounter;

	/// <summary>
	/// Coordinates of the cell found by FindFirstMatch. They stay unchanged when no cell fits.
	/// </summary>
	public int matchRow;
	public int matchCol;
	Play play;
	// Use this for initialization
	void Start () {
		isFirstMatch = false;
		noMoreMatch = false;
		isFirstMatchCountingStart = true;
		firstMatchCounter = 0;
		play = GetComponent<Play>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void FindFirstMatch()
	{
		for(int i=0;i<Play.row;i++)
		{
			for(int j=0;j<Play.col;j++)
			{
			// A candidate must hold a stone other than -1, 99, 59 or 60 and be unlocked. Each
			// pattern also needs its neighbour cell, the one the stone would move into, to be
			// unlocked and not -1, 59 or 60. The bounds tests come first, so && short-circuits
			// before any out-of-range index is read.
			if(Play.stone[i,j]!=-1 && Play.stone[i,j]!=99 && Play.stone[i,j]!=59 && Play.stone[i,j]!=60 && Play.lockMatrix[i,j]!=1 
				&& !isFirstMatch)
				
			{
				 
				// Straight patterns: the two cells past the neighbour, in the same direction,
				// equal the stone. Example: a row 3, 7, 3, 3 matches at column 0, because moving
				// the 3 into column 1 lines up columns 1 to 3.
				if(j+3<Play.col && Play.stone[i,j+1]!=-1 && Play.stone[i,j+1]!=59 && Play.stone[i,j+1]!=60 &&Play.stone[i,j+2]==Play.stone[i,j] && Play.stone[i,j+3]==Play.stone[i,j] && Play.lockMatrix[i,j+1]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if( j-3>=0 && Play.stone[i,j-1]!=-1 && Play.stone[i,j-1]!=59 && Play.stone[i,j-1]!=60 && Play.stone[i,j-2]==Play.stone[i,j] && Play.stone[i,j-3]==Play.stone[i,j] && Play.lockMatrix[i,j-1]!=1)
				{
			
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if(  i+3<Play.row && Play.stone[i+1,j]!=-1 && Play.stone[i+1,j]!=59 && Play.stone[i+1,j]!=60 && Play.stone[i+2,j]==Play.stone[i,j] && Play.stone[i+3,j]==Play.stone[i,j] && Play.lockMatrix[i+1,j]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if(  i-3>=0 &&  Play.stone[i-1,j]!=-1 && Play.stone[i-1,j]!=59 && Play.stone[i-1,j]!=60 && Play.stone[i-2,j]==Play.stone[i,j] && Play.stone[i-3,j]==Play.stone[i,j] && Play.lockMatrix[i-1,j]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				
				else if( j+1<Play.col && i-1>=0 && i+1<Play.row &&  Play.stone[i,j+1]!=-1 && Play.stone[i,j+1]!=59 && Play.stone[i,j+1]!=60 && Play.stone[i-1,j+1]==Play.stone[i,j] && Play.stone[i+1,j+1]==Play.stone[i,j] && Play.lockMatrix[i,j+1]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if( j-1>=0 && i-1>=0 && i+1<Play.row && Play.stone[i,j-1]!=-1 && Play.stone[i,j-1]!=59 && Play.stone[i,j-1]!=60 && Play.stone[i-1,j-1]==Play.stone[i,j] && Play.stone[i+1,j-1]==Play.stone[i,j] && Play.lockMatrix[i,j-1]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				
				else if(  i+1<Play.row && j>0 && j<(Play.col-1) && Play.stone[i+1,j]!=-1 && Play.stone[i+1,j]!=59 && Play.stone[i+1,j]!=60 && Play.stone[i+1,j-1]==Play.stone[i,j] && Play.stone[i+1,j+1]==Play.stone[i,j] && Play.lockMatrix[i+1,j]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if( i-1>=0 && j>0 && j<(Play.col-1) &&  Play.stone[i-1,j]!=-1 && Play.stone[i-1,j]!=59 && Play.stone[i-1,j]!=60 && Play.stone[i-1,j-1]==Play.stone[i,j] && Play.stone[i-1,j+1]==Play.stone[i,j] && Play.lockMatrix[i-1,j]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				
				
				else if( i>=0 && i+1<Play.row && j+2<Play.col && Play.stone[i+1,j]!=-1 && Play.stone[i+1,j]!=59 && Play.stone[i+1,j]!=60 &&Play.stone[i+1,j+1]==Play.stone[i,j] && Play.stone[i+1,j+2]==Play.stone[i,j] && Play.lockMatrix[i+1,j]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if( i+1<Play.row && j-2>=0 && j<Play.col && Play.stone[i+1,j]!=-1 && Play.stone[i+1,j]!=59 && Play.stone[i+1,j]!=60 &&Play.stone[i+1,j-1]==Play.stone[i,j] && Play.stone[i+1,j-2]==Play.stone[i,j] && Play.lockMatrix[i+1,j]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if( i<Play.row && i-1>=0 &&  j+2<Play.col && Play.stone[i-1,j]!=-1 && Play.stone[i-1,j]!=59 && Play.stone[i-1,j]!=60 &&Play.stone[i-1,j+1]==Play.stone[i,j] && Play.stone[i-1,j+2]==Play.stone[i,j] && Play.lockMatrix[i-1,j]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if( i<Play.row && i-1>=0 && j-2>=0 && Play.stone[i-1,j]!=-1 && Play.stone[i-1,j]!=59 && Play.stone[i-1,j]!=60 &&Play.stone[i-1,j-1]==Play.stone[i,j] && Play.stone[i-1,j-2]==Play.stone[i,j] && Play.lockMatrix[i-1,j]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if( i-2>=0 && j+1<Play.col && Play.stone[i,j+1]!=-1 && Play.stone[i,j+1]!=59 && Play.stone[i,j+1]!=60 &&Play.stone[i-1,j+1]==Play.stone[i,j] && Play.stone[i-2,j+1]==Play.stone[i,j] && Play.lockMatrix[i,j+1]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if( i+2<Play.row && j+1<Play.col && Play.stone[i,j+1]!=-1 && Play.stone[i,j+1]!=59 && Play.stone[i,j+1]!=60 &&Play.stone[i+1,j+1]==Play.stone[i,j] && Play.stone[i+2,j+1]==Play.stone[i,j] && Play.lockMatrix[i,j+1]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if(  i-2>=0 && j-1>=0 && Play.stone[i,j-1]!=-1 && Play.stone[i,j-1]!=59 && Play.stone[i,j-1]!=60 &&Play.stone[i-1,j-1]==Play.stone[i,j] && Play.stone[i-2,j-1]==Play.stone[i,j] && Play.lockMatrix[i,j-1]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
				
				else if(  i+2<Play.row && j-1>=0  &&Play.stone[i,j-1]!=-1 && Play.stone[i,j-1]!=59 && Play.stone[i,j-1]!=60 &&Play.stone[i+1,j-1]==Play.stone[i,j] && Play.stone[i+2,j-1]==Play.stone[i,j] && Play.lockMatrix[i,j-1]!=1)
				{
				
					matchRow=i;
					matchCol=j;
					isFirstMatch=true;
				}
			}
		}
	}
		// Tweens are stopped whether or not a cell was found.
		disableTween ();
		if (isFirstMatch && Play.gameObjectMatrix [matchRow, matchCol].GetComponent<Animator> () != null) {
		Play.gameObjectMatrix [matchRow, matchCol].GetComponent<Animator> ().enabled = false;
		}
		// No cell fits any pattern. The counters are zeroed before Play records the state and
		// shuffles the board.
		if (!isFirstMatch) {
		firstMatchCounter=0;
		play.shuffleCounter=0;
		noMoreMatch=true;
		disableTween();
		play.AddNoMoreMatchList();
		play.shuffle();
		}
		
	}

	/// <summary>
	/// Stops TweenScale on each grid object whose stone is at most 50 and not -1, then resets its
	/// scale to 0.55 on every axis. Objects whose stones are above 50 keep their tween.
	/// </summary>
	public void disableTween()
	{
		for(int i=0;i<Play.row;i++)
		{
			for(int j=0;j<Play.col;j++)
			{
				if(Play.gameObjectMatrix[i,j]!=null && Play.gameObjectMatrix[i,j].GetComponent<TweenScale>()!=null
					&& Play.stone[i,j]!=-1 && Play.stone[i,j]!=99 && Play.stone[i,j]<=50)
				{
					Play.gameObjectMatrix[i,j].GetComponent<TweenScale>().enabled=false;
					Play.gameObjectMatrix[i,j].transform.localScale=new Vector3(0.55f,0.55f,0.55f);
				}
			}
		}
	}
}
