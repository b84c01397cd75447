/*
 * Runs a timed rescue balloon and builds the row of goal icons at the top of the screen. Each call
 * to updateSaveBalloon advances saveBalloonCount, spawns a balloon and starts the PumpSaveBalloon
 * coroutine when the count reaches 50 and goals remain, and turns the balloon's scale into
 * saveBalloonPer. The coroutine grows the balloon each tick and reads that percentage to decide
 * when it bursts; both methods share saveBallonTemp and the saveBalloonCoroutine handle, and
 * either can stop the coroutine. shake jiggles the eight grid neighbours of a cell. CollectOrder
 * calls layout helpers that create goal icons, record their positions in collectPosList and parent
 * them under the TargetBallons object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public partial class Play : MonoBehaviour
{
    /// <summary>
    /// Runs every myTime seconds until it stops itself, and it does nothing while the game is
    /// paused. Each tick pumps the rescue balloon; once saveBalloonPer, set in updateSaveBalloon,
    /// reaches 100 the balloon bursts.
    /// </summary>
    IEnumerator PumpSaveBalloon(float myTime)
    {
        // The loop has no exit condition; it ends only when StopCoroutine is called on
        // saveBalloonCoroutine, either here after a burst or in updateSaveBalloon when the balloon
        // reaches y 6.
        while (true)
        {
            // The wait comes before the first pump, so the balloon first grows myTime seconds
            // after the coroutine starts. WaitForSeconds follows scaled time.
            yield return new WaitForSeconds(myTime);
            // A paused tick still waits out its interval but skips both growth and the burst
            // check, so pausing freezes the balloon without stopping the coroutine.
            if (paused_ButtonClick.ispaused == false)
            {
                if (isBalloonBlast)
                {
                    // Mode 2, and mode 3 past level 50, pump at 0.002 scale per tick, four times
                    // the 0.0005 of the other cases. With the 0.1 s interval that
                    // updateSaveBalloon uses, the 0.205 range fills in about 10 s here and about
                    // 41 s otherwise.
                    if (ModeScreen.Mode == 2 || (ModeScreen.Mode == 3 && LoadLevel.currentLevel > 50))
                    {
                        // Each fast tick also lifts the balloon 0.003 on y, so it drifts upward
                        // while it swells.
                        saveBallonTemp.transform.localScale = new Vector3(saveBallonTemp.transform.localScale.x + 0.002f, saveBallonTemp.transform.localScale.y + 0.002f, saveBallonTemp.transform.localScale.z + 0.002f);
                        saveBallonTemp.transform.position = new Vector3(saveBallonTemp.transform.position.x, saveBallonTemp.transform.position.y + 0.003f, saveBallonTemp.transform.position.z);
                    }
                    else
                    {
                        // The slow case lifts the balloon 0.0008 per tick, about a quarter of the
                        // fast rise, matching the smaller scale step.
                        saveBallonTemp.transform.localScale = new Vector3(saveBallonTemp.transform.localScale.x + 0.0005f, saveBallonTemp.transform.localScale.y + 0.0005f, saveBallonTemp.transform.localScale.z + 0.0005f);
                        saveBallonTemp.transform.position = new Vector3(saveBallonTemp.transform.position.x, saveBallonTemp.transform.position.y + 0.0008f, saveBallonTemp.transform.position.z);
                    }
                }
                // saveBalloonPer is refreshed only by updateSaveBalloon, so the burst can come up
                // to one of its calls after the scale actually crosses the limit.
                if (saveBalloonPer >= 100)
                {
                    // The penalty depends on isBalloonBlast. updateSaveBalloon sets it true when
                    // it spawns the balloon.
                    if (isBalloonBlast)
                    {
                        // In mode 2 a burst costs one life, plays the "Miss" animation and the
                        // sound on child 7 of mysoundObject. The level goes on until life hits
                        // exactly zero.
                        if (ModeScreen.Mode == 2)
                        {
                            life--;
                            anim.Play("Miss");
                            mysoundObject.transform.GetChild(7).GetComponent<AudioSource>().Play();
                            // Only the exact step from 1 to 0 enters this block, which switches to
                            // the "Breathing" animation, raises isContinue, clears the percent
                            // label and plays clip 15.
                            if (life == 0)
                            {
                                anim.Play("Breathing");
                                isContinue = true;
                                percentLabel.text = string.Empty;
                                mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[15];
                                mysoundObject.GetComponent<AudioSource>().Play();
                            }
                        }
                        else if (ModeScreen.Mode == 1 || ModeScreen.Mode == 3)
                        {
                            anim.Play("Breathing");
                            isLevelFailed = true;
                            percentLabel.text = string.Empty;
                            mysoundObject.GetComponent<AudioSource>().clip = mysoundManager.myclip[15];
                            mysoundObject.GetComponent<AudioSource>().Play();
                        }
                    }
                    // This runs whether or not a penalty was applied, so the burst effect, the
                    // destroy and the reset happen the same way in every mode.
                    isBalloonBlast = true;
                    // The particle is spawned before the Destroy so it appears at the balloon's
                    // last position.
                    Instantiate(blastParticle, saveBallonTemp.transform.position, Quaternion.identity);
                    Destroy(saveBallonTemp);
                    // Resetting the counter makes updateSaveBalloon count up to 50 again before
                    // the next rescue balloon can appear.
                    saveBalloonCount = 0;
                    // Stops this coroutine through its stored handle. The loop is not resumed
                    // after its next yield, so no further growth or burst checks happen for the
                    // destroyed balloon.
                    StopCoroutine(saveBalloonCoroutine);
                }
            }

        }
    }

    /// <summary>
    /// Spawns a rescue balloon on an exact count and refreshes the percentage that PumpSaveBalloon
    /// reads. After the counter is reset to 0, calls see 0, 1, ..., 50, so the balloon appears on
    /// the 51st call. The test is an exact equality, so the counter runs past 50 while a balloon is
    /// alive. Once past 50 it spawns nothing more until a burst or the y 6 check sets it back to 0.
    /// </summary>
    void updateSaveBalloon()
    {
        if (saveBalloonCount == 50 && isLevelComplete == false)
        {
            // A balloon spawns only while at least one of the four save-balloon goal entries is
            // still positive. If all four are zero at the moment the counter equals 50, none
            // appears.
            if (totalNoOfSaveBalloonToBeCollected[0] > 0 || totalNoOfSaveBalloonToBeCollected[1] > 0 || totalNoOfSaveBalloonToBeCollected[2] > 0 || totalNoOfSaveBalloonToBeCollected[3] > 0)
            {
                // The prefab is picked through balloonIndex[currentSaveBalloon]. The start scale
                // of 0.075 is the baseline that the percentage formula below subtracts, so the two
                // must change together.
                saveBallonTemp = (GameObject)Instantiate(saveBalloon[balloonIndex[currentSaveBalloon]], new Vector3(-0.05f, -2.7f, 0), Quaternion.identity);
                saveBallonTemp.transform.localScale = new Vector3(0.075f, 0.075f, 0.075f);
                anim.Play("Airpumping");
                isBalloonBlast = true;
                // The handle is kept so that both the burst path in PumpSaveBalloon and the y 6
                // check below can stop this coroutine.
                saveBalloonCoroutine = StartCoroutine(PumpSaveBalloon(0.1f));
            }
        }
        saveBalloonCount++;


        if (saveBallonTemp != null)
        {
            // Only y can differ, because x and z are copied from the balloon itself, so this
            // matches only when y is exactly 6. The balloon is then removed without a burst
            // effect, a penalty or a percent update, and the counter restarts.
            if (saveBallonTemp.transform.position == new Vector3(saveBallonTemp.transform.position.x, 6, saveBallonTemp.transform.position.z))
            {
                saveBalloonCount = 0;
                Destroy(saveBallonTemp);
                StopCoroutine(saveBalloonCoroutine);
            }
        }

        // Object.Destroy takes effect at the end of the frame, so after the removal above this
        // null check still passes and the percentage is computed once more from the doomed object.
        if (saveBallonTemp != null)
        {
            // Maps scale 0.075 to 0 and 0.28 to 100, with the result truncated to an int. For
            // example, 50 fast ticks give scale 0.175, and (0.1 * 100) / 0.205 = 48.78, stored as
            // 48.
            saveBalloonPer = (int)(((saveBallonTemp.transform.localScale.x - 0.075f) * 100) / 0.205f);
            // The growth steps do not land exactly on 0.28, so the value can overshoot. The clamp
            // keeps the label at or below 100 %, and PumpSaveBalloon's >= 100 test still fires.
            if (saveBalloonPer > 100)
            {
                saveBalloonPer = 100;
            }
            if (isBalloonBlast == false)
            {
                percentLabel.text = string.Empty;
            }
            else if (isBalloonBlast && saveBalloonPer > 0 && life > 0)
            {
                percentLabel.text = saveBalloonPer + " %";
            }
        }
    }

    /// <summary>
    /// Shakes the up to eight cells around (r, c), but not the cell itself. Edge neighbours shake
    /// by 0.2 and diagonal ones by the larger 0.3. Each bounds test against Play.row and Play.col
    /// runs before the array access, and cells holding null are skipped, so corner and border cells
    /// touch only the neighbours that exist.
    /// </summary>
    void shake(int r, int c)
    {
        if (c + 1 < Play.col && Play.gameObjectMatrix[r, c + 1] != null)
        {
            iTween.ShakeScale(Play.gameObjectMatrix[r, c + 1], iTween.Hash("amount", new Vector3(0.2f, 0.2f, 0.2f), "Time", 0.2f, "delay", 0.0f));
        }
        if (c - 1 >= 0 && Play.gameObjectMatrix[r, c - 1] != null)
        {
            iTween.ShakeScale(Play.gameObjectMatrix[r, c - 1], iTween.Hash("amount", new Vector3(0.2f, 0.2f, 0.2f), "Time", 0.2f, "delay", 0.0f));
        }
        if (r + 1 < Play.row && Play.gameObjectMatrix[r + 1, c] != null)
        {
            iTween.ShakeScale(Play.gameObjectMatrix[r + 1, c], iTween.Hash("amount", new Vector3(0.2f, 0.2f, 0.2f), "Time", 0.2f, "delay", 0.0f));
        }
        if (r - 1 >= 0 && Play.gameObjectMatrix[r - 1, c] != null)
        {
            iTween.ShakeScale(Play.gameObjectMatrix[r - 1, c], iTween.Hash("amount", new Vector3(0.2f, 0.2f, 0.2f), "Time", 0.2f, "delay", 0.0f));
        }
        if (r + 1 < Play.row && c + 1 < Play.col && Play.gameObjectMatrix[r + 1, c + 1] != null)
        {
            iTween.ShakeScale(Play.gameObjectMatrix[r + 1, c + 1], iTween.Hash("amount", new Vector3(0.3f, 0.3f, 0.3f), "Time", 0.2f, "delay", 0.0f));
        }
        if (r - 1 >= 0 && c + 1 < Play.col && Play.gameObjectMatrix[r - 1, c + 1] != null)
        {
            iTween.ShakeScale(Play.gameObjectMatrix[r - 1, c + 1], iTween.Hash("amount", new Vector3(0.3f, 0.3f, 0.3f), "Time", 0.2f, "delay", 0.0f));
        }
        if (r + 1 < Play.row && c - 1 >= 0 && Play.gameObjectMatrix[r + 1, c - 1] != null)
        {
            iTween.ShakeScale(Play.gameObjectMatrix[r + 1, c - 1], iTween.Hash("amount", new Vector3(0.3f, 0.3f, 0.3f), "Time", 0.2f, "delay", 0.0f));
        }
        if (r - 1 >= 0 && c - 1 >= 0 && Play.gameObjectMatrix[r - 1, c - 1] != null)
        {
            iTween.ShakeScale(Play.gameObjectMatrix[r - 1, c - 1], iTween.Hash("amount", new Vector3(0.3f, 0.3f, 0.3f), "Time", 0.2f, "delay", 0.0f));
        }
    }

    /// <summary>
    /// The calls run in a fixed order, so collectPosList gets its entries in this order: ordinary
    /// balloons first, then characters, flying birds, the single-goal icons, bears, big bosses,
    /// coins, save balloons, tap and fruit goals. Each single-goal block below writes
    /// collectObject[0] and circleUp[0] again, so those slots hold only the last icon written,
    /// while collectPosList gains one entry per block.
    /// </summary>
    void CollectOrder()
    {
        BalloonCollection();
        CharacterCollection();
        BirdFlyCollection();
        if (totalNoOfBirdToBeCollected > 0)
        {
            // Single-goal icons sit at the centre slot at y 3.9, scaled to 0.8, with a circle
            // marker below and to the right. The recorded position is 0.01 lower than the spawn y,
            // the same offset every layout here uses.
            collectObject[0] = (GameObject)Instantiate(balloon[55], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            collectObject[0].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(0.2f, 3.45f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        if (totalNoOfFishToBeCollected > 0)
        {
            collectObject[0] = (GameObject)Instantiate(balloon[56], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            collectObject[0].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(0.2f, 3.45f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        if (totalNoOfPearlToBeCollected > 0)
        {
            collectObject[0] = (GameObject)Instantiate(balloon[58], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            collectObject[0].transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(0.2f, 3.45f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        if (isBoss)
        {
            // The boss icon uses the boss prefab array picked by balloonIndex[0] and is scaled to
            // 0.3. Unlike the other single-goal icons it gets no circle marker.
            collectObject[0] = (GameObject)Instantiate(boss[balloonIndex[0]], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            collectObject[0].transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        if (isBear)
        {
            BearCollection();
        }
        if (isBigBoss)
        {
            BigBossCollection();
        }

        if (totalNoOfCoinToBeCollected > 0)
        {
            // The coin icon uses the same slot and marker as the other single-goal icons but a
            // much smaller 0.2 scale.
            collectObject[0] = (GameObject)Instantiate(balloon[80], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            collectObject[0].transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(0.2f, 3.45f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        if (isSaveBalloon)
        {
            // Save-balloon goal icons are built only in modes 1 and 3. In mode 2 a burst costs a
            // life instead of failing the level.
            if (ModeScreen.Mode == 1 || ModeScreen.Mode == 3)
            {
                saveBalloonCollection();
            }
        }

        if (isTap)
        {
            TapBalloonCollection();
        }
        if (isFruitNinja)
        {
            FruitNinjaCollection();
        }
        // The loop bound is the child count of TargetBallons, so collectObject must have at least
        // that many filled slots. Turning off the 2D colliders keeps the goal icons out of
        // collisions and raycast hits.
        for (int i = 0; i < GameObject.Find("TargetBallons").transform.childCount; i++)
        {
            if (collectObject[i].gameObject != null && collectObject[i].GetComponent<BoxCollider2D>() != null)
            {
                collectObject[i].GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Lays out one to four goal balloons from collectOrder, using balloonIndex to pick each
    /// prefab. One sits at x 0, two at x ±0.6, and three at x -1, 0 and 1, each at y 3.9 with a
    /// circle marker offset by +0.15 on x at y 3.2. Any other count creates nothing.
    /// </summary>
    void BalloonCollection()
    {
        if (noOfBalloons == 1)
        {
            collectObject[0] = (GameObject)Instantiate(collectOrder[balloonIndex[0]], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(0.15f, 3.2f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        else if (noOfBalloons == 2)
        {
            collectObject[0] = (GameObject)Instantiate(collectOrder[balloonIndex[0]], new Vector3(-0.6f, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(-0.6f, 3.89f, 0));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(-0.45f, 3.2f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
            collectObject[1] = (GameObject)Instantiate(collectOrder[balloonIndex[1]], new Vector3(0.6f, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0.6f, 3.89f, 0));
            circleUp[1] = (GameObject)Instantiate(circle, new Vector3(0.75f, 3.2f, 0), Quaternion.identity);
            collectObject[1].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        else if (noOfBalloons == 3)
        {
            collectObject[0] = (GameObject)Instantiate(collectOrder[balloonIndex[0]], new Vector3(-1, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(-1, 3.89f, 0));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(-0.85f, 3.2f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
            collectObject[1] = (GameObject)Instantiate(collectOrder[balloonIndex[1]], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            circleUp[1] = (GameObject)Instantiate(circle, new Vector3(0.15f, 3.2f, 0), Quaternion.identity);
            collectObject[1].transform.parent = GameObject.Find("TargetBallons").transform;
            collectObject[2] = (GameObject)Instantiate(collectOrder[balloonIndex[2]], new Vector3(1, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(1, 3.89f, 0));
            circleUp[2] = (GameObject)Instantiate(circle, new Vector3(1.15f, 3.2f, 0), Quaternion.identity);
            collectObject[2].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        else if (noOfBalloons == 4)
        {
            // Four icons go into a higher, tighter row at y 4.5 with x = -0.88 + 0.6i, that is
            // -0.88, -0.28, 0.32 and 0.92. They shrink to 0.35 to fit and get no circle markers.
            for (int i = 0; i < 4; i++)
            {
                collectObject[i] = (GameObject)Instantiate(collectOrder[balloonIndex[i]], new Vector3(-0.88f + (i * 0.6f), 4.5f, 0), Quaternion.identity);
                collectPosList.Add(new Vector3(-0.88f + (i * 0.6f), 4.49f, 0));
                collectObject[i].transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
                collectObject[i].transform.parent = GameObject.Find("TargetBallons").transform;
            }
        }
    }

    /// <summary>
    /// Uses the same one-to-four layout as BalloonCollection, but each prefab comes from balloon at
    /// 69 plus the balloonIndex entry, so balloonIndex must stay in a range that keeps that sum
    /// inside the array.
    /// </summary>
    void BearCollection()
    {
        if (noOfBears == 1)
        {
            collectObject[0] = (GameObject)Instantiate(balloon[69 + balloonIndex[0]], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(0.15f, 3.2f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        else if (noOfBears == 2)
        {
            collectObject[0] = (GameObject)Instantiate(balloon[69 + balloonIndex[0]], new Vector3(-0.6f, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(-0.6f, 3.89f, 0));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(-0.45f, 3.2f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
            collectObject[1] = (GameObject)Instantiate(balloon[69 + balloonIndex[1]], new Vector3(0.6f, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0.6f, 3.89f, 0));
            circleUp[1] = (GameObject)Instantiate(circle, new Vector3(0.75f, 3.2f, 0), Quaternion.identity);
            collectObject[1].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        else if (noOfBears == 3)
        {
            collectObject[0] = (GameObject)Instantiate(balloon[69 + balloonIndex[0]], new Vector3(-1, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(-1, 3.89f, 0));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(-0.85f, 3.2f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
            collectObject[1] = (GameObject)Instantiate(balloon[69 + balloonIndex[1]], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            circleUp[1] = (GameObject)Instantiate(circle, new Vector3(0.15f, 3.2f, 0), Quaternion.identity);
            collectObject[1].transform.parent = GameObject.Find("TargetBallons").transform;
            collectObject[2] = (GameObject)Instantiate(balloon[69 + balloonIndex[2]], new Vector3(1, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(1, 3.89f, 0));
            circleUp[2] = (GameObject)Instantiate(circle, new Vector3(1.15f, 3.2f, 0), Quaternion.identity);
            collectObject[2].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        else if (noOfBears == 4)
        {
            // Unlike the four-balloon row, bears in the four-item row keep their prefab scale.
            for (int i = 0; i < 4; i++)
            {
                collectObject[i] = (GameObject)Instantiate(balloon[69 + balloonIndex[i]], new Vector3(-0.88f + (i * 0.6f), 4.5f, 0), Quaternion.identity);
                collectPosList.Add(new Vector3(-0.88f + (i * 0.6f), 4.49f, 0));
                collectObject[i].transform.parent = GameObject.Find("TargetBallons").transform;
            }
        }
    }

    /// <summary>
    /// Builds big-boss goals with the same collectOrder prefabs and the same positions as
    /// BalloonCollection. The only difference is that the four-item row is not scaled down.
    /// </summary>
    void BigBossCollection()
    {
        if (noOfBigBoss == 1)
        {
            collectObject[0] = (GameObject)Instantiate(collectOrder[balloonIndex[0]], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(0.15f, 3.2f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        else if (noOfBigBoss == 2)
        {
            collectObject[0] = (GameObject)Instantiate(collectOrder[balloonIndex[0]], new Vector3(-0.6f, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(-0.6f, 3.89f, 0));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(-0.45f, 3.2f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
            collectObject[1] = (GameObject)Instantiate(collectOrder[balloonIndex[1]], new Vector3(0.6f, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0.6f, 3.89f, 0));
            circleUp[1] = (GameObject)Instantiate(circle, new Vector3(0.75f, 3.2f, 0), Quaternion.identity);
            collectObject[1].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        else if (noOfBigBoss == 3)
        {
            collectObject[0] = (GameObject)Instantiate(collectOrder[balloonIndex[0]], new Vector3(-1, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(-1, 3.89f, 0));
            circleUp[0] = (GameObject)Instantiate(circle, new Vector3(-0.85f, 3.2f, 0), Quaternion.identity);
            collectObject[0].transform.parent = GameObject.Find("TargetBallons").transform;
            collectObject[1] = (GameObject)Instantiate(collectOrder[balloonIndex[1]], new Vector3(0, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(0, 3.89f, 0));
            circleUp[1] = (GameObject)Instantiate(circle, new Vector3(0.15f, 3.2f, 0), Quaternion.identity);
            collectObject[1].transform.parent = GameObject.Find("TargetBallons").transform;
            collectObject[2] = (GameObject)Instantiate(collectOrder[balloonIndex[2]], new Vector3(1, 3.9f, 0), Quaternion.identity);
            collectPosList.Add(new Vector3(1, 3.89f, 0));
            circleUp[2] = (GameObject)Instantiate(circle, new Vector3(1.15f, 3.2f, 0), Quaternion.identity);
            collectObject[2].transform.parent = GameObject.Find("TargetBallons").transform;
        }
        else if (noOfBigBoss == 4)
        {
            for (int i = 0; i < 4; i++)
            {
                collectObject[i] = (GameObject)Instantiate(collectOrder[balloonIndex[i]], new Vector3(-0.88f + (i * 0.6f), 4.5f, 0), Quaternion.identity);
                collectPosList.Add(new Vector3(-0.88f + (i * 0.6f), 4.49f, 0));
                collectObject[i].transform.parent = GameObject.Find("TargetBallons").transform;
            }
        }
    }
}
