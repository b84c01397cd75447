/*
 * Resolves a bomb hit on the board. It visits the 3×3 block around a cell: the centre first, then
 * the eight neighbours clockwise from the upper-left. Each visited cell that passes the skip-list
 * guard adds 50 to score. Its code in the stone grid then decides what happens: it sets off
 * another blast (bombBlast again, twoWayBlast, horizontalBlast or verticalBlast), its object is
 * swapped for a new prefab, or its object is sent toward a collect slot or destroyed. The stone,
 * gameObjectMatrix and lockMatrix grids are updated together for each cell. Writing 99 into a
 * handled cell is what keeps chained blasts from handling it twice. Both lists on fm are emptied
 * at the end of every call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GUIAnimator;

public partial class Play : MonoBehaviour
{
    /// <summary>
    /// r and c index the stone, gameObjectMatrix and lockMatrix grids, and rows grow downward on
    /// screen (see the position formula in the 57 case). The method returns nothing; its effects
    /// are the changed grids, score, collect counters and scene objects. A chain ends because a
    /// bomb cell is set to 99 before the recursive call, and 99 fails the guard. Example: a bomb at
    /// (3,3) whose neighbour (2,4) holds 12 clears (2,4), then runs bombBlast(2,4) on the 3×3
    /// around (2,4) before this call moves on to (3,4).
    /// </summary>
    public void bombBlast(int r, int c)
    {
        // The clip is set on the shared AudioSource right before Play. Every call, including each
        // chained bombBlast, therefore restarts that one source with myclip[1]; no new source is
        // added.
        mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[1];
        mysoundObject.GetComponent<AudioSource>().Play();
        // The particle is spawned at the centre object's position. In a chain, the caller has
        // already passed that object to Destroy, but Unity defers destruction to the end of the
        // frame, so its transform can still be read here.
        Instantiate(bombparticle, gameObjectMatrix[r, c].transform.position, Quaternion.identity);
        // Centre cell. Only non-negative indices are tested here. The inner condition lists the
        // codes that are left untouched: -1, 99, 51 to 56 and 61 to 68. A cell holding one of
        // these gets no score, no change of state and no lock removal. All eight neighbour blocks
        // below repeat this skip list.
        if (r >= 0 && c >= 0)
            if (stone[r, c] != -1 && stone[r, c] != 99 && stone[r, c] != 51 && stone[r, c] != 52 && stone[r, c] != 53 && stone[r, c] != 54 && stone[r, c] != 55 && stone[r, c] != 56 && stone[r, c] != 61 && stone[r, c] != 62 && stone[r, c] != 63 && stone[r, c] != 64 && stone[r, c] != 65 && stone[r, c] != 66 && stone[r, c] != 67 && stone[r, c] != 68)
            {

                // Points are added before the code is examined, so a bomb cell, a line-blast cell
                // and a collectable cell each add the same 50. A full 3×3 block adds 450 in this
                // call, not counting points from chained calls.
                score = score + 50;
                // Codes 10 to 19 start a nested bombBlast. The cell is set to 99 first, so any
                // later guard in this call or in a nested call skips it. That is what stops a bomb
                // from firing twice.
                if (stone[r, c] >= 10 && stone[r, c] <= 19)
                {
                    // Here the nested call's centre is this same cell. Because the cell already
                    // reads 99, the nested call fails its own centre guard: it does not score the
                    // cell again and handles only the eight neighbours.
                    stone[r, c] = 99; Destroy(gameObjectMatrix[r, c]);
                    // When the nested call returns, the neighbours it set to 99 fail this call's
                    // guards, so this call's remaining blocks pass over them.
                    bombBlast(r, c);
                }
                else if (stone[r, c] >= 20 && stone[r, c] <= 29)
                {
                    // Codes 20 to 29 follow the same order: first 99, then Destroy, then the
                    // handoff. This cell is therefore already excluded if a later bombBlast
                    // reaches it.
                    stone[r, c] = 99; Destroy(gameObjectMatrix[r, c]);
                    // twoWayBlast gets the coordinates after the object has been queued for
                    // destruction. This call resumes with the lock check and then the next
                    // neighbour block once it returns.
                    twoWayBlast(r, c);
                }
                else if (stone[r, c] >= 30 && stone[r, c] <= 39)
                {
                    stone[r, c] = 99; Destroy(gameObjectMatrix[r, c]);
                    // Codes 30 to 39 are handed to horizontalBlast in the same way.
                    horizontalBlast(r, c);
                }
                else if (stone[r, c] >= 40 && stone[r, c] <= 49)
                {
                    stone[r, c] = 99; Destroy(gameObjectMatrix[r, c]);
                    // Codes 40 to 49 are handed to verticalBlast. The four ranges do not overlap,
                    // so at most one of these blast branches runs for a cell.
                    verticalBlast(r, c);
                }
                else if (stone[r, c] == 57)
                {
                    // Code 57 is not cleared. The cell becomes 58 and stays live, so a later hit
                    // on it takes the else branch, where the isPearl test matches 58. Example: the
                    // first blast turns 57 into 58 and adds 50; a second blast on the same cell
                    // adds another 50, may take one from totalNoOfPearlToBeCollected, and writes
                    // 99.
                    stone[r, c] = 58; Destroy(gameObjectMatrix[r, c]);
                    // The replacement is built from balloon[58] at the cell's grid position: x =
                    // blockX + c * stoneWidth, y = blockY + (row - 1 - r) * stoneHeight, so row 0
                    // is the top. Example: row = 9, stoneHeight = 1, blockY = -4, r = 2 gives y =
                    // -4 + 8 - 2 = 2. The new object replaces the matrix entry, and no Move or
                    // TweenScale setting is applied to it here.
                    gameObjectMatrix[r, c] = (GameObject)Instantiate(balloon[58], new Vector3(blockX + c * stoneWidth, blockY + ((row - 1) * stoneHeight) - r * stoneHeight, 0), Quaternion.identity);
                }
                else if (stone[r, c] == 59)
                {
                    // Code 59 follows the same pattern and becomes 60 with a balloon[60] object.
                    // No check in this method tests for 60, so a later hit on such a cell is
                    // claimed only through the name comparisons.
                    stone[r, c] = 60; Destroy(gameObjectMatrix[r, c]);
                    // As in the 57 case, the prefab index is the new code (60 here) and the
                    // position formula is the same.
                    gameObjectMatrix[r, c] = (GameObject)Instantiate(balloon[60], new Vector3(blockX + c * stoneWidth, blockY + ((row - 1) * stoneHeight) - r * stoneHeight, 0), Quaternion.identity);
                }
                else
                {

                    // Every other code lands here. The flag starts true, meaning no goal has
                    // claimed the object yet. Each check below that sends the object to a slot
                    // sets it false, and the object is destroyed only if the flag is still true at
                    // the end.
                    cm.isDifferentBalloon = true;
                    // Walks the first noOfBalloons entries of collectObject. If more than one
                    // entry carries the same name, each one with a positive counter is
                    // decremented, and the last of them sets the end position.
                    for (int a = 0; a < noOfBalloons; a++)
                    {
                        // The match compares GameObject name strings, so the board object and the
                        // goal object must have identical names. The stone code is not consulted
                        // in this loop.
                        if (collectObject[a].name == gameObjectMatrix[r, c].name)
                        {
                            // A counter already at 0 is left alone and the match does not claim
                            // the object. Counters therefore never go below zero, and extra pieces
                            // for a finished goal are destroyed instead of collected.
                            if (totalNoOfBalloonToBeCollected[a] > 0)
                            {
                                // One piece is credited per cell. Example: counter 2 and three
                                // matching cells in the block gives 2 → 1 → 0, and the third
                                // cell's object is destroyed.
                                totalNoOfBalloonToBeCollected[a]--;
                                cm.isDifferentBalloon = false;
                                // Instead of being destroyed, the object has its Move component
                                // pointed at the slot in collectPosList that has the same index as
                                // the matched collectObject entry.
                                gameObjectMatrix[r, c].GetComponent<Move>().endPosition = collectPosList[a];
                                // Raising sortingOrder by one draws the piece one layer above
                                // where it was.
                                gameObjectMatrix[r, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                // speed is set to the same fixed 0.1 on every collect path in this
                                // method.
                                gameObjectMatrix[r, c].GetComponent<Move>().speed = 0.1F;
                                // TweenScale is turned off on the travelling piece. These four
                                // steps need Move, SpriteRenderer and TweenScale on the object; if
                                // one is missing, GetComponent returns null and the member access
                                // throws.
                                gameObjectMatrix[r, c].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }

                    // Pearl goals are checked only when isPearl is set. This test uses the stone
                    // code, 58, not the object name.
                    if (isPearl)
                    {

                        // This reads stone before the 99 write further down, which is why that
                        // write comes after all the checks. A 57 cell becomes 58 on its first hit,
                        // so it is a later hit on that cell that can land here.
                        if (stone[r, c] == 58)
                        {
                            if (totalNoOfPearlToBeCollected > 0)
                            {
                                // One pearl is credited per qualifying cell, and the > 0 guard
                                // keeps the count from going below zero.
                                totalNoOfPearlToBeCollected--;
                                cm.isDifferentBalloon = false;
                                // Pearls always travel to collectPosList[0].
                                gameObjectMatrix[r, c].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    // Boss checks apply only when isBoss is set.
                    if (isBoss)
                    {

                        // Only collectObject[0] is compared, so in this mode only the first
                        // collect entry can claim pieces through this check.
                        if (collectObject[0].name == gameObjectMatrix[r, c].name)
                        {
                            // bossHealth is read but not changed here; any positive value sends
                            // the piece to slot 0. At 0 or below, the piece is destroyed unless
                            // another check has claimed it.
                            if (bossHealth > 0)
                            {
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r, c].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }

                    // Big-boss goals reuse collectObject and collectPosList indices 0 to
                    // noOfBigBoss - 1, with their own totalNoOfBigBossToBeCollected counters. No
                    // mode flag gates this loop, so it runs whenever noOfBigBoss is above 0.
                    for (int b = 0; b < noOfBigBoss; b++)
                    {
                        if (collectObject[b].name == gameObjectMatrix[r, c].name)
                        {
                            // As in the balloon loop, a counter at 0 leaves the piece unclaimed by
                            // this entry.
                            if (totalNoOfBigBossToBeCollected[b] > 0)
                            {
                                totalNoOfBigBossToBeCollected[b]--;
                                cm.isDifferentBalloon = false;

                                gameObjectMatrix[r, c].GetComponent<Move>().endPosition = collectPosList[b];
                                gameObjectMatrix[r, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c].GetComponent<TweenScale>().enabled = false;

                            }
                        }
                    }
                    // This write comes after all the checks so that the 58 test above still sees
                    // the old code. From here on the cell fails every guard in this call and in
                    // any chained call, whether its object is destroyed or travelling to a slot.
                    stone[r, c] = 99;
                    // Only unclaimed pieces are destroyed. A claimed piece stays alive, and its
                    // gameObjectMatrix entry still points at it while the cell reads 99.
                    if (cm.isDifferentBalloon)
                    {
                        Destroy(gameObjectMatrix[r, c]);
                    }

                }

                // Lock removal runs for every cell that passed the guard, whatever branch handled
                // its code, including the 57 and 59 swaps. A lockMatrix value other than 1 is left
                // alone.
                if (lockMatrix[r, c] == 1)
                {
                    // The lock object is destroyed and its flag cleared together, so
                    // lockGameObjectMatrix is only touched where lockMatrix marks a lock.
                    Destroy(lockGameObjectMatrix[r, c]);
                    lockMatrix[r, c] = 0;
                }
            }

        // Upper-left neighbour (r - 1, c - 1). Both lower bounds are checked, so a bomb in row 0
        // or column 0 skips this block. The eight neighbour blocks repeat the centre's logic with
        // shifted indices. Example: at (0, 0) only the centre, right, lower-right and lower blocks
        // run, for at most 4 × 50 = 200 points in this call.
        if ((r - 1) >= 0 && (c - 1) >= 0)
            if (stone[r - 1, c - 1] != -1 && stone[r - 1, c - 1] != 99 && stone[r - 1, c - 1] != 51 && stone[r - 1, c - 1] != 52 && stone[r - 1, c - 1] != 53 && stone[r - 1, c - 1] != 54 && stone[r - 1, c - 1] != 55 && stone[r - 1, c - 1] != 56 && stone[r - 1, c - 1] != 61 && stone[r - 1, c - 1] != 62 && stone[r - 1, c - 1] != 63 && stone[r - 1, c - 1] != 64 && stone[r - 1, c - 1] != 65 && stone[r - 1, c - 1] != 66 && stone[r - 1, c - 1] != 67 && stone[r - 1, c - 1] != 68)
            {
                // Neighbours score exactly like the centre. Edge and corner bombs score less only
                // because fewer blocks pass their bounds checks.
                score = score + 50;
                if (stone[r - 1, c - 1] >= 10 && stone[r - 1, c - 1] <= 19)
                {
                    stone[r - 1, c - 1] = 99; Destroy(gameObjectMatrix[r - 1, c - 1]);
                    // A bomb here starts a nested blast centred on the upper-left cell before this
                    // call looks at the upper cell. Cells the nested call sets to 99 are skipped
                    // when this call reaches them.
                    bombBlast(r - 1, c - 1);
                }
                else if (stone[r - 1, c - 1] >= 20 && stone[r - 1, c - 1] <= 29)
                {
                    stone[r - 1, c - 1] = 99; Destroy(gameObjectMatrix[r - 1, c - 1]);
                    twoWayBlast(r - 1, c - 1);
                }
                else if (stone[r - 1, c - 1] >= 30 && stone[r - 1, c - 1] <= 39)
                {
                    stone[r - 1, c - 1] = 99; Destroy(gameObjectMatrix[r - 1, c - 1]);
                    horizontalBlast(r - 1, c - 1);
                }
                else if (stone[r - 1, c - 1] >= 40 && stone[r - 1, c - 1] <= 49)
                {
                    stone[r - 1, c - 1] = 99; Destroy(gameObjectMatrix[r - 1, c - 1]);
                    verticalBlast(r - 1, c - 1);
                }
                else if (stone[r - 1, c - 1] == 57)
                {
                    stone[r - 1, c - 1] = 58; Destroy(gameObjectMatrix[r - 1, c - 1]);
                    // For (r - 1, c - 1), x is one stoneWidth left of the centre and y one
                    // stoneHeight up. Example: blockX = 0, stoneWidth = 1, c = 3 gives x = 2; row
                    // = 9, stoneHeight = 1, blockY = 0, r = 3 gives y = 8 - 2 = 6.
                    gameObjectMatrix[r - 1, c - 1] = (GameObject)Instantiate(balloon[58], new Vector3(blockX + (c - 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r - 1) * stoneHeight, 0), Quaternion.identity);
                }
                else if (stone[r - 1, c - 1] == 59)
                {
                    stone[r - 1, c - 1] = 60; Destroy(gameObjectMatrix[r - 1, c - 1]);
                    gameObjectMatrix[r - 1, c - 1] = (GameObject)Instantiate(balloon[60], new Vector3(blockX + (c - 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r - 1) * stoneHeight, 0), Quaternion.identity);
                }
                else
                {

                    // The flag is set back to true for this neighbour, so a claim made on the
                    // centre does not carry over and keep this object alive.
                    cm.isDifferentBalloon = true;
                    for (int a = 0; a < noOfBalloons; a++)
                    {
                        if (collectObject[a].name == gameObjectMatrix[r - 1, c - 1].name)
                        {
                            if (totalNoOfBalloonToBeCollected[a] > 0)
                            {
                                totalNoOfBalloonToBeCollected[a]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<Move>().endPosition = collectPosList[a];
                                gameObjectMatrix[r - 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    if (isPearl)
                    {

                        // The 58 test again reads the code before the 99 write that ends this
                        // branch.
                        if (stone[r - 1, c - 1] == 58)
                        {
                            if (totalNoOfPearlToBeCollected > 0)
                            {
                                totalNoOfPearlToBeCollected--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r - 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }

                    if (isBoss)
                    {

                        // Boss mode again compares only against collectObject[0] and sends the
                        // piece to collectPosList[0].
                        if (collectObject[0].name == gameObjectMatrix[r - 1, c - 1].name)
                        {
                            if (bossHealth > 0)
                            {
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r - 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    // The big-boss loop can claim the same object as the balloon loop if the names
                    // match in both. Each claim decrements its own counter, and the last claim
                    // sets endPosition.
                    for (int b = 0; b < noOfBigBoss; b++)
                    {
                        if (collectObject[b].name == gameObjectMatrix[r - 1, c - 1].name)
                        {
                            if (totalNoOfBigBossToBeCollected[b] > 0)
                            {
                                totalNoOfBigBossToBeCollected[b]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<Move>().endPosition = collectPosList[b];
                                gameObjectMatrix[r - 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c - 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    // The cell is written as 99 only after every goal check for this neighbour has
                    // run.
                    stone[r - 1, c - 1] = 99;
                    if (cm.isDifferentBalloon)
                    {
                        Destroy(gameObjectMatrix[r - 1, c - 1]);
                    }
                }
                // The lock on the upper-left cell is removed even if a chained blast from this
                // cell has already run, because the lock check comes after the code branches.
                if (lockMatrix[r - 1, c - 1] == 1)
                {
                    Destroy(lockGameObjectMatrix[r - 1, c - 1]);
                    lockMatrix[r - 1, c - 1] = 0;
                }
            }

        // Upper neighbour (r - 1, c). Only the row bound is checked, because the column is the
        // centre's own.
        if ((r - 1) >= 0)
            if (stone[r - 1, c] != -1 && stone[r - 1, c] != 99 && stone[r - 1, c] != 51 && stone[r - 1, c] != 52 && stone[r - 1, c] != 53 && stone[r - 1, c] != 54 && stone[r - 1, c] != 55 && stone[r - 1, c] != 56 && stone[r - 1, c] != 61 && stone[r - 1, c] != 62 && stone[r - 1, c] != 63 && stone[r - 1, c] != 64 && stone[r - 1, c] != 65 && stone[r - 1, c] != 66 && stone[r - 1, c] != 67 && stone[r - 1, c] != 68)
            {
                score = score + 50;
                if (stone[r - 1, c] >= 10 && stone[r - 1, c] <= 19)
                {
                    stone[r - 1, c] = 99; Destroy(gameObjectMatrix[r - 1, c]);
                    // A blast chained from here is centred one row up and overlaps this block in
                    // six cells. The nested call handles the overlap cells this call has not
                    // reached yet (upper-right, right and left), so this call later finds them
                    // already handled.
                    bombBlast(r - 1, c);
                }
                else if (stone[r - 1, c] >= 20 && stone[r - 1, c] <= 29)
                {
                    stone[r - 1, c] = 99; Destroy(gameObjectMatrix[r - 1, c]);
                    twoWayBlast(r - 1, c);
                }
                else if (stone[r - 1, c] >= 30 && stone[r - 1, c] <= 39)
                {
                    stone[r - 1, c] = 99; Destroy(gameObjectMatrix[r - 1, c]);
                    horizontalBlast(r - 1, c);
                }
                else if (stone[r - 1, c] >= 40 && stone[r - 1, c] <= 49)
                {
                    stone[r - 1, c] = 99; Destroy(gameObjectMatrix[r - 1, c]);
                    verticalBlast(r - 1, c);
                }
                else if (stone[r - 1, c] == 57)
                {
                    stone[r - 1, c] = 58; Destroy(gameObjectMatrix[r - 1, c]);
                    // For (r - 1, c), x is the centre's and y is one stoneHeight higher.
                    gameObjectMatrix[r - 1, c] = (GameObject)Instantiate(balloon[58], new Vector3(blockX + c * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r - 1) * stoneHeight, 0), Quaternion.identity);
                }
                else if (stone[r - 1, c] == 59)
                {
                    stone[r - 1, c] = 60; Destroy(gameObjectMatrix[r - 1, c]);
                    gameObjectMatrix[r - 1, c] = (GameObject)Instantiate(balloon[60], new Vector3(blockX + c * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r - 1) * stoneHeight, 0), Quaternion.identity);
                }
                else
                {

                    // Reset to true before the goal checks for the upper neighbour.
                    cm.isDifferentBalloon = true;
                    for (int a = 0; a < noOfBalloons; a++)
                    {
                        if (collectObject[a].name == gameObjectMatrix[r - 1, c].name)
                        {
                            if (totalNoOfBalloonToBeCollected[a] > 0)
                            {
                                totalNoOfBalloonToBeCollected[a]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c].GetComponent<Move>().endPosition = collectPosList[a];
                                gameObjectMatrix[r - 1, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    // Pearl collection here also depends on the cell having become 58 on an
                    // earlier hit.
                    if (isPearl)
                    {
                        if (stone[r - 1, c] == 58)
                        {
                            if (totalNoOfPearlToBeCollected > 0)
                            {
                                totalNoOfPearlToBeCollected--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r - 1, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    if (isBoss)
                    {

                        // Boss claim for the upper neighbour, gated by isBoss and a positive
                        // bossHealth.
                        if (collectObject[0].name == gameObjectMatrix[r - 1, c].name)
                        {
                            if (bossHealth > 0)
                            {
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r - 1, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }

                    // Big-boss claim for the upper neighbour; each index b with a matching name
                    // and a positive counter takes one.
                    for (int b = 0; b < noOfBigBoss; b++)
                    {
                        if (collectObject[b].name == gameObjectMatrix[r - 1, c].name)
                        {
                            if (totalNoOfBigBossToBeCollected[b] > 0)
                            {
                                totalNoOfBigBossToBeCollected[b]--;

                                cm.isDifferentBalloon = false;

                                gameObjectMatrix[r - 1, c].GetComponent<Move>().endPosition = collectPosList[b];
                                gameObjectMatrix[r - 1, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c].GetComponent<TweenScale>().enabled = false;

                            }
                        }
                    }
                    // The cell becomes 99 after its checks, as in the other blocks.
                    stone[r - 1, c] = 99;
                    if (cm.isDifferentBalloon)
                    {
                        Destroy(gameObjectMatrix[r - 1, c]);
                    }

                }
                // The lock is cleared only after the cell's own code has been resolved.
                if (lockMatrix[r - 1, c] == 1)
                {
                    Destroy(lockGameObjectMatrix[r - 1, c]);
                    lockMatrix[r - 1, c] = 0;
                }
            }

        // Upper-right neighbour (r - 1, c + 1). The column test treats col as an exclusive upper
        // bound. Example: with col = 8 the last column index is 7, so a bomb at c = 7 skips this
        // block.
        if ((r - 1) >= 0 && (c + 1) < col)
            if (stone[r - 1, c + 1] != -1 && stone[r - 1, c + 1] != 99 && stone[r - 1, c + 1] != 51 && stone[r - 1, c + 1] != 52 && stone[r - 1, c + 1] != 53 && stone[r - 1, c + 1] != 54 && stone[r - 1, c + 1] != 55 && stone[r - 1, c + 1] != 56 && stone[r - 1, c + 1] != 61 && stone[r - 1, c + 1] != 62 && stone[r - 1, c + 1] != 63 && stone[r - 1, c + 1] != 64 && stone[r - 1, c + 1] != 65 && stone[r - 1, c + 1] != 66 && stone[r - 1, c + 1] != 67 && stone[r - 1, c + 1] != 68)
            {
                score = score + 50;
                if (stone[r - 1, c + 1] >= 10 && stone[r - 1, c + 1] <= 19)
                {
                    stone[r - 1, c + 1] = 99; Destroy(gameObjectMatrix[r - 1, c + 1]);
                    // A nested blast centred here can reach back into this block's right and upper
                    // cells before this call gets to them.
                    bombBlast(r - 1, c + 1);
                }
                else if (stone[r - 1, c + 1] >= 20 && stone[r - 1, c + 1] <= 29)
                {
                    stone[r - 1, c + 1] = 99; Destroy(gameObjectMatrix[r - 1, c + 1]);
                    twoWayBlast(r - 1, c + 1);
                }
                else if (stone[r - 1, c + 1] >= 30 && stone[r - 1, c + 1] <= 39)
                {
                    stone[r - 1, c + 1] = 99; Destroy(gameObjectMatrix[r - 1, c + 1]);
                    horizontalBlast(r - 1, c + 1);
                }
                else if (stone[r - 1, c + 1] >= 40 && stone[r - 1, c + 1] <= 49)
                {
                    stone[r - 1, c + 1] = 99; Destroy(gameObjectMatrix[r - 1, c + 1]);
                    verticalBlast(r - 1, c + 1);
                }
                else if (stone[r - 1, c + 1] == 57)
                {
                    stone[r - 1, c + 1] = 58; Destroy(gameObjectMatrix[r - 1, c + 1]);
                    // Here x = blockX + (c + 1) * stoneWidth, one column right of the centre, and
                    // y is one row up.
                    gameObjectMatrix[r - 1, c + 1] = (GameObject)Instantiate(balloon[58], new Vector3(blockX + (c + 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r - 1) * stoneHeight, 0), Quaternion.identity);
                }
                else if (stone[r - 1, c + 1] == 59)
                {
                    stone[r - 1, c + 1] = 60; Destroy(gameObjectMatrix[r - 1, c + 1]);
                    gameObjectMatrix[r - 1, c + 1] = (GameObject)Instantiate(balloon[60], new Vector3(blockX + (c + 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r - 1) * stoneHeight, 0), Quaternion.identity);
                }
                else
                {

                    // Goal checks for the upper-right neighbour start unclaimed.
                    cm.isDifferentBalloon = true;
                    for (int a = 0; a < noOfBalloons; a++)
                    {
                        if (collectObject[a].name == gameObjectMatrix[r - 1, c + 1].name)
                        {
                            if (totalNoOfBalloonToBeCollected[a] > 0)
                            {
                                totalNoOfBalloonToBeCollected[a]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<Move>().endPosition = collectPosList[a];
                                gameObjectMatrix[r - 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    if (isPearl)
                    {

                        // The pearl counter is shared across all nine blocks, so one bomb can take
                        // up to nine pearls if every cell qualifies.
                        if (stone[r - 1, c + 1] == 58)
                        {
                            if (totalNoOfPearlToBeCollected > 0)
                            {
                                totalNoOfPearlToBeCollected--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r - 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    if (isBoss)
                    {

                        // Boss check for the upper-right neighbour.
                        if (collectObject[0].name == gameObjectMatrix[r - 1, c + 1].name)
                        {
                            if (bossHealth > 0)
                            {
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r - 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    // Big-boss check for the upper-right neighbour.
                    for (int b = 0; b < noOfBigBoss; b++)
                    {
                        if (collectObject[b].name == gameObjectMatrix[r - 1, c + 1].name)
                        {
                            if (totalNoOfBigBossToBeCollected[b] > 0)
                            {
                                totalNoOfBigBossToBeCollected[b]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<Move>().endPosition = collectPosList[b];
                                gameObjectMatrix[r - 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r - 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r - 1, c + 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    // The cell becomes 99 whether its piece was claimed or destroyed.
                    stone[r - 1, c + 1] = 99;
                    if (cm.isDifferentBalloon)
                    {
                        Destroy(gameObjectMatrix[r - 1, c + 1]);
                    }
                }
                // Lock removal for the upper-right cell.
                if (lockMatrix[r - 1, c + 1] == 1)
                {
                    Destroy(lockGameObjectMatrix[r - 1, c + 1]);
                    lockMatrix[r - 1, c + 1] = 0;
                }
            }

        // Right neighbour (r, c + 1). It is on the same row, so only the column upper bound is
        // checked.
        if ((c + 1) < col)
            if (stone[r, c + 1] != -1 && stone[r, c + 1] != 99 && stone[r, c + 1] != 51 && stone[r, c + 1] != 52 && stone[r, c + 1] != 53 && stone[r, c + 1] != 54 && stone[r, c + 1] != 55 && stone[r, c + 1] != 56 && stone[r, c + 1] != 61 && stone[r, c + 1] != 62 && stone[r, c + 1] != 63 && stone[r, c + 1] != 64 && stone[r, c + 1] != 65 && stone[r, c + 1] != 66 && stone[r, c + 1] != 67 && stone[r, c + 1] != 68)
            {
                score = score + 50;
                if (stone[r, c + 1] >= 10 && stone[r, c + 1] <= 19)
                {
                    stone[r, c + 1] = 99; Destroy(gameObjectMatrix[r, c + 1]);
                    // A bomb to the right chains a blast centred one column over.
                    bombBlast(r, c + 1);
                }
                else if (stone[r, c + 1] >= 20 && stone[r, c + 1] <= 29)
                {
                    stone[r, c + 1] = 99; Destroy(gameObjectMatrix[r, c + 1]);
                    twoWayBlast(r, c + 1);
                }
                else if (stone[r, c + 1] >= 30 && stone[r, c + 1] <= 39)
                {
                    stone[r, c + 1] = 99; Destroy(gameObjectMatrix[r, c + 1]);
                    horizontalBlast(r, c + 1);
                }
                else if (stone[r, c + 1] >= 40 && stone[r, c + 1] <= 49)
                {
                    stone[r, c + 1] = 99; Destroy(gameObjectMatrix[r, c + 1]);
                    verticalBlast(r, c + 1);
                }
                else if (stone[r, c + 1] == 57)
                {
                    stone[r, c + 1] = 58; Destroy(gameObjectMatrix[r, c + 1]);
                    // The centre's y is kept, and x moves one stoneWidth right.
                    gameObjectMatrix[r, c + 1] = (GameObject)Instantiate(balloon[58], new Vector3(blockX + (c + 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - r * stoneHeight, 0), Quaternion.identity);
                }
                else if (stone[r, c + 1] == 59)
                {
                    stone[r, c + 1] = 60; Destroy(gameObjectMatrix[r, c + 1]);
                    gameObjectMatrix[r, c + 1] = (GameObject)Instantiate(balloon[60], new Vector3(blockX + (c + 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - r * stoneHeight, 0), Quaternion.identity);
                }
                else
                {

                    // Goal checks for the right neighbour start unclaimed.
                    cm.isDifferentBalloon = true;
                    for (int a = 0; a < noOfBalloons; a++)
                    {
                        if (collectObject[a].name == gameObjectMatrix[r, c + 1].name)
                        {
                            if (totalNoOfBalloonToBeCollected[a] > 0)
                            {
                                totalNoOfBalloonToBeCollected[a]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r, c + 1].GetComponent<Move>().endPosition = collectPosList[a];
                                gameObjectMatrix[r, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c + 1].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    if (isPearl)
                    {
                        // Only code 58 qualifies here; a 60 cell made by the 59 swap does not.
                        if (stone[r, c + 1] == 58)
                        {
                            if (totalNoOfPearlToBeCollected > 0)
                            {
                                totalNoOfPearlToBeCollected--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r, c + 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c + 1].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }

                    if (isBoss)
                    {

                        // Boss check for the right neighbour.
                        if (collectObject[0].name == gameObjectMatrix[r, c + 1].name)
                        {
                            if (bossHealth > 0)
                            {
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r, c + 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c + 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }

                    for (int b = 0; b < noOfBigBoss; b++)
                    {
                        // Big-boss check for the right neighbour.
                        if (collectObject[b].name == gameObjectMatrix[r, c + 1].name)
                        {
                            if (totalNoOfBigBossToBeCollected[b] > 0)
                            {
                                totalNoOfBigBossToBeCollected[b]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r, c + 1].GetComponent<Move>().endPosition = collectPosList[b];
                                gameObjectMatrix[r, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c + 1].GetComponent<TweenScale>().enabled = false;

                            }
                        }
                    }

                    // The cell becomes 99 after its checks.
                    stone[r, c + 1] = 99;
                    if (cm.isDifferentBalloon)
                    {
                        Destroy(gameObjectMatrix[r, c + 1]);
                    }

                }
                // Lock removal for the right cell.
                if (lockMatrix[r, c + 1] == 1)
                {
                    Destroy(lockGameObjectMatrix[r, c + 1]);
                    lockMatrix[r, c + 1] = 0;
                }
            }

        // Lower-right neighbour (r + 1, c + 1). row is the exclusive upper bound for row indices,
        // so a bomb in the bottom row (r = row - 1) skips this block and the other two lower
        // blocks.
        if ((c + 1) < col && (r + 1) < row)
            if (stone[r + 1, c + 1] != -1 && stone[r + 1, c + 1] != 99 && stone[r + 1, c + 1] != 51 && stone[r + 1, c + 1] != 52 && stone[r + 1, c + 1] != 53 && stone[r + 1, c + 1] != 54 && stone[r + 1, c + 1] != 55 && stone[r + 1, c + 1] != 56 && stone[r + 1, c + 1] != 61 && stone[r + 1, c + 1] != 62 && stone[r + 1, c + 1] != 63 && stone[r + 1, c + 1] != 64 && stone[r + 1, c + 1] != 65 && stone[r + 1, c + 1] != 66 && stone[r + 1, c + 1] != 67 && stone[r + 1, c + 1] != 68)
            {
                score = score + 50;
                if (stone[r + 1, c + 1] >= 10 && stone[r + 1, c + 1] <= 19)
                {
                    stone[r + 1, c + 1] = 99; Destroy(gameObjectMatrix[r + 1, c + 1]);
                    // A bomb below and to the right chains a blast centred there; that blast can
                    // reach the lower and right cells of this block first.
                    bombBlast(r + 1, c + 1);
                }
                else if (stone[r + 1, c + 1] >= 20 && stone[r + 1, c + 1] <= 29)
                {
                    stone[r + 1, c + 1] = 99; Destroy(gameObjectMatrix[r + 1, c + 1]);
                    twoWayBlast(r + 1, c + 1);
                }
                else if (stone[r + 1, c + 1] >= 30 && stone[r + 1, c + 1] <= 39)
                {
                    stone[r + 1, c + 1] = 99; Destroy(gameObjectMatrix[r + 1, c + 1]);
                    horizontalBlast(r + 1, c + 1);
                }
                else if (stone[r + 1, c + 1] >= 40 && stone[r + 1, c + 1] <= 49)
                {
                    stone[r + 1, c + 1] = 99; Destroy(gameObjectMatrix[r + 1, c + 1]);
                    verticalBlast(r + 1, c + 1);
                }
                else if (stone[r + 1, c + 1] == 57)
                {
                    stone[r + 1, c + 1] = 58; Destroy(gameObjectMatrix[r + 1, c + 1]);
                    // Here y = blockY + (row - 1 - (r + 1)) * stoneHeight, one stoneHeight below
                    // the centre. Example: row = 9, r = 7 gives 9 - 1 - 8 = 0, so the bottom row
                    // sits at blockY.
                    gameObjectMatrix[r + 1, c + 1] = (GameObject)Instantiate(balloon[58], new Vector3(blockX + (c + 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r + 1) * stoneHeight, 0), Quaternion.identity);
                }
                else if (stone[r + 1, c + 1] == 59)
                {
                    stone[r + 1, c + 1] = 60; Destroy(gameObjectMatrix[r + 1, c + 1]);
                    gameObjectMatrix[r + 1, c + 1] = (GameObject)Instantiate(balloon[60], new Vector3(blockX + (c + 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r + 1) * stoneHeight, 0), Quaternion.identity);
                }
                else
                {

                    // Goal checks for the lower-right neighbour start unclaimed.
                    cm.isDifferentBalloon = true;
                    for (int a = 0; a < noOfBalloons; a++)
                    {
                        if (collectObject[a].name == gameObjectMatrix[r + 1, c + 1].name)
                        {
                            if (totalNoOfBalloonToBeCollected[a] > 0)
                            {
                                totalNoOfBalloonToBeCollected[a]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<Move>().endPosition = collectPosList[a];
                                gameObjectMatrix[r + 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    if (isPearl)
                    {

                        // Pearl check for the lower-right neighbour.
                        if (stone[r + 1, c + 1] == 58)
                        {
                            if (totalNoOfPearlToBeCollected > 0)
                            {
                                totalNoOfPearlToBeCollected--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r + 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    if (isBoss)
                    {

                        // Boss check for the lower-right neighbour.
                        if (collectObject[0].name == gameObjectMatrix[r + 1, c + 1].name)
                        {
                            if (bossHealth > 0)
                            {
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r + 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    for (int b = 0; b < noOfBigBoss; b++)
                    {
                        // Big-boss check for the lower-right neighbour.
                        if (collectObject[b].name == gameObjectMatrix[r + 1, c + 1].name)
                        {
                            if (totalNoOfBigBossToBeCollected[b] > 0)
                            {
                                totalNoOfBigBossToBeCollected[b]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<Move>().endPosition = collectPosList[b];
                                gameObjectMatrix[r + 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c + 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c + 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    // The cell becomes 99 after its checks.
                    stone[r + 1, c + 1] = 99;
                    if (cm.isDifferentBalloon)
                    {
                        Destroy(gameObjectMatrix[r + 1, c + 1]);
                    }
                }
                // Lock removal for the lower-right cell.
                if (lockMatrix[r + 1, c + 1] == 1)
                {
                    Destroy(lockGameObjectMatrix[r + 1, c + 1]);
                    lockMatrix[r + 1, c + 1] = 0;
                }
            }

        // Lower neighbour (r + 1, c). Only the row upper bound is checked.
        if ((r + 1) < row)
            if (stone[r + 1, c] != -1 && stone[r + 1, c] != 99 && stone[r + 1, c] != 51 && stone[r + 1, c] != 52 && stone[r + 1, c] != 53 && stone[r + 1, c] != 54 && stone[r + 1, c] != 55 && stone[r + 1, c] != 56 && stone[r + 1, c] != 61 && stone[r + 1, c] != 62 && stone[r + 1, c] != 63 && stone[r + 1, c] != 64 && stone[r + 1, c] != 65 && stone[r + 1, c] != 66 && stone[r + 1, c] != 67 && stone[r + 1, c] != 68)
            {
                score = score + 50;
                if (stone[r + 1, c] >= 10 && stone[r + 1, c] <= 19)
                {
                    stone[r + 1, c] = 99; Destroy(gameObjectMatrix[r + 1, c]);
                    // A bomb directly below chains a blast one row down, which overlaps this block
                    // in six cells, just as for the upper neighbour.
                    bombBlast(r + 1, c);
                }
                else if (stone[r + 1, c] >= 20 && stone[r + 1, c] <= 29)
                {
                    stone[r + 1, c] = 99; Destroy(gameObjectMatrix[r + 1, c]);
                    twoWayBlast(r + 1, c);
                }
                else if (stone[r + 1, c] >= 30 && stone[r + 1, c] <= 39)
                {
                    stone[r + 1, c] = 99; Destroy(gameObjectMatrix[r + 1, c]);
                    horizontalBlast(r + 1, c);
                }
                else if (stone[r + 1, c] >= 40 && stone[r + 1, c] <= 49)
                {
                    stone[r + 1, c] = 99; Destroy(gameObjectMatrix[r + 1, c]);
                    verticalBlast(r + 1, c);
                }
                else if (stone[r + 1, c] == 57)
                {
                    stone[r + 1, c] = 58; Destroy(gameObjectMatrix[r + 1, c]);
                    // For (r + 1, c), x is the centre's and y is one stoneHeight lower.
                    gameObjectMatrix[r + 1, c] = (GameObject)Instantiate(balloon[58], new Vector3(blockX + c * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r + 1) * stoneHeight, 0), Quaternion.identity);
                }
                else if (stone[r + 1, c] == 59)
                {
                    stone[r + 1, c] = 60; Destroy(gameObjectMatrix[r + 1, c]);
                    gameObjectMatrix[r + 1, c] = (GameObject)Instantiate(balloon[60], new Vector3(blockX + c * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r + 1) * stoneHeight, 0), Quaternion.identity);
                }
                else
                {

                    // Goal checks for the lower neighbour start unclaimed.
                    cm.isDifferentBalloon = true;
                    for (int a = 0; a < noOfBalloons; a++)
                    {
                        if (collectObject[a].name == gameObjectMatrix[r + 1, c].name)
                        {
                            if (totalNoOfBalloonToBeCollected[a] > 0)
                            {
                                totalNoOfBalloonToBeCollected[a]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c].GetComponent<Move>().endPosition = collectPosList[a];
                                gameObjectMatrix[r + 1, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    if (isPearl)
                    {
                        // Pearl check for the lower neighbour.
                        if (stone[r + 1, c] == 58)
                        {
                            if (totalNoOfPearlToBeCollected > 0)
                            {
                                totalNoOfPearlToBeCollected--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r + 1, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }

                    if (isBoss)
                    {

                        // Boss check for the lower neighbour.
                        if (collectObject[0].name == gameObjectMatrix[r + 1, c].name)
                        {
                            if (bossHealth > 0)
                            {
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r + 1, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }

                    for (int b = 0; b < noOfBigBoss; b++)
                    {
                        // Big-boss check for the lower neighbour.
                        if (collectObject[b].name == gameObjectMatrix[r + 1, c].name)
                        {
                            if (totalNoOfBigBossToBeCollected[b] > 0)
                            {
                                totalNoOfBigBossToBeCollected[b]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c].GetComponent<Move>().endPosition = collectPosList[b];
                                gameObjectMatrix[r + 1, c].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c].GetComponent<TweenScale>().enabled = false;

                            }
                        }
                    }

                    // The cell becomes 99 after its checks.
                    stone[r + 1, c] = 99;
                    if (cm.isDifferentBalloon)
                    {
                        Destroy(gameObjectMatrix[r + 1, c]);
                    }

                }
                // Lock removal for the lower cell.
                if (lockMatrix[r + 1, c] == 1)
                {
                    Destroy(lockGameObjectMatrix[r + 1, c]);
                    lockMatrix[r + 1, c] = 0;
                }
            }

        // Lower-left neighbour (r + 1, c - 1). It needs both a row below and a column to the left.
        if ((r + 1) < row && (c - 1) >= 0)
            if (stone[r + 1, c - 1] != -1 && stone[r + 1, c - 1] != 99 && stone[r + 1, c - 1] != 51 && stone[r + 1, c - 1] != 52 && stone[r + 1, c - 1] != 53 && stone[r + 1, c - 1] != 54 && stone[r + 1, c - 1] != 55 && stone[r + 1, c - 1] != 56 && stone[r + 1, c - 1] != 61 && stone[r + 1, c - 1] != 62 && stone[r + 1, c - 1] != 63 && stone[r + 1, c - 1] != 64 && stone[r + 1, c - 1] != 65 && stone[r + 1, c - 1] != 66 && stone[r + 1, c - 1] != 67 && stone[r + 1, c - 1] != 68)
            {
                score = score + 50;
                if (stone[r + 1, c - 1] >= 10 && stone[r + 1, c - 1] <= 19)
                {
                    stone[r + 1, c - 1] = 99; Destroy(gameObjectMatrix[r + 1, c - 1]);
                    // A bomb at the lower-left chains a blast centred there before this call
                    // reaches the left cell.
                    bombBlast(r + 1, c - 1);
                }
                else if (stone[r + 1, c - 1] >= 20 && stone[r + 1, c - 1] <= 29)
                {
                    stone[r + 1, c - 1] = 99; Destroy(gameObjectMatrix[r + 1, c - 1]);
                    twoWayBlast(r + 1, c - 1);
                }
                else if (stone[r + 1, c - 1] >= 30 && stone[r + 1, c - 1] <= 39)
                {
                    stone[r + 1, c - 1] = 99; Destroy(gameObjectMatrix[r + 1, c - 1]);
                    horizontalBlast(r + 1, c - 1);
                }
                else if (stone[r + 1, c - 1] >= 40 && stone[r + 1, c - 1] <= 49)
                {
                    stone[r + 1, c - 1] = 99; Destroy(gameObjectMatrix[r + 1, c - 1]);
                    verticalBlast(r + 1, c - 1);
                }
                else if (stone[r + 1, c - 1] == 57)
                {
                    stone[r + 1, c - 1] = 58; Destroy(gameObjectMatrix[r + 1, c - 1]);
                    // Here x is one stoneWidth left and y one stoneHeight down from the centre.
                    gameObjectMatrix[r + 1, c - 1] = (GameObject)Instantiate(balloon[58], new Vector3(blockX + (c - 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r + 1) * stoneHeight, 0), Quaternion.identity);
                }
                else if (stone[r + 1, c - 1] == 59)
                {
                    stone[r + 1, c - 1] = 60; Destroy(gameObjectMatrix[r + 1, c - 1]);
                    gameObjectMatrix[r + 1, c - 1] = (GameObject)Instantiate(balloon[60], new Vector3(blockX + (c - 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - (r + 1) * stoneHeight, 0), Quaternion.identity);
                }
                else
                {

                    // Goal checks for the lower-left neighbour start unclaimed.
                    cm.isDifferentBalloon = true;
                    for (int a = 0; a < noOfBalloons; a++)
                    {
                        if (collectObject[a].name == gameObjectMatrix[r + 1, c - 1].name)
                        {
                            if (totalNoOfBalloonToBeCollected[a] > 0)
                            {
                                totalNoOfBalloonToBeCollected[a]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<Move>().endPosition = collectPosList[a];
                                gameObjectMatrix[r + 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    if (isPearl)
                    {

                        // Pearl check for the lower-left neighbour.
                        if (stone[r + 1, c - 1] == 58)
                        {
                            if (totalNoOfPearlToBeCollected > 0)
                            {
                                totalNoOfPearlToBeCollected--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r + 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    if (isBoss)
                    {

                        // Boss check for the lower-left neighbour.
                        if (collectObject[0].name == gameObjectMatrix[r + 1, c - 1].name)
                        {
                            if (bossHealth > 0)
                            {
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r + 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    for (int b = 0; b < noOfBigBoss; b++)
                    {
                        // Big-boss check for the lower-left neighbour.
                        if (collectObject[b].name == gameObjectMatrix[r + 1, c - 1].name)
                        {
                            if (totalNoOfBigBossToBeCollected[b] > 0)
                            {
                                totalNoOfBigBossToBeCollected[b]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<Move>().endPosition = collectPosList[b];
                                gameObjectMatrix[r + 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r + 1, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r + 1, c - 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    // The cell becomes 99 after its checks.
                    stone[r + 1, c - 1] = 99;
                    if (cm.isDifferentBalloon)
                    {
                        Destroy(gameObjectMatrix[r + 1, c - 1]);
                    }
                }
                // Lock removal for the lower-left cell.
                if (lockMatrix[r + 1, c - 1] == 1)
                {
                    Destroy(lockGameObjectMatrix[r + 1, c - 1]);
                    lockMatrix[r + 1, c - 1] = 0;
                }
            }


        // Left neighbour (r, c - 1), the last of the eight. By now every other cell of the block
        // has been visited, either directly or through a chained call started above.
        if ((c - 1) >= 0)
            if (stone[r, c - 1] != -1 && stone[r, c - 1] != 99 && stone[r, c - 1] != 51 && stone[r, c - 1] != 52 && stone[r, c - 1] != 53 && stone[r, c - 1] != 54 && stone[r, c - 1] != 55 && stone[r, c - 1] != 56 && stone[r, c - 1] != 61 && stone[r, c - 1] != 62 && stone[r, c - 1] != 63 && stone[r, c - 1] != 64 && stone[r, c - 1] != 65 && stone[r, c - 1] != 66 && stone[r, c - 1] != 67 && stone[r, c - 1] != 68)
            {
                score = score + 50;
                if (stone[r, c - 1] >= 10 && stone[r, c - 1] <= 19)
                {
                    stone[r, c - 1] = 99; Destroy(gameObjectMatrix[r, c - 1]);
                    // A bomb on the left chains the last possible nested blast of this call.
                    bombBlast(r, c - 1);
                }
                else if (stone[r, c - 1] >= 20 && stone[r, c - 1] <= 29)
                {
                    stone[r, c - 1] = 99; Destroy(gameObjectMatrix[r, c - 1]);
                    twoWayBlast(r, c - 1);
                }
                else if (stone[r, c - 1] >= 30 && stone[r, c - 1] <= 39)
                {
                    stone[r, c - 1] = 99; Destroy(gameObjectMatrix[r, c - 1]);
                    horizontalBlast(r, c - 1);
                }
                else if (stone[r, c - 1] >= 40 && stone[r, c - 1] <= 49)
                {
                    stone[r, c - 1] = 99; Destroy(gameObjectMatrix[r, c - 1]);
                    verticalBlast(r, c - 1);
                }
                else if (stone[r, c - 1] == 57)
                {
                    stone[r, c - 1] = 58; Destroy(gameObjectMatrix[r, c - 1]);
                    // The centre's y is kept, and x moves one stoneWidth left.
                    gameObjectMatrix[r, c - 1] = (GameObject)Instantiate(balloon[58], new Vector3(blockX + (c - 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - r * stoneHeight, 0), Quaternion.identity);
                }
                else if (stone[r, c - 1] == 59)
                {
                    stone[r, c - 1] = 60; Destroy(gameObjectMatrix[r, c - 1]);
                    gameObjectMatrix[r, c - 1] = (GameObject)Instantiate(balloon[60], new Vector3(blockX + (c - 1) * stoneWidth, blockY + ((row - 1) * stoneHeight) - r * stoneHeight, 0), Quaternion.identity);
                }
                else
                {

                    // Goal checks for the left neighbour start unclaimed.
                    cm.isDifferentBalloon = true;
                    for (int a = 0; a < noOfBalloons; a++)
                    {
                        if (collectObject[a].name == gameObjectMatrix[r, c - 1].name)
                        {
                            if (totalNoOfBalloonToBeCollected[a] > 0)
                            {
                                totalNoOfBalloonToBeCollected[a]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r, c - 1].GetComponent<Move>().endPosition = collectPosList[a];
                                gameObjectMatrix[r, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c - 1].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    if (isPearl)
                    {

                        // Pearl check for the left neighbour.
                        if (stone[r, c - 1] == 58)
                        {
                            if (totalNoOfPearlToBeCollected > 0)
                            {
                                totalNoOfPearlToBeCollected--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r, c - 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c - 1].GetComponent<TweenScale>().enabled = false;
                            }

                        }
                    }
                    if (isBoss)
                    {
                        // Boss check for the left neighbour.
                        if (collectObject[0].name == gameObjectMatrix[r, c - 1].name)
                        {
                            if (bossHealth > 0)
                            {
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r, c - 1].GetComponent<Move>().endPosition = collectPosList[0];
                                gameObjectMatrix[r, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c - 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }
                    for (int b = 0; b < noOfBigBoss; b++)
                    {
                        // Big-boss check for the left neighbour.
                        if (collectObject[b].name == gameObjectMatrix[r, c - 1].name)
                        {
                            if (totalNoOfBigBossToBeCollected[b] > 0)
                            {
                                totalNoOfBigBossToBeCollected[b]--;
                                cm.isDifferentBalloon = false;
                                gameObjectMatrix[r, c - 1].GetComponent<Move>().endPosition = collectPosList[b];
                                gameObjectMatrix[r, c - 1].GetComponent<SpriteRenderer>().sortingOrder = gameObjectMatrix[r, c - 1].GetComponent<SpriteRenderer>().sortingOrder + 1;
                                gameObjectMatrix[r, c - 1].GetComponent<Move>().speed = 0.1F;
                                gameObjectMatrix[r, c - 1].GetComponent<TweenScale>().enabled = false;
                            }
                        }
                    }

                    // The cell becomes 99 after its checks.
                    stone[r, c - 1] = 99;
                    if (cm.isDifferentBalloon)
                    {
                        Destroy(gameObjectMatrix[r, c - 1]);
                    }

                }
                // Lock removal for the left cell.
                if (lockMatrix[r, c - 1] == 1)
                {
                    Destroy(lockGameObjectMatrix[r, c - 1]);
                    lockMatrix[r, c - 1] = 0;
                }
            }

        // Both lists on fm are emptied after the block is handled. In a chain, each nested
        // bombBlast clears them when it finishes and the outermost call clears them last, so they
        // are empty whenever the outermost call returns.
        fm.movingList.Clear();
        // templist is cleared right after movingList. Both clears run even when no cell in the
        // block passed its guard.
        fm.templist.Clear();
    }
}
