/*
 * Builds the goal row of target pieces above the board for each game mode, fills the stone grid
 * with random types while breaking up ready-made runs, and drives the reshuffle when no match is
 * left. The collection methods read chosen types from balloonIndex, characterNo or birdNo, spawn
 * prefabs at fixed x slots, record resting points in collectPosList and parent each piece under
 * the TargetBallons object. generateRandomBalloon fills balloonIndex, which initMatrix and
 * changeMatrix then draw from when writing stone. NoMoreMatch waits until every piece in
 * noMoreMatchList sits at its Move.endPosition, then sends the pieces back to their grid cells
 * and, once they arrive, resets the match state.
 */
using UnityEngine;

public partial class Play : MonoBehaviour
{

	/// <summary>
	/// Lays out one to four goal pieces centred on x=0: one at 0, two at -0.6 and 0.6, three at -1,
	/// 0 and 1, each with a circle marker 0.15 to the right and 0.7 lower. Any count outside 1 to 4
	/// spawns nothing. Each collectPosList entry sits 0.01 below its piece's spawn y.
	/// </summary>
	void TapBalloonCollection(){
		
		if(noOfTapBalloons==1){
				
			collectObject[0]=(GameObject)Instantiate(collectOrder[balloonIndex[0]],new Vector3(0.0f,3.9f,0.0f),Quaternion.identity);
				collectPosList.Add(new Vector3(0.0f,3.89f,0.0f));
				circleUp[0]=(GameObject)Instantiate(circle,new Vector3(0.15f,3.2f,0.0f),Quaternion.identity);	
				// GameObject.Find runs again for every piece; without a scene object named
				// TargetBallons, Find returns null and reading its transform throws.
				collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
			}
			else if(noOfTapBalloons==2){
					collectObject[0]=(GameObject)Instantiate(collectOrder[balloonIndex[0]],new Vector3(-0.6f,3.9f,0.0f),Quaternion.identity);
					collectPosList.Add(new Vector3(-0.6f,3.89f,0.0f));
					circleUp[0]=(GameObject)Instantiate(circle,new Vector3(-0.45f,3.2f,0.0f),Quaternion.identity);
					collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
					
					collectObject[1]=(GameObject)Instantiate(collectOrder[balloonIndex[1]],new Vector3(0.6f,3.9f,0.0f),Quaternion.identity);
					collectPosList.Add(new Vector3(0.6f,3.89f,0.0f));
					circleUp[1]=(GameObject)Instantiate(circle,new Vector3(0.75f,3.2f,0.0f),Quaternion.identity);
					collectObject[1].transform.parent=GameObject.Find("TargetBallons").transform;
				}
				else if(noOfTapBalloons==3){
						collectObject[0]=(GameObject)Instantiate(collectOrder[balloonIndex[0]],new Vector3(-1.0f,3.9f,0.0f),Quaternion.identity);
						collectPosList.Add(new Vector3(-1.0f,3.89f,0.0f));
						circleUp[0]=(GameObject)Instantiate(circle,new Vector3(-0.85f,3.2f,0.0f),Quaternion.identity);
						collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
						
						collectObject[1]=(GameObject)Instantiate(collectOrder[balloonIndex[1]],new Vector3(0.0f,3.9f,0.0f),Quaternion.identity);
						collectPosList.Add(new Vector3(0.0f,3.89f,0.0f));
						circleUp[1]=(GameObject)Instantiate(circle,new Vector3(0.15f,3.2f,0.0f),Quaternion.identity);
						collectObject[1].transform.parent=GameObject.Find("TargetBallons").transform;
						
						collectObject[2]=(GameObject)Instantiate(collectOrder[balloonIndex[2]],new Vector3(1.0f,3.9f,0.0f),Quaternion.identity);
						collectPosList.Add(new Vector3(1.0f,3.89f,0.0f));
						circleUp[2]=(GameObject)Instantiate(circle,new Vector3(1.15f,3.2f,0.0f),Quaternion.identity);
						collectObject[2].transform.parent=GameObject.Find("TargetBallons").transform;
							
						}
						
						else if(noOfTapBalloons==4){
							// With four pieces the row moves up to y=4.5 and gets no circle
							// markers; x steps by 0.6 from -0.88, giving -0.88, -0.28, 0.32 and
							// 0.92.
							for(int k=0;k<4;k++){
							collectObject[k]=(GameObject)Instantiate(collectOrder[balloonIndex[k]],new Vector3(-0.88f+k*0.6f,4.5f,0.0f),Quaternion.identity);
								collectPosList.Add(new Vector3(-0.88f+k*0.6f,4.49f,0.0f));
								
								collectObject[k].transform.parent=GameObject.Find("TargetBallons").transform;
							}
						}
					
	
		
	}
	/// <summary>
	/// Uses the same coordinates as TapBalloonCollection, keyed on noOfFruitNinjaBalloons instead;
	/// both read the prefab as collectOrder[balloonIndex[k]], so balloonIndex must already be
	/// filled.
	/// </summary>
	void FruitNinjaCollection(){
		if (noOfFruitNinjaBalloons == 1) {
            collectObject[0] = (GameObject)Instantiate(collectOrder[balloonIndex[0]], new Vector3(0.0f, 3.9f, 0.0f), Quaternion.identity);
            collectPosList.Add(new Vector3(0.0f, 3.89f, 0.0f));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(0.15f, 3.2f, 0.0f), Quaternion.identity);
            collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
        } else if (noOfFruitNinjaBalloons == 2) {
            collectObject[0] = (GameObject)Instantiate(collectOrder[balloonIndex[0]], new Vector3(-0.6f, 3.9f, 0.0f), Quaternion.identity);
            collectPosList.Add(new Vector3(-0.6f, 3.89f, 0.0f));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(-0.45f, 3.2f, 0.0f), Quaternion.identity);
            collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
            collectObject[1] = (GameObject)Instantiate(collectOrder[balloonIndex[1]], new Vector3(0.6f, 3.9f, 0.0f), Quaternion.identity);
            collectPosList.Add(new Vector3(0.6f, 3.89f, 0.0f));
            circleUp[1] = (GameObject)Instantiate(circle, new Vector3(0.75f, 3.2f, 0.0f), Quaternion.identity);
            collectObject[1].transform.parent=GameObject.Find("TargetBallons").transform;
        } else if (noOfFruitNinjaBalloons == 3) {
            collectObject[0] = (GameObject)Instantiate(collectOrder[balloonIndex[0]], new Vector3(-1.0f, 3.9f, 0.0f), Quaternion.identity);
            collectPosList.Add(new Vector3(-1.0f, 3.89f, 0.0f));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(-0.85f, 3.2f, 0.0f), Quaternion.identity);
            collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
            collectObject[1] = (GameObject)Instantiate(collectOrder[balloonIndex[1]], new Vector3(0.0f, 3.9f, 0.0f), Quaternion.identity);
            collectPosList.Add(new Vector3(0.0f, 3.89f, 0.0f));
            circleUp[1] = (GameObject)Instantiate(circle, new Vector3(0.15f, 3.2f, 0.0f), Quaternion.identity);
            collectObject[1].transform.parent=GameObject.Find("TargetBallons").transform;
            collectObject[2] = (GameObject)Instantiate(collectOrder[balloonIndex[2]], new Vector3(1.0f, 3.9f, 0.0f), Quaternion.identity);
            collectPosList.Add(new Vector3(1.0f, 3.89f, 0.0f));
            circleUp[2] = (GameObject)Instantiate(circle, new Vector3(1.15f, 3.2f, 0.0f), Quaternion.identity);
            collectObject[2].transform.parent=GameObject.Find("TargetBallons").transform;

        } else if (noOfFruitNinjaBalloons == 4) {
            for (int k = 0; k < 4; k++) {
                collectObject[k] = (GameObject)Instantiate(collectOrder[balloonIndex[k]], new Vector3(-0.88f + k * 0.6f, 4.5f, 0.0f), Quaternion.identity);
                collectPosList.Add(new Vector3(-0.88f + k * 0.6f, 4.49f, 0.0f));
                collectObject[k].transform.parent=GameObject.Find("TargetBallons").transform;
            }
        }
		
		
	}
	/// <summary>
	/// Adds only a circle marker low on screen at y=-3.1, stored in slot 0; no goal piece or
	/// collectPosList entry is created.
	/// </summary>
	void saveBalloonCollection()
	{
		circleUp[0]=(GameObject)Instantiate(circle,new Vector3(0.0f,-3.1f,0.0f),Quaternion.identity);
	}

	/// <summary>
	/// Same slot layout, but the prefab is balloon[51 + characterNo[k]], so characterNo indexes
	/// from offset 51 in balloon; for example characterNo[0]=2 instantiates balloon[53]. Circles
	/// sit 0.3 to the right and 0.5 lower than their piece.
	/// </summary>
	void CharacterCollection(){
		 
	{ 
		if(noOfCharacters==1){
			
			collectObject[0]=(GameObject)Instantiate(balloon[51+characterNo[0]],new Vector3(0.0f,3.9f,0.0f),Quaternion.identity);
			collectPosList.Add(new Vector3(0.0f,3.89f,0.0f));
			collectObject[0].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
			circleUp[0]=(GameObject)Instantiate(circle,new Vector3(0.3f,3.4f,0.0f),Quaternion.identity);
			collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
		}
		else if(noOfCharacters==2){
			collectObject[0]=(GameObject)Instantiate(balloon[51+characterNo[0]],new Vector3(-0.6f,3.9f,0.0f),Quaternion.identity);
			collectPosList.Add(new Vector3(-0.6f,3.89f,0.0f));
			collectObject[0].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
			circleUp[0]=(GameObject)Instantiate(circle,new Vector3(-0.3f,3.4f,0.0f),Quaternion.identity);
			collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
				
			collectObject[1]=(GameObject)Instantiate(balloon[51+characterNo[1]],new Vector3(0.6f,3.9f,0.0f),Quaternion.identity);
			collectPosList.Add(new Vector3(0.6f,3.89f,0.0f));
			collectObject[1].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
			circleUp[1]=(GameObject)Instantiate(circle,new Vector3(0.9f,3.4f,0.0f),Quaternion.identity);
			collectObject[1].transform.parent=GameObject.Find("TargetBallons").transform;
		}
		else if(noOfCharacters==3){
				collectObject[0]=(GameObject)Instantiate(balloon[51+characterNo[0]],new Vector3(-1.0f,3.9f,0.0f),Quaternion.identity);
				collectPosList.Add(new Vector3(-1.0f,3.89f,0.0f));
				collectObject[0].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
				circleUp[0]=(GameObject)Instantiate(circle,new Vector3(-0.7f,3.4f,0.0f),Quaternion.identity);
				collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
					
				collectObject[1]=(GameObject)Instantiate(balloon[51+characterNo[1]],new Vector3(0.0f,3.9f,0.0f),Quaternion.identity);
				collectPosList.Add(new Vector3(0.0f,3.89f,0.0f));
				collectObject[1].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
				circleUp[1]=(GameObject)Instantiate(circle,new Vector3(0.3f,3.4f,0.0f),Quaternion.identity);
				collectObject[1].transform.parent=GameObject.Find("TargetBallons").transform;
					
				collectObject[2]=(GameObject)Instantiate(balloon[51+characterNo[2]],new Vector3(1.0f,3.9f,0.0f),Quaternion.identity);
				collectPosList.Add(new Vector3(1.0f,3.89f,0.0f));
				collectObject[2].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
				circleUp[2]=(GameObject)Instantiate(circle,new Vector3(1.3f,3.4f,0.0f),Quaternion.identity);
				collectObject[2].transform.parent=GameObject.Find("TargetBallons").transform;
			}

		else if(noOfCharacters==4){
				for(int k=0;k<4;k++){
				collectObject[k]=(GameObject)Instantiate(balloon[51+characterNo[k]],new Vector3(-0.88f+k*0.6f,4.5f,0.0f),Quaternion.identity);
				collectPosList.Add(new Vector3(-0.88f+k*0.6f,4.49f,0.0f));
				// The four-piece row shrinks characters to 0.35, where the other layouts use 0.8.
				collectObject[k].transform.localScale=new Vector3(0.35f,0.35f,0.35f);
				collectObject[k].transform.parent=GameObject.Find("TargetBallons").transform;
			}
			 	}
	 	}		
	}
	/// <summary>
	/// Takes the prefab straight from balloon[birdNo[k]], scales it to 0.8 and disables its
	/// MySprite component; every such prefab must carry MySprite, or GetComponent returns null and
	/// the enabled assignment throws. Circles sit 0.2 to the right and 0.45 lower.
	/// </summary>
	void BirdFlyCollection(){
		if(noOfBirdFly==1){
			collectObject[0]=(GameObject)Instantiate(balloon[birdNo[0]],new Vector3(0.0f,3.9f,0.0f),Quaternion.identity);
			collectPosList.Add(new Vector3(0.0f,3.89f,0.0f));
			collectObject[0].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
			circleUp[0]=(GameObject)Instantiate(circle,new Vector3(0.2f,3.45f,0.0f),Quaternion.identity);
			collectObject[0].GetComponent<MySprite>().enabled=false;
			collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
		}
		else if(noOfBirdFly==2){
			collectObject[0]=(GameObject)Instantiate(balloon[birdNo[0]],new Vector3(-0.6f,3.9f,0.0f),Quaternion.identity);
			collectPosList.Add(new Vector3(-0.6f,3.89f,0.0f));
			collectObject[0].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
			circleUp[0]=(GameObject)Instantiate(circle,new Vector3(-0.4f,3.45f,0.0f),Quaternion.identity);
			collectObject[0].GetComponent<MySprite>().enabled=false;
			collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
			
			collectObject[1]=(GameObject)Instantiate(balloon[birdNo[1]],new Vector3(0.6f,3.9f,0.0f),Quaternion.identity);
			collectPosList.Add(new Vector3(0.6f,3.89f,0.0f));
			collectObject[1].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
			circleUp[1]=(GameObject)Instantiate(circle,new Vector3(0.8f,3.45f,0.0f),Quaternion.identity);
			collectObject[1].GetComponent<MySprite>().enabled=false;
			collectObject[1].transform.parent=GameObject.Find("TargetBallons").transform;
		}
		else if(noOfBirdFly==3){
			collectObject[0]=(GameObject)Instantiate(balloon[birdNo[0]],new Vector3(-1.0f,3.9f,0.0f),Quaternion.identity);
			collectPosList.Add(new Vector3(-1.0f,3.89f,0.0f));
			collectObject[0].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
			circleUp[0]=(GameObject)Instantiate(circle,new Vector3(-0.8f,3.45f,0.0f),Quaternion.identity);
			collectObject[0].GetComponent<MySprite>().enabled=false;
			collectObject[0].transform.parent=GameObject.Find("TargetBallons").transform;
			
			collectObject[1]=(GameObject)Instantiate(balloon[birdNo[1]],new Vector3(0.0f,3.9f,0.0f),Quaternion.identity);
			collectPosList.Add(new Vector3(0.0f,3.89f,0.0f));
			collectObject[1].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
			circleUp[1]=(GameObject)Instantiate(circle,new Vector3(0.2f,3.45f,0.0f),Quaternion.identity);
			collectObject[1].GetComponent<MySprite>().enabled=false;
			collectObject[1].transform.parent=GameObject.Find("TargetBallons").transform;
			
			collectObject[2]=(GameObject)Instantiate(balloon[birdNo[2]],new Vector3(1.0f,3.9f,0.0f),Quaternion.identity);
			collectPosList.Add(new Vector3(1.0f,3.89f,0.0f));
			collectObject[2].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
			circleUp[2]=(GameObject)Instantiate(circle,new Vector3(1.2f,3.45f,0.0f),Quaternion.identity);
			collectObject[2].GetComponent<MySprite>().enabled=false;
			collectObject[2].transform.parent=GameObject.Find("TargetBallons").transform;
		}
		else if(noOfBirdFly==4){
				for(int k=0;k<4;k++){
				collectObject[k]=(GameObject)Instantiate(balloon[birdNo[k]],new Vector3(-0.88f+k*0.6f,4.5f,0.0f),Quaternion.identity);
				// Here the recorded position keeps y=3.89 while the piece itself spawns at y=4.5.
				collectPosList.Add(new Vector3(-0.88f+k*0.6f,3.89f,0.0f));
				collectObject[k].transform.localScale=new Vector3(0.8f,0.8f,0.8f);
				collectObject[k].GetComponent<MySprite>().enabled=false;
				collectObject[k].transform.parent=GameObject.Find("TargetBallons").transform;
			}
		}
		
	}

			
		/// <summary>
		/// Runs only while firstMatch.noMoreMatch is set. Once every listed piece is at its
		/// endPosition, the list is rebuilt by AddRevNoMoreMatchList, which retargets each piece to
		/// its grid cell. When they have arrived, the lists are cleared, firstMatch is reset and
		/// checkMatch, initSetIndex and fm.setIndex run. Both checks can pass in one call; the
		/// second then tests the list the first has just rebuilt.
		/// </summary>
		void NoMoreMatch(){
			
			if(firstMatch.noMoreMatch && ShuffleComplete()){
			
		        // noMoreMatchListInt is cleared here, but AddRevNoMoreMatchList refills only
		        // noMoreMatchList, so the int list stays empty during this phase.
		        noMoreMatchList.Clear();
		        noMoreMatchListInt.Clear();
		        AddRevNoMoreMatchList();
		      
			}
			if(firstMatch.noMoreMatch && NoMoreMatchComplete()){
		     noMoreMatchList.Clear();
		     noMoreMatchListInt.Clear();
		      
		      // firstMatch is reset before the checks below, so they run with its counter at zero
		      // and noMoreMatch false.
		      firstMatch.firstMatchCounter=0;
		     firstMatch.disableTween();
			 firstMatch.noMoreMatch=false;
			 
			 checkMatch();
		     initSetIndex();
		     fm.setIndex();
		    }
		}
		// Function to add all of the stones with which matches are no longer possible to arraylist
		public  void AddNoMoreMatchList(){
	    
		// Each qualifying cell (not -1, not 99, at most 50) has its piece sent toward the world
		// origin at speed 0.1. Its object and its type are appended together, so index i in both
		// lists describes the same piece, a pairing that shuffle depends on.
		for(int a=0;a<row;a++){
			for(int b=0;b<col;b++){
		    	if(stone[a, b] != -1 && stone[a, b] !=99 && stone[a, b] <=50){ 
					gameObjectMatrix[a, b].GetComponent<Move>().endPosition = new Vector3(0.0f,0f,0f);
					gameObjectMatrix[a, b].GetComponent<Move>().speed = 0.1f;
		      		noMoreMatchList.Add(gameObjectMatrix[a, b]);
		      		noMoreMatchListInt.Add( stone[a, b]);
		    	}
		    	
			}
		}   
	}
	//-----------------------SHUFFLE START-----------------------
	public void shuffle(){
		// Swaps each index with a random one from the whole list, applying the same swap to both
		// lists so each object keeps its type. The int overload of Random.Range excludes its upper
		// bound, so rnd runs from 0 to Count-1.
		for (int i = 0; i < noMoreMatchList.Count; i++) {
		      int rnd = Random.Range(0,noMoreMatchList.Count);
		      int tempInt = noMoreMatchListInt[i];
		      noMoreMatchListInt[i] = noMoreMatchListInt[rnd];
		      noMoreMatchListInt[rnd] = tempInt;
		      GameObject tempGameObject = noMoreMatchList[i];
		      noMoreMatchList[i] = noMoreMatchList[rnd];
		      noMoreMatchList[rnd] = tempGameObject;
		  }
		  
		  // Writes the shuffled pieces back into qualifying cells in row-major order with the same
		  // filter AddNoMoreMatchList used, so the cell count equals the list length as long as
		  // stone hasn't changed between the two calls. shuffleCounter isn't reset here; it has to
		  // be 0 before the call for the reads to start at the list's first entry.
		  for(int a=0;a<row;a++){
		    for(int b=0;b<col;b++){
		      if(stone[a, b] !=-1 && stone[a, b] !=99 && stone[a, b] <=50){
		        gameObjectMatrix[a, b] = noMoreMatchList[shuffleCounter];
		        stone[a, b] = noMoreMatchListInt[shuffleCounter]; 
		        shuffleCounter++;
		      }
		    }
		  }
	}
	//-----------------------SHUFFLE END-----------------------
	public void AddRevNoMoreMatchList(){
			
		for(int a=0;a<row;a++){
			for(int b=0;b<col;b++){
		    	if(stone[a, b] != -1 && stone[a, b] !=99 && stone[a, b] <=50){ 
					// Cell-to-world mapping: x = blockX + b*stoneWidth, y = blockY +
					// (row-1-a)*stoneHeight, so row 0 is at the top. With row=8, a=0 gives blockY
					// + 7*stoneHeight and a=7 gives blockY. After shuffle, each piece heads to the
					// cell it now occupies in gameObjectMatrix.
					gameObjectMatrix[a, b].GetComponent<Move>().endPosition = new Vector3(blockX+b*stoneWidth,blockY+(row-1)*stoneHeight-a*stoneHeight, 0f);
		    										    
					gameObjectMatrix[a, b].GetComponent<Move>().speed = 0.1f;
		      	
		        	// Only objects are gathered here; their types already sit in stone, written by
		        	// shuffle.
		        	noMoreMatchList.Add(gameObjectMatrix[a, b]);
		      
		    	}
		    	
			}
		}   
	}

		/// <summary>
		/// Returns false at the first piece not at its endPosition; Unity's Vector3 equality allows
		/// a tiny tolerance, so arrival must be almost exact. isShuffleComplete is set true only
		/// when the last index matches, and the field is what gets returned. With an empty list the
		/// loop doesn't run and the field's current value comes back unchanged.
		/// </summary>
		private bool ShuffleComplete()
		{
			for(int k=0;k<noMoreMatchList.Count;k++)
			{
				if(noMoreMatchList[k].gameObject.transform.position==noMoreMatchList[k].GetComponent<Move>().endPosition)
				{
					
					if(k==noMoreMatchList.Count-1)
					{
						isShuffleComplete=true;
					}
				}
				else
				{
					return false;
				}
			}
			return isShuffleComplete;
		}
		/// <summary>
		/// Performs the same test as ShuffleComplete and writes the same isShuffleComplete field.
		/// </summary>
		private bool NoMoreMatchComplete()
		{
			for(int k=0;k<noMoreMatchList.Count;k++)
			{
				if(noMoreMatchList[k].gameObject.transform.position==noMoreMatchList[k].GetComponent<Move>().endPosition)
				{
					
					if(k==noMoreMatchList.Count-1)
					{
						isShuffleComplete=true;
					}
				}
				else
				{
					return false;
				}
			}
			return isShuffleComplete;
		}


		
		
		/// <summary>
		/// Overlays tempStone onto stone cell by cell; for example, tempStone 3 over stone 4 writes
		/// 3, while tempStone 0 leaves the 4 in place.
		/// </summary>
		void copyMatrix(){
	    for(int i=0;i<row;i++){
            for(int j=0;j<col;j++){
                if(tempStone[i, j]!=0){
                    stone[i, j]=tempStone[i, j];
                }
           }
        }
    }
		private bool BalloonReached()// till it move to its position 
		{
			
			// Entries that have arrived, or whose object has been destroyed (Unity's null check),
			// are removed. The method returns false at the first piece still moving. When a
			// removal empties the list, fm.templist is cleared too and isBalloonReached is set.
			for(int k=0;k<fm.movingList.Count;k++)
			{
				if(fm.movingList[k].gameObject!=null && fm.movingList[k].gameObject.transform.position==fm.movingList[k].GetComponent<Move>().endPosition)
				{
			
					fm.movingList.RemoveAt(k);
					if(fm.movingList.Count==0){
                                fm.movingList.Clear(); 
				    			fm.templist.Clear();
						      	isBalloonReached=true;
					      	}
				}
				else if(fm.movingList[k].gameObject==null){
					fm.movingList.RemoveAt(k);
					if(fm.movingList.Count==0){
						fm.movingList.Clear();
				    	fm.templist.Clear();
						isBalloonReached=true;
					}
				}
				else
				{
					return false;
				}
			}
			return isBalloonReached;
		}
		 private void updateBalloon()
		{
			// Asks for three distinct types drawn from 0 to 9; the fixed pair then fills slots 3
			// and 4, giving five usable entries.
			generateRandomBalloon(3,10);
		}
		/// <summary>
		/// This fills balloonIndex with count distinct types below range, none of them 0, 1, 5, 6
		/// or 7, then puts a fixed pair in slots 3 and 4. Each pick is also compared with its own
		/// empty slot, which holds 0; that keeps colour 0 out, as copyMatrix reads a 0 in tempStone
		/// as "no new piece".
		/// </summary>
		private int[] generateRandomBalloon(int count, int range)
		{
            // pairChoice is 0 or 1 and selects which fixed pair, (1,5) or (6,7), is written after
            // the last pick.
            int pairChoice=Random.Range(0,2);
            int cnt = count;
            int[] arr = new int[cnt];
            for(int i=0;i<cnt;i++)
            {
              	     int b=Random.Range(0,range);
                     // On a rejected candidate a new value is drawn and j=-1 restarts the scan at
                     // 0 after the increment, so the final pick differs from every earlier one.
                     // With range 10 only 2, 3, 4, 8 and 9 pass, so count must not exceed the
                     // number of values in range that pass.
                     for(int j=0; j<=i;j++)
                     {
                            if(b==arr[j] || b==1 ||b==6 || b==7 || b==5)
                            {
                               b=Random.Range(0, range);  
                               j=-1;
                            }
       
                     }
				   arr[i] = b;
				   // balloonIndex needs at least five slots. With count above 3, picks stored in
				   // slots 3 and 4 are overwritten by the pair, because the pair is written after
				   // the last pick.
				   balloonIndex[i]=b;
				   
				   if(pairChoice==0)
				   {
				   	if(i==cnt-1)
				   	{
				   		balloonIndex[3]=1;
				   		balloonIndex[4]=5;
				   	}
				   	
				   }
				   else if(pairChoice==1)
				   {
				   	if(i==cnt-1)
				   	{
				   		balloonIndex[3]=6;
				   		balloonIndex[4]=7;
				   	}
				   }
		    }
		   return arr;
		}
		/// <summary>
		/// Only cells holding 1 are filled. In pearl mode, rolls 0 to 4 give balloonIndex[0..4] and
		/// roll 5 gives 57, each at one in six; otherwise the type is drawn from the first
		/// totalNoOfBalloons entries of balloonIndex.
		/// </summary>
		void initMatrix(){
		  for(int i=0;i<row;i++){
            for(int j=0;j<col;j++){
                if(stone[i, j]==1){
                    if(isPearl){
                    	int roll=Random.Range(0,6);
                    	if(roll==5)
                    	{
                    		stone[i, j]=57;
                    	}
                    	else{
                        stone[i, j]=balloonIndex[roll];
                        }
                      
                    }else{
                        stone[i, j]=balloonIndex[Random.Range(0, totalNoOfBalloons)];
                    }
                }
           }
        }
    }
    
    /// <summary>
    /// Rerolls a cell that starts a horizontal run of three, a vertical run of three or a 2x2
    /// square of equal values. Only cells to the right and below are checked, so each pattern is
    /// caught at its top-left cell. A reroll can reproduce the same value or form a new run, so any
    /// change sets isChangeMatrix and the whole pass repeats recursively until one makes no change.
    /// </summary>
    void changeMatrix(){
		for(int i=0;i<row;i++)
		{
			for(int j=0;j<col;j++)
			{
				//shade balloon there we dont need to chage any balloon becsause shade is covering our balloon which is not desired
				if(stone[i,j]!=-1 && stone[i,j]!=55 && stone[i,j]!=56 && stone[i,j]!=59 && stone[i,j]!=60 && stone[i,j]!=51 && stone[i,j]!=52 && stone[i,j]!=53 && stone[i,j]!=54 && stone[i,j]!=61 && stone[i,j]!=62 && stone[i,j]!=63 && stone[i,j]!=64 && stone[i,j]!=65 && stone[i,j]!=66 && stone[i,j]!=67 && stone[i,j]!=68)   
				{
					// For example, a row starting 3,3,3 rerolls the cell at j=0; if it comes back
					// as 3, the next pass catches it again.
					if(j+2<col && stone[i,j+1]==stone[i,j] && stone[i,j+2]==stone[i,j]){
                    	if(isPearl)
                    	{
                    		int roll=Random.Range(0,6);
                    	if(roll==5)
                    	{
                    		stone[i,j]=57;
                    	}
                    	else{
                       		 stone[i,j]=balloonIndex[roll];
                        }
                       	}else{
                       	     stone[i,j]=balloonIndex[Random.Range(0, totalNoOfBalloons)];
                       	}
                       	 isChangeMatrix=true;
                    }else if(i+2<row  && stone[i+1,j]==stone[i,j]  && stone[i+2,j]==stone[i,j]){
                        if(isPearl)
                       	  {
                       		int roll=Random.Range(0,6);
                       	if(roll==5)
                    	{
                    		stone[i,j]=57;
                    	}
                    	else{
                       		 stone[i,j]=balloonIndex[roll];
                        }
                       	 }else{
                       	     stone[i,j]=balloonIndex[Random.Range(0, totalNoOfBalloons)];
                       	 }
                       	 isChangeMatrix=true;
                    }else if(i+1<row && j+1<col && stone[i,j+1]==stone[i,j] && stone[i+1,j]==stone[i,j] && stone[i+1, j+1]==stone[i,j]){
                       if(isPearl)
                       	{
                       		int roll=Random.Range(0,6);
                       	if(roll==5)
                    	{
                    		stone[i,j]=57;
                    	}
                    	else{
                       		 stone[i,j]=balloonIndex[roll];
                        }
                       	}else{
                       	     stone[i,j]=balloonIndex[Random.Range(0, totalNoOfBalloons)];
                       	}
                       	 isChangeMatrix=true;
                    }
                 
				}
			}
			
		}
		if(isChangeMatrix){
                    isChangeMatrix=false;
                    changeMatrix();
      	}
	}
    /// <summary>
    /// Spawns a backing tile under each cell that isn't -1, choosing back[0] or back[1] from
    /// GameMatrix.border; any other border value draws nothing. Tiles use the same cell-to-world
    /// formula as AddRevNoMoreMatchList, so they line up with the pieces.
    /// </summary>
    void drawBackMatrix(){
		for(int i=0;i<row;i++){
			for(int j=0;j<col;j++){
			if(stone[i, j]!=-1){
				if(GameMatrix.border[i,j]==0){
                            Instantiate(back[0], new Vector3(blockX+j*stoneWidth,blockY+(row-1)*stoneHeight-i*stoneHeight, 0f), Quaternion.identity);

                        }else if(GameMatrix.border[i, j]==1){
                            Instantiate(back[1], new Vector3(blockX+j*stoneWidth,blockY+(row-1)*stoneHeight-i*stoneHeight, 0f), Quaternion.identity);

                       }
					}
			}
		}
	}

}
