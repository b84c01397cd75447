using System.Collections;
using UnityEngine;

public class CheckMatch : MonoBehaviour
{
    private void Awake()
    {

    }

    /// <summary>
    /// Binds sibling components and the Animators by scene object name. GameObject.Find returns
    /// null when no object has that name, and GetComponent on null throws, so the scene must
    /// contain AnimationPump or Character5 to suit the mode, plus HomeCentre. Mode 2, or any mode
    /// with isSaveBalloon, isTap or isFruitNinja set, uses AnimationPump; every other case uses
    /// Character5 and starts its Breathing state at once.
    /// </summary>
    private void Start()
    {
        // Play and FillMatrix must sit on the same GameObject as this component; the match methods
        // read and write through both references without null checks.
        this.play = base.GetComponent<Play>();
        this.fm = base.GetComponent<FillMatrix>();
        if (ModeScreen.Mode == 2)
        {
            this.anim = GameObject.Find("AnimationPump").GetComponent<Animator>();
        }
        else if (Play.isSaveBalloon || Play.isTap || Play.isFruitNinja)
        {
            print("In CheckMatch");
            this.anim = GameObject.Find("AnimationPump").GetComponent<Animator>();
        }
        else
        {
            this.anim = GameObject.Find("Character5").GetComponent<Animator>();
            // Starting Breathing here lets Update's blink scheduling begin on the first frame,
            // because Update only schedules a blink while Breathing is the current state.
            this.anim.Play("Breathing");
        }
        // Looked up in every mode, but only the mode-1 branch of Update ever plays anything on it.
        this.homeanim = GameObject.Find("HomeCentre").GetComponent<Animator>();
        // isDifferentBalloon only carries meaning after updateBalloonCollection has set it for a
        // particular cell.
        this.isDifferentBalloon = false;
    }

    /// <summary>
    /// Drives the idle and reaction animations of the character that Start bound for the mode-1
    /// setup: it schedules blinks during Breathing, mirrors the pump state onto the HomeCentre
    /// Animator, and requests the fail state while the level is failed.
    /// </summary>
    private void Update()
    {
        // Mode 1 with none of the three flags set is exactly the case in which Start bound anim to
        // Character5, so the state names checked below belong to that Animator.
        if (ModeScreen.Mode == 1 && !Play.isSaveBalloon && !Play.isTap && !Play.isFruitNinja)
        {
            // blinkPending latches so the blink coroutine is started once per breathing phase rather than
            // on every frame; waitAndBlink clears it once the blink has played.
            if (this.anim.GetCurrentAnimatorStateInfo(0).IsName("Breathing") && !this.blinkPending)
            {
                // The latch is raised before the coroutine starts, so the next frames, still in
                // Breathing, find it set and do not queue another blink.
                this.blinkPending = true;
                base.StartCoroutine(this.waitAndBlink(2f));
            }
            // updateBalloonCollection plays Airpumping on every cleared cell; while that state is
            // current, HomeAnim is requested on homeanim each frame.
            if (this.anim.GetCurrentAnimatorStateInfo(0).IsName("Airpumping"))
            {
                this.homeanim.Play("HomeAnim");
            }
            // Requested on every frame while Play.isLevelFailed stays set; nothing in this class
            // clears that flag.
            if (Play.isLevelFailed)
            {
                this.anim.Play("LevelFail");
            }
        }
    }

    /// <summary>
    /// Waits the given number of seconds, then plays the blink and clears blinkPending.
    /// </summary>
    private IEnumerator waitAndBlink(float delay)
    {
        yield return new WaitForSeconds(delay);
        // anim is whichever Animator Start found, but Update only starts this coroutine in the
        // Character5 setup, so EyeBlinkGameplay has to exist on that Animator.
        this.anim.Play("EyeBlinkGameplay");
        // Clearing the latch after the blink rather than before keeps Update from queueing a
        // second coroutine during the wait. Example: with delay 2, entering Breathing at t = 0
        // starts one coroutine, frames up to t = 2 see the latch set and do nothing, and a new
        // blink can be scheduled only once the blink has played and Breathing is current again.
        this.blinkPending = false;
        yield break;
    }

    /// <summary>
    /// Waits the given number of seconds, then clears blinkPending so the blink can be scheduled again.
    /// </summary>
    private IEnumerator waitAndAllowBlink(float delay)
    {
        yield return new WaitForSeconds(delay);
        // Unlike waitAndBlink, this clears the latch without playing anything, so Update may
        // schedule a fresh blink as soon as Breathing is current.
        this.blinkPending = false;
        yield break;
    }

    /// <summary>
    /// Resets both marker matrices to -1 across the Play.row by Play.col area and sets both run
    /// counts to 1, because the origin cell always counts toward its own runs. It also lowers
    /// isCheckWater, so each markRuns call starts the water test afresh; checkSquareMatch never
    /// calls this, so it inherits whatever flag value the previous markRuns left.
    /// </summary>
    private void initCheckSameMatrix()
    {
        for (int i = 0; i < Play.row; i++)
        {
            for (int j = 0; j < Play.col; j++)
            {
                this.checkSameRowMatrix[i, j] = -1;
                this.checkSameColMatrix[i, j] = -1;
            }
        }
        this.rowCount = 1;
        this.colCount = 1;
        this.isCheckWater = false;
    }

    /// <summary>
    /// Records the straight runs through the origin that share its colour. A neighbour counts when
    /// its value equals gemsValue or gemsValue plus 10, 20, 30 or 40, so upgraded pieces join runs
    /// of their base value. Each of the four scans walks away from the origin and stops at the
    /// first non-matching cell. Example: gemsValue 3 at (2,2) with row 2 holding 7, 3, 3, 13, 3, 5
    /// in columns 0 to 5 adds 1 on the left (column 1) and 2 on the right (columns 3 and 4), so
    /// rowCount becomes 4.
    /// </summary>
    private void markRuns(int gemsValue, int tempRow, int tempCol)
    {
        this.initCheckSameMatrix();
        // The origin is marked in both matrices, so readers of either marker, or of their union,
        // always include it.
        this.checkSameRowMatrix[tempRow, tempCol] = 1;
        this.checkSameColMatrix[tempRow, tempCol] = 1;
        // For the listed values no scan runs at all: both counts stay at 1 and only the origin is
        // marked, so every run test that needs 3 or more fails for them. Values outside the list,
        // including 57 and 58, are scanned normally.
        if (gemsValue != -1 && gemsValue != 99 && gemsValue != 55 && gemsValue != 56 && gemsValue != 59 && gemsValue != 60 && gemsValue != 51 && gemsValue != 52 && gemsValue != 53 && gemsValue != 54)
        {
            // Downward scan toward higher row indices; it fills checkSameColMatrix and colCount
            // and never reads past row Play.row - 1.
            for (int i = tempRow; i < Play.row - 1; i++)
            {
                // Only offsets above gemsValue are tried, so an upgraded origin such as 13 matches
                // 13, 23, 33, 43 or 53 but not the base value 3.
                if (Play.stone[i + 1, tempCol] == gemsValue || Play.stone[i + 1, tempCol] == gemsValue + 10 || Play.stone[i + 1, tempCol] == gemsValue + 20 || Play.stone[i + 1, tempCol] == gemsValue + 30 || Play.stone[i + 1, tempCol] == gemsValue + 40)
                {
                    this.colCount++;
                    this.checkSameColMatrix[i + 1, tempCol] = 1;
                }
                else
                {
                    // Moving i to the last index ends the loop after its increment, acting as a
                    // break at the first gap so a run never jumps over a mismatched cell.
                    i = Play.row - 1;
                }
            }
            // Upward scan toward row 0, adding to the same vertical run and count.
            for (int j = tempRow; j > 0; j--)
            {
                if (Play.stone[j - 1, tempCol] == gemsValue || Play.stone[j - 1, tempCol] == gemsValue + 10 || Play.stone[j - 1, tempCol] == gemsValue + 20 || Play.stone[j - 1, tempCol] == gemsValue + 30 || Play.stone[j - 1, tempCol] == gemsValue + 40)
                {
                    this.colCount++;
                    this.checkSameColMatrix[j - 1, tempCol] = 1;
                }
                else
                {
                    j = 0;
                }
            }
            // Rightward scan; it fills checkSameRowMatrix and rowCount and stops before column
            // Play.col.
            for (int k = tempCol; k < Play.col - 1; k++)
            {
                if (Play.stone[tempRow, k + 1] == gemsValue || Play.stone[tempRow, k + 1] == gemsValue + 10 || Play.stone[tempRow, k + 1] == gemsValue + 20 || Play.stone[tempRow, k + 1] == gemsValue + 30 || Play.stone[tempRow, k + 1] == gemsValue + 40)
                {
                    this.rowCount++;
                    this.checkSameRowMatrix[tempRow, k + 1] = 1;
                }
                else
                {
                    k = Play.col - 1;
                }
            }
            // Leftward scan toward column 0, completing the horizontal run.
            for (int l = tempCol; l > 0; l--)
            {
                if (Play.stone[tempRow, l - 1] == gemsValue || Play.stone[tempRow, l - 1] == gemsValue + 10 || Play.stone[tempRow, l - 1] == gemsValue + 20 || Play.stone[tempRow, l - 1] == gemsValue + 30 || Play.stone[tempRow, l - 1] == gemsValue + 40)
                {
                    this.rowCount++;
                    this.checkSameRowMatrix[tempRow, l - 1] = 1;
                }
                else
                {
                    l = 0;
                }
            }
        }
    }

    /// <summary>
    /// Decides the fate of one cleared cell's object and reports it through isDifferentBalloon:
    /// true means no collection goal took the piece and the caller should destroy it with a
    /// particle, false means the piece is flying to a collection slot and must be left alive.
    /// Airpumping is played on anim for every call. Outside mode 1 no goal is checked, so the flag
    /// always stays true.
    /// </summary>
    private void updateBalloonCollection(int i, int j)
    {
        this.anim.Play("Airpumping");
        this.isDifferentBalloon = true;
        if (ModeScreen.Mode == 1)
        {
            // Goals are matched by GameObject name against play.collectObject. The loop does not
            // stop at the first hit, so every goal entry whose name matches and whose count is
            // above 0 is decremented for the same piece.
            for (int k = 0; k < this.play.noOfBalloons; k++)
            {
                // A goal whose remaining count has reached 0 is skipped, so the piece may still be
                // claimed by a later goal entry or end up destroyed by the caller.
                if (this.play.collectObject[k].name == Play.gameObjectMatrix[i, j].name && this.play.totalNoOfBalloonToBeCollected[k] > 0)
                {
                    this.play.totalNoOfBalloonToBeCollected[k]--;
                    // myclip[4] is assigned as the main audio source's clip before playing; the
                    // powerBlast branches of checkSquareMatch assign the same clip.
                    this.play.mysoundObject.GetComponent<AudioSource>().clip = this.play.mysoundManager.myclip[4];
                    this.play.mysoundObject.GetComponent<AudioSource>().Play();
                    // The burst spawns where the piece sits now, before Move carries it toward
                    // collectPosList[k]; collectPosList needs an entry for every goal index used
                    // here.
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[i, j].transform.position, Quaternion.identity);
                    Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition = Play.collectPosList[k];
                    print(" balloon " + this.play.totalNoOfBalloonToBeCollected[k]);
                    print(" balloon  name" + Play.gameObjectMatrix[i, j]);
                    // Raising sortingOrder by one draws the flying piece above its neighbours, and
                    // disabling TweenScale stops that component from updating during the flight.
                    Play.gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder = Play.gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder + 1;
                    Play.gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.4f;
                    Play.gameObjectMatrix[i, j].GetComponent<TweenScale>().enabled = false;
                    this.isDifferentBalloon = false;
                }
            }
            // Boss goals reuse collectObject and collectPosList with their own index, so boss goal
            // l is compared against collectObject[l] and flies to collectPosList[l].
            for (int l = 0; l < this.play.noOfBigBoss; l++)
            {
                if (this.play.collectObject[l].name == Play.gameObjectMatrix[i, j].name && this.play.totalNoOfBigBossToBeCollected[l] > 0)
                {
                    this.play.totalNoOfBigBossToBeCollected[l]--;
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[i, j].transform.position, Quaternion.identity);
                    Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition = Play.collectPosList[l];
                    Play.gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder = Play.gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder + 1;
                    Play.gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.4f;
                    Play.gameObjectMatrix[i, j].GetComponent<TweenScale>().enabled = false;
                    this.isDifferentBalloon = false;
                }
            }
            // The pearl goal tests the cell value instead of the name: on a pearl level a cell
            // holding 58 is sent to collectPosList[0] while play.totalNoOfPearlToBeCollected is
            // above 0. In this class cells become 58 through the 57 conversion in the match
            // methods.
            if (Play.isPearl && Play.stone[i, j] == 58 && this.play.totalNoOfPearlToBeCollected > 0)
            {
                this.play.totalNoOfPearlToBeCollected--;
                Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition = Play.collectPosList[0];
                Play.gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder = Play.gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder + 1;
                Play.gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.4f;
                Play.gameObjectMatrix[i, j].GetComponent<TweenScale>().enabled = false;
                this.isDifferentBalloon = false;
            }
            // The boss branch reads play.bossHealth only to decide whether the piece flies to
            // collectPosList[0]; the health value itself is not changed here.
            if (Play.isBoss && this.play.collectObject[0].name == Play.gameObjectMatrix[i, j].name && this.play.bossHealth > 0)
            {
                UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[i, j].transform.position, Quaternion.identity);
                Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition = Play.collectPosList[0];
                Play.gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder = Play.gameObjectMatrix[i, j].GetComponent<SpriteRenderer>().sortingOrder + 1;
                Play.gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.4f;
                Play.gameObjectMatrix[i, j].GetComponent<TweenScale>().enabled = false;
                this.isDifferentBalloon = false;
            }
        }
    }

    /// <summary>
    /// Rescues the tracked save target when the given object has the same name as
    /// play.saveBallonTemp and the target is still below y 5. A rescue clears play.isBalloonBlast,
    /// removes the test component from the target, plays the first child's sound and
    /// HappyAndClapping, and sends the target straight up to y 6 at speed 0.3. Modes 1 and 3 also
    /// consume one save goal; other modes only perform the rescue.
    /// </summary>
    private void checkSaveBalloon(GameObject balloon)
    {
        if (ModeScreen.Mode == 2)
        {
            // The null test comes first so a missing target means no rescue rather than an
            // exception. Example: a target at y 4.2 qualifies, one at y 5 or above is ignored.
            if (this.play.saveBallonTemp != null && balloon.name == this.play.saveBallonTemp.name && this.play.saveBallonTemp.transform.position.y < 5f)
            {
                this.play.isBalloonBlast = false;
                UnityEngine.Object.Destroy(this.play.saveBallonTemp.GetComponent<test>());
                this.play.mysoundObject.transform.GetChild(0).GetComponent<AudioSource>().Play();
                this.anim.Play("HappyAndClapping");
                // Only y changes: x and z come from the target's current position, so the target
                // rises vertically.
                this.play.saveBallonTemp.GetComponent<Move>().endPosition = new Vector3(this.play.saveBallonTemp.transform.position.x, 6f, this.play.saveBallonTemp.transform.position.z);
                this.play.saveBallonTemp.GetComponent<Move>().speed = 0.3f;
                return;
            }
        }
        else if ((ModeScreen.Mode == 1 && Play.isSaveBalloon) || ModeScreen.Mode == 3)
        {
            // Only the first goal index with a remaining count is consumed; once one is
            // decremented, setting i to noOfSaveBalloons ends the loop.
            for (int i = 0; i < this.play.noOfSaveBalloons; i++)
            {
                if (this.play.saveBallonTemp != null && balloon.name == this.play.saveBallonTemp.name && this.play.saveBallonTemp.transform.position.y < 5f && this.play.totalNoOfSaveBalloonToBeCollected[i] > 0)
                {
                    this.play.totalNoOfSaveBalloonToBeCollected[i]--;
                    this.play.isBalloonBlast = false;
                    UnityEngine.Object.Destroy(this.play.saveBallonTemp.GetComponent<test>());
                    this.play.mysoundObject.transform.GetChild(0).GetComponent<AudioSource>().Play();
                    this.anim.Play("HappyAndClapping");
                    this.play.saveBallonTemp.GetComponent<Move>().endPosition = new Vector3(this.play.saveBallonTemp.transform.position.x, 6f, this.play.saveBallonTemp.transform.position.z);
                    this.play.saveBallonTemp.GetComponent<Move>().speed = 0.3f;
                    // This test reads play.currentSaveBalloon before it advances below, so
                    // circleUp[0] is destroyed when the last goal slot is current and its count
                    // has reached 0. Example: with 3 goals, currentSaveBalloon 2 and its count
                    // dropping from 1 to 0 destroys the marker.
                    if (this.play.currentSaveBalloon == this.play.noOfSaveBalloons - 1 && this.play.totalNoOfSaveBalloonToBeCollected[this.play.currentSaveBalloon] <= 0)
                    {
                        UnityEngine.Object.Destroy(this.play.circleUp[0]);
                    }
                    if (this.play.totalNoOfSaveBalloonToBeCollected[i] <= 0)
                    {
                        // currentSaveBalloon moves on by one each time the consumed goal's count
                        // reaches 0.
                        this.play.currentSaveBalloon++;
                    }
                    i = this.play.noOfSaveBalloons;
                }
            }
        }
    }

    /// <summary>
    /// Resolves a straight run of at least five through the origin, testing the horizontal run
    /// first; when it qualifies the method returns before the vertical run is considered, so a
    /// cross of two five-runs clears only the row. Cleared cells become 99, except for the first 57
    /// met while firstTime is set. The origin becomes 50 when gemsValue is a base value from 0 to
    /// 9, and the match adds 250 score and 5 progress.
    /// </summary>
    public void checkFiveMatch(int gemsValue, int tempRow, int tempCol)
    {
        this.markRuns(gemsValue, tempRow, tempCol);
        if (this.rowCount >= 5)
        {
            // The whole board is visited and the marker matrix written by markRuns picks the
            // cleared cells, which are handled in row-major order.
            for (int i = 0; i < Play.row; i++)
            {
                for (int j = 0; j < Play.col; j++)
                {
                    if (this.checkSameRowMatrix[i, j] == 1)
                    {
                        this.updateBalloonCollection(i, j);
                        // Only pieces that no collection goal claimed are destroyed here; claimed
                        // ones keep flying to their slot.
                        if (this.isDifferentBalloon)
                        {
                            UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[i, j].transform.position, Quaternion.identity);
                            UnityEngine.Object.Destroy(Play.gameObjectMatrix[i, j]);
                        }
                        // firstTime limits the 57 to 58 conversion to one cell; only
                        // checkThreeMatch sets it to true, so this method uses whatever value the
                        // last conversion or checkThreeMatch call left. The new object is placed
                        // with the board formula x = blockX + j * stoneWidth, y = blockY + (row -
                        // 1) * stoneHeight - i * stoneHeight, so row 0 is the top row. Example:
                        // with 8 rows, i 0 gives blockY + 7 * stoneHeight and i 7 gives blockY.
                        if (Play.stone[i, j] == 57 && this.firstTime)
                        {
                            Play.stone[i, j] = 58;
                            Play.gameObjectMatrix[i, j] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + j * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - i * Play.stoneHeight, 0f), Quaternion.identity);
                            this.firstTime = false;
                        }
                        else
                        {
                            // powerBlast on Play receives the value the cell held before it is
                            // overwritten with 99 on the next line.
                            this.play.powerBlast(Play.stone[i, j], i, j);
                            Play.stone[i, j] = 99;
                        }
                        // checkWater can only raise isCheckWater, which markRuns lowered, so one
                        // cleared cell next to water is enough to flood the whole match after the
                        // loop. checkBrick hits the four neighbours, so a brick touching two
                        // cleared cells takes two hits in one match.
                        this.checkWater(i, j);
                        this.checkBrick(i, j);
                        // Lock and ice overlays live in grids separate from stone; clearing a cell
                        // resets its overlay flag to 0 and destroys the overlay object, with a
                        // sound only for ice.
                        if (Play.lockMatrix[i, j] == 1)
                        {
                            Play.lockMatrix[i, j] = 0;
                            UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[i, j]);
                        }
                        if (Play.iceMatrix[i, j] == 1)
                        {
                            Play.iceMatrix[i, j] = 0;
                            UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[i, j]);
                            this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }
            // Flooding waits until every cleared cell has been tested; checkWater() then paints
            // every cell marked in either marker matrix, and updateFish spreads water onto
            // adjacent cells holding 56.
            if (this.isCheckWater)
            {
                this.checkWater();
                this.updateFish();
            }
            // The save check uses the object stored at the origin at this point, before the origin
            // receives its reward piece below.
            this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
            // Only base values 0 to 9 earn a reward; the origin's stone becomes 50 and a new
            // object from that prefab index is placed there with its scale tween off.
            if (gemsValue <= 9)
            {
                Play.stone[tempRow, tempCol] = 50;
                // The prefab index is read back from the stone value just written, so the stone
                // grid and gameObjectMatrix stay in step.
                Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[tempRow, tempCol]], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                Play.gameObjectMatrix[tempRow, tempCol].GetComponent<TweenScale>().enabled = false;
            }
            // At most one coin spawns per match, at the origin, while coin goals remain: the
            // prefab at index 80, scaled to 0.15, drawn on sorting layer 5 and sent to
            // collectPosList[0] at speed 0.4.
            if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
            {
                this.play.totalNoOfCoinToBeCollected--;
                this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                this.play.coin.GetComponent<Move>().speed = 0.4f;
            }
            // A five-run adds 250 score and 5 progress whichever direction it came from.
            this.play.progress += 5f;
            this.play.score += 250;
            // Every successful match path in this class ends by clearing Play.isMatrixBack and
            // emptying FillMatrix's movingList and templist.
            Play.isMatrixBack = false;
            // Child 1 of the sound object plays for five-runs, four-runs and the horizontal and
            // vertical paths alike; child 8 is the sound for ice and brick hits.
            this.play.mysoundObject.transform.GetChild(1).GetComponent<AudioSource>().Play();
            this.fm.movingList.Clear();
            this.fm.templist.Clear();
            return;
        }
        // Reached only when the horizontal run was shorter than five; the vertical run is resolved
        // with the column markers and the same steps.
        if (this.colCount >= 5)
        {
            for (int k = 0; k < Play.row; k++)
            {
                for (int l = 0; l < Play.col; l++)
                {
                    if (this.checkSameColMatrix[k, l] == 1)
                    {
                        this.updateBalloonCollection(k, l);
                        if (this.isDifferentBalloon)
                        {
                            UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[k, l].transform.position, Quaternion.identity);
                            UnityEngine.Object.Destroy(Play.gameObjectMatrix[k, l]);
                        }
                        if (Play.stone[k, l] == 57 && this.firstTime)
                        {
                            Play.stone[k, l] = 58;
                            Play.gameObjectMatrix[k, l] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + l * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - k * Play.stoneHeight, 0f), Quaternion.identity);
                            this.firstTime = false;
                        }
                        else
                        {
                            this.play.powerBlast(Play.stone[k, l], k, l);
                            Play.stone[k, l] = 99;
                        }
                        this.checkWater(k, l);
                        this.checkBrick(k, l);
                        if (Play.lockMatrix[k, l] == 1)
                        {
                            Play.lockMatrix[k, l] = 0;
                            UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[k, l]);
                        }
                        if (Play.iceMatrix[k, l] == 1)
                        {
                            Play.iceMatrix[k, l] = 0;
                            UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[k, l]);
                            this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }
            if (this.isCheckWater)
            {
                this.checkWater();
                this.updateFish();
            }
            this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
            // The vertical five-run earns the same 50 piece as the horizontal one.
            if (gemsValue <= 9)
            {
                Play.stone[tempRow, tempCol] = 50;
                Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[tempRow, tempCol]], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                Play.gameObjectMatrix[tempRow, tempCol].GetComponent<TweenScale>().enabled = false;
            }
            if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
            {
                this.play.totalNoOfCoinToBeCollected--;
                this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                this.play.coin.GetComponent<Move>().speed = 0.4f;
            }
            this.play.progress += 5f;
            this.play.score += 250;
            Play.isMatrixBack = false;
            this.play.mysoundObject.transform.GetChild(1).GetComponent<AudioSource>().Play();
            this.fm.movingList.Clear();
            this.fm.templist.Clear();
        }
    }

    /// <summary>
    /// Resolves an L or T shape: the horizontal and the vertical run through the origin must both
    /// reach three. Cells marked in either matrix are cleared, so the shared origin is handled
    /// once. Example: a row run of 3 and a column run of 4 meeting at the origin clears 3 + 4 - 1 =
    /// 6 cells. The origin's reward is gemsValue + 10, and the shape adds 250 score and 5 progress.
    /// </summary>
    public void checkLMatch(int gemsValue, int tempRow, int tempCol)
    {
        this.markRuns(gemsValue, tempRow, tempCol);
        if (this.rowCount >= 3 && this.colCount >= 3)
        {
            for (int i = 0; i < Play.row; i++)
            {
                for (int j = 0; j < Play.col; j++)
                {
                    // Taking the union of both markers is what makes the origin, marked in both
                    // matrices, come up only once per board pass.
                    if (this.checkSameRowMatrix[i, j] == 1 || this.checkSameColMatrix[i, j] == 1)
                    {
                        this.updateBalloonCollection(i, j);
                        if (this.isDifferentBalloon)
                        {
                            UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[i, j].transform.position, Quaternion.identity);
                            UnityEngine.Object.Destroy(Play.gameObjectMatrix[i, j]);
                        }
                        if (Play.stone[i, j] == 57 && this.firstTime)
                        {
                            Play.stone[i, j] = 58;
                            Play.gameObjectMatrix[i, j] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + j * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - i * Play.stoneHeight, 0f), Quaternion.identity);
                            this.firstTime = false;
                        }
                        else
                        {
                            this.play.powerBlast(Play.stone[i, j], i, j);
                            Play.stone[i, j] = 99;
                        }
                        this.checkWater(i, j);
                        this.checkBrick(i, j);
                        if (Play.lockMatrix[i, j] == 1)
                        {
                            Play.lockMatrix[i, j] = 0;
                            UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[i, j]);
                        }
                        if (Play.iceMatrix[i, j] == 1)
                        {
                            Play.iceMatrix[i, j] = 0;
                            UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[i, j]);
                            this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }
            if (this.isCheckWater)
            {
                this.checkWater();
                this.updateFish();
            }
            this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
            if (gemsValue <= 9)
            {
                // L and T shapes store gemsValue + 10 at the origin. Example: base 4 becomes 14,
                // which markRuns and checkSquareMatch still match against base 4.
                Play.stone[tempRow, tempCol] = gemsValue + 10;
                Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[tempRow, tempCol]], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                Play.gameObjectMatrix[tempRow, tempCol].GetComponent<TweenScale>().enabled = false;
            }
            if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
            {
                this.play.totalNoOfCoinToBeCollected--;
                this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                this.play.coin.GetComponent<Move>().speed = 0.4f;
            }
            // Scoring equals the five-run; this path does not play the child 1 match sound.
            this.play.progress += 5f;
            this.play.score += 250;
            Play.isMatrixBack = false;
            this.fm.movingList.Clear();
            this.fm.templist.Clear();
        }
    }

    /// <summary>
    /// Resolves a straight run of at least four, horizontal first with an early return, with the
    /// same steps as checkFiveMatch. A row run leaves gemsValue + 40 at the origin and a column run
    /// leaves gemsValue + 30, so the reward records the run's direction; both add 200 score and 4
    /// progress. A run of five also passes these tests, so the reward a long run receives depends
    /// on which check method is called first.
    /// </summary>
    public void checkFourMatch(int gemsValue, int tempRow, int tempCol)
    {
        this.markRuns(gemsValue, tempRow, tempCol);
        if (this.rowCount >= 4)
        {
            for (int i = 0; i < Play.row; i++)
            {
                for (int j = 0; j < Play.col; j++)
                {
                    if (this.checkSameRowMatrix[i, j] == 1)
                    {
                        this.updateBalloonCollection(i, j);
                        if (this.isDifferentBalloon)
                        {
                            UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[i, j].transform.position, Quaternion.identity);
                            UnityEngine.Object.Destroy(Play.gameObjectMatrix[i, j]);
                        }
                        if (Play.stone[i, j] == 57 && this.firstTime)
                        {
                            Play.stone[i, j] = 58;
                            Play.gameObjectMatrix[i, j] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + j * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - i * Play.stoneHeight, 0f), Quaternion.identity);
                            this.firstTime = false;
                        }
                        else
                        {
                            this.play.powerBlast(Play.stone[i, j], i, j);
                            Play.stone[i, j] = 99;
                        }
                        this.checkWater(i, j);
                        this.checkBrick(i, j);
                        if (Play.lockMatrix[i, j] == 1)
                        {
                            Play.lockMatrix[i, j] = 0;
                            UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[i, j]);
                        }
                        if (Play.iceMatrix[i, j] == 1)
                        {
                            Play.iceMatrix[i, j] = 0;
                            UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[i, j]);
                            this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }
            if (this.isCheckWater)
            {
                this.checkWater();
                this.updateFish();
            }
            this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
            if (gemsValue <= 9)
            {
                // Example: base 2 in a horizontal four-run becomes 42.
                Play.stone[tempRow, tempCol] = gemsValue + 40;
                Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[tempRow, tempCol]], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                Play.gameObjectMatrix[tempRow, tempCol].GetComponent<TweenScale>().enabled = false;
            }
            if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
            {
                this.play.totalNoOfCoinToBeCollected--;
                this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                this.play.coin.GetComponent<Move>().speed = 0.4f;
            }
            // Four-runs add 200 score and 4 progress, between the three-run and five-run values.
            this.play.progress += 4f;
            this.play.score += 200;
            Play.isMatrixBack = false;
            this.play.mysoundObject.transform.GetChild(1).GetComponent<AudioSource>().Play();
            this.fm.movingList.Clear();
            this.fm.templist.Clear();
            return;
        }
        if (this.colCount >= 4)
        {
            for (int k = 0; k < Play.row; k++)
            {
                for (int l = 0; l < Play.col; l++)
                {
                    if (this.checkSameColMatrix[k, l] == 1)
                    {
                        this.updateBalloonCollection(k, l);
                        if (this.isDifferentBalloon)
                        {
                            UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[k, l].transform.position, Quaternion.identity);
                            UnityEngine.Object.Destroy(Play.gameObjectMatrix[k, l]);
                        }
                        if (Play.stone[k, l] == 57 && this.firstTime)
                        {
                            Play.stone[k, l] = 58;
                            Play.gameObjectMatrix[k, l] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + l * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - k * Play.stoneHeight, 0f), Quaternion.identity);
                            this.firstTime = false;
                        }
                        else
                        {
                            this.play.powerBlast(Play.stone[k, l], k, l);
                            Play.stone[k, l] = 99;
                        }
                        this.checkWater(k, l);
                        this.checkBrick(k, l);
                        if (Play.lockMatrix[k, l] == 1)
                        {
                            Play.lockMatrix[k, l] = 0;
                            UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[k, l]);
                        }
                        if (Play.iceMatrix[k, l] == 1)
                        {
                            Play.iceMatrix[k, l] = 0;
                            UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[k, l]);
                            this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }
            if (this.isCheckWater)
            {
                this.checkWater();
                this.updateFish();
            }
            this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
            if (gemsValue <= 9)
            {
                // Example: base 2 in a vertical four-run becomes 32.
                Play.stone[tempRow, tempCol] = gemsValue + 30;
                Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[tempRow, tempCol]], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                Play.gameObjectMatrix[tempRow, tempCol].GetComponent<TweenScale>().enabled = false;
            }
            if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
            {
                this.play.totalNoOfCoinToBeCollected--;
                this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                this.play.coin.GetComponent<Move>().speed = 0.4f;
            }
            this.play.progress += 4f;
            this.play.score += 200;
            Play.isMatrixBack = false;
            this.play.mysoundObject.transform.GetChild(1).GetComponent<AudioSource>().Play();
            this.fm.movingList.Clear();
            this.fm.templist.Clear();
        }
    }

    /// <summary>
    /// Resolves a plain run of at least three, horizontal first with an early return. It sets
    /// firstTime to true after markRuns, so the first 57 cell this call meets becomes 58; no other
    /// match method resets the flag. No reward piece is placed at the origin, the coin step comes
    /// before the save check, and the match adds 150 score and 3 progress without the child 1
    /// sound.
    /// </summary>
    public void checkThreeMatch(int gemsValue, int tempRow, int tempCol)
    {
        this.markRuns(gemsValue, tempRow, tempCol);
        this.firstTime = true;
        if (this.rowCount >= 3)
        {
            for (int i = 0; i < Play.row; i++)
            {
                for (int j = 0; j < Play.col; j++)
                {
                    if (this.checkSameRowMatrix[i, j] == 1)
                    {
                        this.updateBalloonCollection(i, j);
                        if (this.isDifferentBalloon)
                        {
                            // Unity defers Destroy to the end of the frame, so the particle on the
                            // next line can still read the object's position after this call.
                            UnityEngine.Object.Destroy(Play.gameObjectMatrix[i, j]);
                            UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[i, j].transform.position, Quaternion.identity);
                        }
                        if (Play.stone[i, j] == 57 && this.firstTime)
                        {
                            Play.stone[i, j] = 58;
                            Play.gameObjectMatrix[i, j] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + j * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - i * Play.stoneHeight, 0f), Quaternion.identity);
                            this.firstTime = false;
                        }
                        else
                        {
                            this.play.powerBlast(Play.stone[i, j], i, j);
                            Play.stone[i, j] = 99;
                        }
                        this.checkWater(i, j);
                        this.checkBrick(i, j);
                        if (Play.lockMatrix[i, j] == 1)
                        {
                            Play.lockMatrix[i, j] = 0;
                            UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[i, j]);
                            // In the horizontal path, clearing a lock also spawns a particle at
                            // the cell's piece position.
                            UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[i, j].transform.position, Quaternion.identity);
                        }
                        if (Play.iceMatrix[i, j] == 1)
                        {
                            Play.iceMatrix[i, j] = 0;
                            UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[i, j]);
                            this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }
            if (this.isCheckWater)
            {
                this.checkWater();
                this.updateFish();
            }
            if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
            {
                this.play.totalNoOfCoinToBeCollected--;
                this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                this.play.coin.GetComponent<Move>().speed = 0.4f;
            }
            // Here the save check follows the coin spawn, the reverse order of the other match
            // methods.
            this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
            this.play.progress += 3f;
            this.play.score += 150;
            Play.isMatrixBack = false;
            this.fm.movingList.Clear();
            this.fm.templist.Clear();
            return;
        }
        // Vertical path of a three-run; it does not spawn the extra lock particle that the
        // horizontal path adds.
        if (this.colCount >= 3)
        {
            for (int k = 0; k < Play.row; k++)
            {
                for (int l = 0; l < Play.col; l++)
                {
                    if (this.checkSameColMatrix[k, l] == 1)
                    {
                        this.updateBalloonCollection(k, l);
                        if (this.isDifferentBalloon)
                        {
                            UnityEngine.Object.Destroy(Play.gameObjectMatrix[k, l]);
                            UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[k, l].transform.position, Quaternion.identity);
                        }
                        if (Play.stone[k, l] == 57 && this.firstTime)
                        {
                            Play.stone[k, l] = 58;
                            Play.gameObjectMatrix[k, l] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + l * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - k * Play.stoneHeight, 0f), Quaternion.identity);
                            this.firstTime = false;
                        }
                        else
                        {
                            this.play.powerBlast(Play.stone[k, l], k, l);
                            Play.stone[k, l] = 99;
                        }
                        this.checkWater(k, l);
                        this.checkBrick(k, l);
                        if (Play.lockMatrix[k, l] == 1)
                        {
                            Play.lockMatrix[k, l] = 0;
                            UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[k, l]);
                        }
                        if (Play.iceMatrix[k, l] == 1)
                        {
                            Play.iceMatrix[k, l] = 0;
                            UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[k, l]);
                            this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                        }
                    }
                }
            }
            if (this.isCheckWater)
            {
                this.checkWater();
                this.updateFish();
            }
            if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
            {
                this.play.totalNoOfCoinToBeCollected--;
                this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                this.play.coin.GetComponent<Move>().speed = 0.4f;
            }
            this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
            this.play.progress += 3f;
            this.play.score += 150;
            Play.isMatrixBack = false;
            this.fm.movingList.Clear();
            this.fm.templist.Clear();
        }
    }

    /// <summary>
    /// Resolves a 2x2 block containing the origin, trying four placements in order: origin at
    /// top-left, top-right, bottom-left, then bottom-right, with row 0 at the top. The first
    /// placement whose three other cells match wins and returns. Only base values 0 to 9 are
    /// accepted, and markRuns is not called, so rowCount, colCount and the marker matrices keep the
    /// previous call's values. A block clears four cells, leaves gemsValue + 20 at the origin and
    /// adds 200 score and 4 progress.
    /// </summary>
    public void checkSquareMatch(int gemsValue, int tempRow, int tempCol)
    {
        // -1 and 99 already lie outside 0 to 9; the guard as a whole rejects every upgraded or
        // special value as a square origin, while upgraded neighbours still match.
        if (gemsValue != -1 && gemsValue != 99 && gemsValue >= 0 && gemsValue <= 9)
        {
            // The bounds tests come first so the neighbour reads stay inside the grid: this
            // placement needs a row below and a column to the right of the origin.
            if (tempRow < Play.row - 1 && tempCol < Play.col - 1 && (Play.stone[tempRow, tempCol + 1] == gemsValue || Play.stone[tempRow, tempCol + 1] == gemsValue + 10 || Play.stone[tempRow, tempCol + 1] == gemsValue + 20 || Play.stone[tempRow, tempCol + 1] == gemsValue + 30 || Play.stone[tempRow, tempCol + 1] == gemsValue + 40) && (Play.stone[tempRow + 1, tempCol] == gemsValue || Play.stone[tempRow + 1, tempCol] == gemsValue + 10 || Play.stone[tempRow + 1, tempCol] == gemsValue + 20 || Play.stone[tempRow + 1, tempCol] == gemsValue + 30 || Play.stone[tempRow + 1, tempCol] == gemsValue + 40) && (Play.stone[tempRow + 1, tempCol + 1] == gemsValue || Play.stone[tempRow + 1, tempCol + 1] == gemsValue + 10 || Play.stone[tempRow + 1, tempCol + 1] == gemsValue + 20 || Play.stone[tempRow + 1, tempCol + 1] == gemsValue + 30 || Play.stone[tempRow + 1, tempCol + 1] == gemsValue + 40))
            {
                // Each of the four cells goes through updateBalloonCollection on its own, and
                // isDifferentBalloon is read right after each call because the next call
                // overwrites it.
                this.updateBalloonCollection(tempRow, tempCol);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow, tempCol].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow, tempCol]);
                }
                this.updateBalloonCollection(tempRow, tempCol + 1);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow, tempCol + 1].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow, tempCol + 1]);
                }
                this.updateBalloonCollection(tempRow + 1, tempCol);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow + 1, tempCol].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow + 1, tempCol]);
                }
                this.updateBalloonCollection(tempRow + 1, tempCol + 1);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow + 1, tempCol + 1].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow + 1, tempCol + 1]);
                }
                // When the origin holds 57 it becomes a single 58, the three other cells written
                // here are set to 99 without powerBlast, and firstTime plays no part.
                if (Play.stone[tempRow, tempCol] == 57)
                {
                    Play.stone[tempRow, tempCol] = 58;
                    Play.stone[tempRow, tempCol + 1] = 99;
                    Play.stone[tempRow + 1, tempCol] = 99;
                    Play.stone[tempRow + 1, tempCol + 1] = 99;
                    Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                }
                else
                {
                    // Otherwise each cell's old value goes to powerBlast before all four are
                    // written as 99, and then myclip[4] plays on the main audio source.
                    this.play.powerBlast(Play.stone[tempRow, tempCol], tempRow, tempCol);
                    this.play.powerBlast(Play.stone[tempRow, tempCol + 1], tempRow, tempCol + 1);
                    this.play.powerBlast(Play.stone[tempRow + 1, tempCol], tempRow + 1, tempCol);
                    this.play.powerBlast(Play.stone[tempRow + 1, tempCol + 1], tempRow + 1, tempCol + 1);
                    Play.stone[tempRow, tempCol] = 99;
                    Play.stone[tempRow, tempCol + 1] = 99;
                    Play.stone[tempRow + 1, tempCol] = 99;
                    Play.stone[tempRow + 1, tempCol + 1] = 99;
                    this.play.mysoundObject.GetComponent<AudioSource>().clip = this.play.mysoundManager.myclip[4];
                    this.play.mysoundObject.GetComponent<AudioSource>().Play();
                }
                // Water and brick checks run for all four cells; a brick beside two of them takes
                // two hits.
                this.checkWater(tempRow, tempCol);
                this.checkWater(tempRow, tempCol + 1);
                this.checkWater(tempRow + 1, tempCol);
                this.checkWater(tempRow + 1, tempCol + 1);
                this.checkBrick(tempRow, tempCol);
                this.checkBrick(tempRow, tempCol + 1);
                this.checkBrick(tempRow + 1, tempCol);
                this.checkBrick(tempRow + 1, tempCol + 1);
                if (Play.lockMatrix[tempRow, tempCol] == 1)
                {
                    Play.lockMatrix[tempRow, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow, tempCol]);
                }
                if (Play.lockMatrix[tempRow, tempCol + 1] == 1)
                {
                    Play.lockMatrix[tempRow, tempCol + 1] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow, tempCol + 1]);
                }
                if (Play.lockMatrix[tempRow + 1, tempCol] == 1)
                {
                    Play.lockMatrix[tempRow + 1, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow + 1, tempCol]);
                }
                if (Play.lockMatrix[tempRow + 1, tempCol + 1] == 1)
                {
                    Play.lockMatrix[tempRow + 1, tempCol + 1] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow + 1, tempCol + 1]);
                }
                if (Play.iceMatrix[tempRow, tempCol] == 1)
                {
                    Play.iceMatrix[tempRow, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow, tempCol]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow, tempCol + 1] == 1)
                {
                    Play.iceMatrix[tempRow, tempCol + 1] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow, tempCol + 1]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow + 1, tempCol] == 1)
                {
                    Play.iceMatrix[tempRow + 1, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow + 1, tempCol]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow + 1, tempCol + 1] == 1)
                {
                    Play.iceMatrix[tempRow + 1, tempCol + 1] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow + 1, tempCol + 1]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                // isCheckWater is not lowered by this method, so a true value left by the previous
                // markRuns also floods the block. Water is painted on the four block cells
                // directly, since the marker matrices do not describe this block.
                if (this.isCheckWater)
                {
                    Play.waterMatrix[tempRow, tempCol] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow, tempCol + 1] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + (tempCol + 1) * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow + 1, tempCol] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (tempRow + 1) * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow + 1, tempCol + 1] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + (tempCol + 1) * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (tempRow + 1) * Play.stoneHeight, 0f), Quaternion.identity);
                    this.updateFish();
                }
                // Example of the reward: base 6 at the origin becomes 26.
                this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
                if (gemsValue <= 9)
                {
                    Play.stone[tempRow, tempCol] = gemsValue + 20;
                    Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[tempRow, tempCol]], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.gameObjectMatrix[tempRow, tempCol].GetComponent<TweenScale>().enabled = false;
                }
                if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
                {
                    this.play.totalNoOfCoinToBeCollected--;
                    this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                    this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                    this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                    this.play.coin.GetComponent<Move>().speed = 0.4f;
                }
                this.play.progress += 4f;
                this.play.score += 200;
                Play.isMatrixBack = false;
                this.fm.movingList.Clear();
                this.fm.templist.Clear();
                return;
            }
            // Second placement, origin at top-right: needs a row below and a column to the left of
            // the origin.
            if (tempRow < Play.row - 1 && tempCol > 0 && (Play.stone[tempRow, tempCol - 1] == gemsValue || Play.stone[tempRow, tempCol - 1] == gemsValue + 10 || Play.stone[tempRow, tempCol - 1] == gemsValue + 20 || Play.stone[tempRow, tempCol - 1] == gemsValue + 30 || Play.stone[tempRow, tempCol - 1] == gemsValue + 40) && (Play.stone[tempRow + 1, tempCol] == gemsValue || Play.stone[tempRow + 1, tempCol] == gemsValue + 10 || Play.stone[tempRow + 1, tempCol] == gemsValue + 20 || Play.stone[tempRow + 1, tempCol] == gemsValue + 30 || Play.stone[tempRow + 1, tempCol] == gemsValue + 40) && (Play.stone[tempRow + 1, tempCol - 1] == gemsValue || Play.stone[tempRow + 1, tempCol - 1] == gemsValue + 10 || Play.stone[tempRow + 1, tempCol - 1] == gemsValue + 20 || Play.stone[tempRow + 1, tempCol - 1] == gemsValue + 30 || Play.stone[tempRow + 1, tempCol - 1] == gemsValue + 40))
            {
                this.updateBalloonCollection(tempRow, tempCol);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow, tempCol].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow, tempCol]);
                }
                this.updateBalloonCollection(tempRow, tempCol - 1);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow, tempCol - 1].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow, tempCol - 1]);
                }
                this.updateBalloonCollection(tempRow + 1, tempCol);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow + 1, tempCol].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow + 1, tempCol]);
                }
                this.updateBalloonCollection(tempRow + 1, tempCol - 1);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow + 1, tempCol - 1].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow + 1, tempCol - 1]);
                }
                if (Play.stone[tempRow, tempCol] == 57)
                {
                    Play.stone[tempRow, tempCol] = 58;
                    Play.stone[tempRow, tempCol + 1] = 99;
                    Play.stone[tempRow + 1, tempCol] = 99;
                    Play.stone[tempRow + 1, tempCol + 1] = 99;
                    Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                }
                else
                {
                    this.play.powerBlast(Play.stone[tempRow, tempCol], tempRow, tempCol);
                    this.play.powerBlast(Play.stone[tempRow, tempCol - 1], tempRow, tempCol - 1);
                    this.play.powerBlast(Play.stone[tempRow + 1, tempCol], tempRow + 1, tempCol);
                    this.play.powerBlast(Play.stone[tempRow + 1, tempCol - 1], tempRow + 1, tempCol - 1);
                    // Logs the origin of this placement's blast to the Unity console.
                    print("Power Blast Row " + tempRow);
                    print("Power Blast Col " + tempCol);
                    Play.stone[tempRow, tempCol] = 99;
                    Play.stone[tempRow, tempCol - 1] = 99;
                    Play.stone[tempRow + 1, tempCol] = 99;
                    Play.stone[tempRow + 1, tempCol - 1] = 99;
                    this.play.mysoundObject.GetComponent<AudioSource>().clip = this.play.mysoundManager.myclip[4];
                    this.play.mysoundObject.GetComponent<AudioSource>().Play();
                }
                this.checkWater(tempRow, tempCol);
                this.checkWater(tempRow, tempCol - 1);
                this.checkWater(tempRow + 1, tempCol);
                this.checkWater(tempRow + 1, tempCol - 1);
                this.checkBrick(tempRow, tempCol);
                this.checkBrick(tempRow, tempCol - 1);
                this.checkBrick(tempRow + 1, tempCol);
                this.checkBrick(tempRow + 1, tempCol - 1);
                if (Play.lockMatrix[tempRow, tempCol] == 1)
                {
                    Play.lockMatrix[tempRow, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow, tempCol]);
                }
                if (Play.lockMatrix[tempRow, tempCol - 1] == 1)
                {
                    Play.lockMatrix[tempRow, tempCol - 1] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow, tempCol - 1]);
                }
                if (Play.lockMatrix[tempRow + 1, tempCol] == 1)
                {
                    Play.lockMatrix[tempRow + 1, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow + 1, tempCol]);
                }
                if (Play.lockMatrix[tempRow + 1, tempCol - 1] == 1)
                {
                    Play.lockMatrix[tempRow + 1, tempCol - 1] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow + 1, tempCol - 1]);
                }
                if (Play.iceMatrix[tempRow, tempCol] == 1)
                {
                    Play.iceMatrix[tempRow, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow, tempCol]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow, tempCol - 1] == 1)
                {
                    Play.iceMatrix[tempRow, tempCol - 1] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow, tempCol - 1]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow + 1, tempCol] == 1)
                {
                    Play.iceMatrix[tempRow + 1, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow + 1, tempCol]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow + 1, tempCol - 1] == 1)
                {
                    Play.iceMatrix[tempRow + 1, tempCol - 1] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow + 1, tempCol - 1]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (this.isCheckWater)
                {
                    Play.waterMatrix[tempRow, tempCol] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow, tempCol - 1] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + (tempCol - 1) * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow + 1, tempCol] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (tempRow + 1) * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow + 1, tempCol - 1] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + (tempCol - 1) * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (tempRow + 1) * Play.stoneHeight, 0f), Quaternion.identity);
                    this.updateFish();
                }
                this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
                if (gemsValue <= 9)
                {
                    Play.stone[tempRow, tempCol] = gemsValue + 20;
                    Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[tempRow, tempCol]], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.gameObjectMatrix[tempRow, tempCol].GetComponent<TweenScale>().enabled = false;
                }
                if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
                {
                    this.play.totalNoOfCoinToBeCollected--;
                    this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                    this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                    this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                    this.play.coin.GetComponent<Move>().speed = 0.4f;
                }
                this.play.progress += 4f;
                this.play.score += 200;
                Play.isMatrixBack = false;
                this.fm.movingList.Clear();
                this.fm.templist.Clear();
                return;
            }
            // Third placement, origin at bottom-left: needs a row above and a column to the right,
            // so the block spans rows tempRow - 1 and tempRow.
            if (tempRow > 0 && tempCol < Play.col - 1 && (Play.stone[tempRow, tempCol + 1] == gemsValue || Play.stone[tempRow, tempCol + 1] == gemsValue + 10 || Play.stone[tempRow, tempCol + 1] == gemsValue + 20 || Play.stone[tempRow, tempCol + 1] == gemsValue + 30 || Play.stone[tempRow, tempCol + 1] == gemsValue + 40) && (Play.stone[tempRow - 1, tempCol] == gemsValue || Play.stone[tempRow - 1, tempCol] == gemsValue + 10 || Play.stone[tempRow - 1, tempCol] == gemsValue + 20 || Play.stone[tempRow - 1, tempCol] == gemsValue + 30 || Play.stone[tempRow - 1, tempCol] == gemsValue + 40) && (Play.stone[tempRow - 1, tempCol + 1] == gemsValue || Play.stone[tempRow - 1, tempCol + 1] == gemsValue + 10 || Play.stone[tempRow - 1, tempCol + 1] == gemsValue + 20 || Play.stone[tempRow - 1, tempCol + 1] == gemsValue + 30 || Play.stone[tempRow - 1, tempCol + 1] == gemsValue + 40))
            {
                this.updateBalloonCollection(tempRow, tempCol);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow, tempCol].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow, tempCol]);
                }
                this.updateBalloonCollection(tempRow, tempCol + 1);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow, tempCol + 1].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow, tempCol + 1]);
                }
                this.updateBalloonCollection(tempRow - 1, tempCol);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow - 1, tempCol].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow - 1, tempCol]);
                }
                this.updateBalloonCollection(tempRow - 1, tempCol + 1);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow - 1, tempCol + 1].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow - 1, tempCol + 1]);
                }
                if (Play.stone[tempRow, tempCol] == 57)
                {
                    Play.stone[tempRow, tempCol] = 58;
                    Play.stone[tempRow, tempCol + 1] = 99;
                    Play.stone[tempRow + 1, tempCol] = 99;
                    Play.stone[tempRow + 1, tempCol + 1] = 99;
                    Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                }
                else
                {
                    // This placement passes the two cells of row tempRow - 1 to powerBlast along
                    // with the origin row.
                    this.play.powerBlast(Play.stone[tempRow, tempCol], tempRow, tempCol);
                    this.play.powerBlast(Play.stone[tempRow, tempCol + 1], tempRow, tempCol + 1);
                    this.play.powerBlast(Play.stone[tempRow - 1, tempCol], tempRow - 1, tempCol);
                    this.play.powerBlast(Play.stone[tempRow - 1, tempCol + 1], tempRow - 1, tempCol + 1);
                    Play.stone[tempRow, tempCol] = 99;
                    Play.stone[tempRow, tempCol + 1] = 99;
                    Play.stone[tempRow - 1, tempCol] = 99;
                    Play.stone[tempRow - 1, tempCol + 1] = 99;
                    this.play.mysoundObject.GetComponent<AudioSource>().clip = this.play.mysoundManager.myclip[4];
                    this.play.mysoundObject.GetComponent<AudioSource>().Play();
                }
                this.checkWater(tempRow, tempCol);
                this.checkWater(tempRow, tempCol + 1);
                this.checkWater(tempRow - 1, tempCol);
                this.checkWater(tempRow - 1, tempCol + 1);
                this.checkBrick(tempRow, tempCol);
                this.checkBrick(tempRow, tempCol + 1);
                this.checkBrick(tempRow - 1, tempCol);
                this.checkBrick(tempRow - 1, tempCol + 1);
                if (Play.lockMatrix[tempRow, tempCol] == 1)
                {
                    Play.lockMatrix[tempRow, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow, tempCol]);
                }
                if (Play.lockMatrix[tempRow, tempCol + 1] == 1)
                {
                    Play.lockMatrix[tempRow, tempCol + 1] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow, tempCol + 1]);
                }
                if (Play.lockMatrix[tempRow - 1, tempCol] == 1)
                {
                    Play.lockMatrix[tempRow - 1, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow - 1, tempCol]);
                }
                if (Play.lockMatrix[tempRow - 1, tempCol + 1] == 1)
                {
                    Play.lockMatrix[tempRow - 1, tempCol + 1] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow - 1, tempCol + 1]);
                }
                if (Play.iceMatrix[tempRow, tempCol] == 1)
                {
                    Play.iceMatrix[tempRow, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow, tempCol]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow, tempCol + 1] == 1)
                {
                    Play.iceMatrix[tempRow, tempCol + 1] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow, tempCol + 1]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow - 1, tempCol] == 1)
                {
                    Play.iceMatrix[tempRow - 1, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow - 1, tempCol]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow - 1, tempCol + 1] == 1)
                {
                    Play.iceMatrix[tempRow - 1, tempCol + 1] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow - 1, tempCol + 1]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (this.isCheckWater)
                {
                    Play.waterMatrix[tempRow, tempCol] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow, tempCol + 1] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + (tempCol + 1) * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow - 1, tempCol] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (tempRow - 1) * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow - 1, tempCol + 1] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + (tempCol + 1) * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (tempRow - 1) * Play.stoneHeight, 0f), Quaternion.identity);
                    this.updateFish();
                }
                this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
                if (gemsValue <= 9)
                {
                    Play.stone[tempRow, tempCol] = gemsValue + 20;
                    Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[tempRow, tempCol]], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.gameObjectMatrix[tempRow, tempCol].GetComponent<TweenScale>().enabled = false;
                }
                if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
                {
                    this.play.totalNoOfCoinToBeCollected--;
                    this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                    this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                    this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                    this.play.coin.GetComponent<Move>().speed = 0.4f;
                }
                this.play.progress += 4f;
                this.play.score += 200;
                Play.isMatrixBack = false;
                this.fm.movingList.Clear();
                this.fm.templist.Clear();
                return;
            }
            // Fourth placement, origin at bottom-right, with the block reaching up and left. When
            // none of the four placements match, the method changes nothing.
            if (tempRow > 0 && tempCol > 0 && (Play.stone[tempRow, tempCol - 1] == gemsValue || Play.stone[tempRow, tempCol - 1] == gemsValue + 10 || Play.stone[tempRow, tempCol - 1] == gemsValue + 20 || Play.stone[tempRow, tempCol - 1] == gemsValue + 30 || Play.stone[tempRow, tempCol - 1] == gemsValue + 40) && (Play.stone[tempRow - 1, tempCol - 1] == gemsValue || Play.stone[tempRow - 1, tempCol - 1] == gemsValue + 10 || Play.stone[tempRow - 1, tempCol - 1] == gemsValue + 20 || Play.stone[tempRow - 1, tempCol - 1] == gemsValue + 30 || Play.stone[tempRow - 1, tempCol - 1] == gemsValue + 40) && (Play.stone[tempRow - 1, tempCol] == gemsValue || Play.stone[tempRow - 1, tempCol] == gemsValue + 10 || Play.stone[tempRow - 1, tempCol] == gemsValue + 20 || Play.stone[tempRow - 1, tempCol] == gemsValue + 30 || Play.stone[tempRow - 1, tempCol] == gemsValue + 40))
            {
                this.updateBalloonCollection(tempRow, tempCol);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow, tempCol].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow, tempCol]);
                }
                this.updateBalloonCollection(tempRow, tempCol - 1);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow, tempCol - 1].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow, tempCol - 1]);
                }
                this.updateBalloonCollection(tempRow - 1, tempCol);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow - 1, tempCol].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow - 1, tempCol]);
                }
                this.updateBalloonCollection(tempRow - 1, tempCol - 1);
                if (this.isDifferentBalloon)
                {
                    UnityEngine.Object.Instantiate(this.Myparticle, Play.gameObjectMatrix[tempRow - 1, tempCol - 1].transform.position, Quaternion.identity);
                    UnityEngine.Object.Destroy(Play.gameObjectMatrix[tempRow - 1, tempCol - 1]);
                }
                if (Play.stone[tempRow, tempCol] == 57)
                {
                    Play.stone[tempRow, tempCol] = 58;
                    Play.stone[tempRow, tempCol + 1] = 99;
                    Play.stone[tempRow + 1, tempCol] = 99;
                    Play.stone[tempRow + 1, tempCol + 1] = 99;
                    Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[58], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                }
                else
                {
                    this.play.powerBlast(Play.stone[tempRow, tempCol], tempRow, tempCol);
                    this.play.powerBlast(Play.stone[tempRow, tempCol - 1], tempRow, tempCol - 1);
                    this.play.powerBlast(Play.stone[tempRow - 1, tempCol], tempRow - 1, tempCol);
                    this.play.powerBlast(Play.stone[tempRow - 1, tempCol - 1], tempRow - 1, tempCol - 1);
                    Play.stone[tempRow, tempCol] = 99;
                    Play.stone[tempRow, tempCol - 1] = 99;
                    Play.stone[tempRow - 1, tempCol] = 99;
                    Play.stone[tempRow - 1, tempCol - 1] = 99;
                    this.play.mysoundObject.GetComponent<AudioSource>().clip = this.play.mysoundManager.myclip[4];
                    this.play.mysoundObject.GetComponent<AudioSource>().Play();
                }
                this.checkWater(tempRow, tempCol);
                this.checkWater(tempRow, tempCol - 1);
                this.checkWater(tempRow - 1, tempCol);
                this.checkWater(tempRow - 1, tempCol - 1);
                this.checkBrick(tempRow, tempCol);
                this.checkBrick(tempRow, tempCol - 1);
                this.checkBrick(tempRow - 1, tempCol);
                this.checkBrick(tempRow - 1, tempCol - 1);
                if (Play.lockMatrix[tempRow, tempCol] == 1)
                {
                    Play.lockMatrix[tempRow, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow, tempCol]);
                }
                if (Play.lockMatrix[tempRow, tempCol - 1] == 1)
                {
                    Play.lockMatrix[tempRow, tempCol - 1] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow, tempCol - 1]);
                }
                if (Play.lockMatrix[tempRow - 1, tempCol] == 1)
                {
                    Play.lockMatrix[tempRow - 1, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow - 1, tempCol]);
                }
                if (Play.lockMatrix[tempRow - 1, tempCol - 1] == 1)
                {
                    Play.lockMatrix[tempRow - 1, tempCol - 1] = 0;
                    UnityEngine.Object.Destroy(Play.lockGameObjectMatrix[tempRow - 1, tempCol - 1]);
                }
                if (Play.iceMatrix[tempRow, tempCol] == 1)
                {
                    Play.iceMatrix[tempRow, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow, tempCol]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow, tempCol - 1] == 1)
                {
                    Play.iceMatrix[tempRow, tempCol - 1] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow, tempCol - 1]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow - 1, tempCol] == 1)
                {
                    Play.iceMatrix[tempRow - 1, tempCol] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow - 1, tempCol]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (Play.iceMatrix[tempRow - 1, tempCol - 1] == 1)
                {
                    Play.iceMatrix[tempRow - 1, tempCol - 1] = 0;
                    UnityEngine.Object.Destroy(Play.iceGameObjectMatrix[tempRow - 1, tempCol - 1]);
                    this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                }
                if (this.isCheckWater)
                {
                    Play.waterMatrix[tempRow, tempCol] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow, tempCol - 1] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + (tempCol - 1) * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow - 1, tempCol] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (tempRow - 1) * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.waterMatrix[tempRow - 1, tempCol - 1] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + (tempCol - 1) * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (tempRow - 1) * Play.stoneHeight, 0f), Quaternion.identity);
                    this.updateFish();
                }
                this.checkSaveBalloon(Play.gameObjectMatrix[tempRow, tempCol]);
                if (gemsValue <= 9)
                {
                    Play.stone[tempRow, tempCol] = gemsValue + 20;
                    Play.gameObjectMatrix[tempRow, tempCol] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[tempRow, tempCol]], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    Play.gameObjectMatrix[tempRow, tempCol].GetComponent<TweenScale>().enabled = false;
                }
                if (Play.isCoin && this.play.totalNoOfCoinToBeCollected > 0)
                {
                    this.play.totalNoOfCoinToBeCollected--;
                    this.play.coin = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[80], new Vector3(Play.blockX + tempCol * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - tempRow * Play.stoneHeight, 0f), Quaternion.identity);
                    this.play.coin.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                    this.play.coin.GetComponent<SpriteRenderer>().sortingLayerName = "5";
                    this.play.coin.GetComponent<Move>().endPosition = Play.collectPosList[0];
                    this.play.coin.GetComponent<Move>().speed = 0.4f;
                }
                this.play.progress += 4f;
                this.play.score += 200;
                Play.isMatrixBack = false;
                this.fm.movingList.Clear();
                this.fm.templist.Clear();
            }
        }
    }

    /// <summary>
    /// Raises isCheckWater when any of the four orthogonal neighbours of (r, c) holds water;
    /// diagonals are ignored and the flag is never lowered here. Each test checks the grid edge
    /// before indexing. Example: a cell in column 0 skips the left test, so only its right, upper
    /// and lower neighbours can trigger the flood.
    /// </summary>
    private void checkWater(int r, int c)
    {
        if (c > 0 && Play.waterMatrix[r, c - 1] == 1)
        {
            this.isCheckWater = true;
        }
        if (c < Play.col - 1 && Play.waterMatrix[r, c + 1] == 1)
        {
            this.isCheckWater = true;
        }
        if (r > 0 && Play.waterMatrix[r - 1, c] == 1)
        {
            this.isCheckWater = true;
        }
        if (r < Play.row - 1 && Play.waterMatrix[r + 1, c] == 1)
        {
            this.isCheckWater = true;
        }
    }

    /// <summary>
    /// Damages the four orthogonal neighbours of a cleared cell in two steps: a 59 becomes 60 and
    /// its object is replaced with the 60 prefab at the same board position, while a 60 becomes 99
    /// and its object is destroyed with no replacement. Each call moves a neighbour at most one
    /// step, and every hit plays child 8. Example: a 59 next to two cleared cells of one match goes
    /// 59 to 60 to 99.
    /// </summary>
    private void checkBrick(int r, int c)
    {
        if (c > 0)
        {
            if (Play.stone[r, c - 1] == 59)
            {
                Play.stone[r, c - 1] = 60;
                UnityEngine.Object.Destroy(Play.gameObjectMatrix[r, c - 1]);
                // Column c - 1 maps to x = blockX + (c - 1) * stoneWidth and row r to y = blockY +
                // (row - 1 - r) * stoneHeight, the same formula the match methods use.
                Play.gameObjectMatrix[r, c - 1] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[r, c - 1]], new Vector3(Play.blockX + (c - 1) * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - r * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
            }
            else if (Play.stone[r, c - 1] == 60)
            {
                Play.stone[r, c - 1] = 99;
                UnityEngine.Object.Destroy(Play.gameObjectMatrix[r, c - 1]);
                this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
            }
        }
        if (c < Play.col - 1)
        {
            if (Play.stone[r, c + 1] == 59)
            {
                Play.stone[r, c + 1] = 60;
                UnityEngine.Object.Destroy(Play.gameObjectMatrix[r, c + 1]);
                Play.gameObjectMatrix[r, c + 1] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[r, c + 1]], new Vector3(Play.blockX + (c + 1) * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - r * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
            }
            else if (Play.stone[r, c + 1] == 60)
            {
                Play.stone[r, c + 1] = 99;
                UnityEngine.Object.Destroy(Play.gameObjectMatrix[r, c + 1]);
                this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
            }
        }
        if (r > 0)
        {
            if (Play.stone[r - 1, c] == 59)
            {
                Play.stone[r - 1, c] = 60;
                UnityEngine.Object.Destroy(Play.gameObjectMatrix[r - 1, c]);
                Play.gameObjectMatrix[r - 1, c] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[r - 1, c]], new Vector3(Play.blockX + c * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (r - 1) * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
            }
            else if (Play.stone[r - 1, c] == 60)
            {
                Play.stone[r - 1, c] = 99;
                UnityEngine.Object.Destroy(Play.gameObjectMatrix[r - 1, c]);
                this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
            }
        }
        if (r < Play.row - 1)
        {
            if (Play.stone[r + 1, c] == 59)
            {
                Play.stone[r + 1, c] = 60;
                UnityEngine.Object.Destroy(Play.gameObjectMatrix[r + 1, c]);
                Play.gameObjectMatrix[r + 1, c] = (GameObject)UnityEngine.Object.Instantiate(this.play.balloon[Play.stone[r + 1, c]], new Vector3(Play.blockX + c * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (r + 1) * Play.stoneHeight, 0f), Quaternion.identity);
                this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
                // The lower neighbour is the last one checked, so returning here simply ends the
                // method.
                return;
            }
            if (Play.stone[r + 1, c] == 60)
            {
                Play.stone[r + 1, c] = 99;
                UnityEngine.Object.Destroy(Play.gameObjectMatrix[r + 1, c]);
                this.play.mysoundObject.transform.GetChild(8).GetComponent<AudioSource>().Play();
            }
        }
    }

    /// <summary>
    /// Floods every cell marked in either marker matrix by the last markRuns, setting waterMatrix
    /// to 1 and spawning a water object at the cell's board position. The match methods call it
    /// only after the cleared-cell loop, once isCheckWater is known.
    /// </summary>
    private void checkWater()
    {
        for (int i = 0; i < Play.row; i++)
        {
            for (int j = 0; j < Play.col; j++)
            {
                if (this.checkSameColMatrix[i, j] == 1 || this.checkSameRowMatrix[i, j] == 1)
                {
                    Play.waterMatrix[i, j] = 1;
                    UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + j * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - i * Play.stoneHeight, 0f), Quaternion.identity);
                }
            }
        }
    }

    /// <summary>
    /// Spreads water onto cells holding 56 that have an orthogonal water neighbour, in a single
    /// row-major pass, so a 56 cell can pick up water flooded earlier in the same pass but not
    /// later. Example: 56 at (3,4) and (3,5) with water at (3,3) floods both in turn; with the
    /// water at (3,6) instead, only (3,5) floods, since (3,4) is visited before (3,5) gets water.
    /// </summary>
    private void updateFish()
    {
        for (int i = 0; i < Play.row; i++)
        {
            for (int j = 0; j < Play.col; j++)
            {
                if (Play.stone[i, j] == 56)
                {
                    // The else-if chain spawns at most one water object per cell even when several
                    // neighbours hold water.
                    if (j > 0 && Play.waterMatrix[i, j - 1] == 1)
                    {
                        Play.waterMatrix[i, j] = 1;
                        UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + j * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - i * Play.stoneHeight, 0f), Quaternion.identity);
                    }
                    else if (j < Play.col - 1 && Play.waterMatrix[i, j + 1] == 1)
                    {
                        Play.waterMatrix[i, j] = 1;
                        UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + j * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - i * Play.stoneHeight, 0f), Quaternion.identity);
                    }
                    else if (i > 0 && Play.waterMatrix[i - 1, j] == 1)
                    {
                        Play.waterMatrix[i, j] = 1;
                        UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + j * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - i * Play.stoneHeight, 0f), Quaternion.identity);
                    }
                    else if (i < Play.row - 1 && Play.waterMatrix[i + 1, j] == 1)
                    {
                        Play.waterMatrix[i, j] = 1;
                        UnityEngine.Object.Instantiate(this.play.water, new Vector3(Play.blockX + j * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - i * Play.stoneHeight, 0f), Quaternion.identity);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Length of the horizontal run through the last markRuns origin, origin included; 1 when no
    /// neighbour matches.
    /// </summary>
    public int rowCount;

    /// <summary>
    /// Length of the vertical run, counted the same way.
    /// </summary>
    public int colCount;

    /// <summary>
    /// Raised when a cleared cell touches water; only initCheckSameMatrix lowers it.
    /// </summary>
    private bool isCheckWater;

    /// <summary>
    /// Marks horizontal-run cells with 1 and all others with -1. It is sized from Play.row and
    /// Play.col when the component is created, so the board size must be set by then and every
    /// index used later must stay within it.
    /// </summary>
    private int[,] checkSameRowMatrix = new int[Play.row, Play.col];

    /// <summary>
    /// Vertical-run counterpart of checkSameRowMatrix, filled by the same markRuns call.
    /// </summary>
    private int[,] checkSameColMatrix = new int[Play.row, Play.col];

    /// <summary>
    /// Permits one 57 to 58 conversion: checkThreeMatch sets it and the first conversion in a
    /// run-based method clears it.
    /// </summary>
    private bool firstTime;

    private Play play;

    private FillMatrix fm;

    private Animator anim;

    private Animator homeanim;

    /// <summary>
    /// Result of the latest updateBalloonCollection call; true means the cell's object should be
    /// destroyed with a particle.
    /// </summary>
    public bool isDifferentBalloon;

    /// <summary>
    /// Particle prefab spawned at destroyed, collected and some unlocked cells; nothing in this
    /// class assigns it, so it must be set from outside.
    /// </summary>
    public GameObject Myparticle;

    private bool flag;

    /// <summary>
    /// Latch shared by Update and waitAndBlink that keeps at most one blink coroutine pending at a
    /// time.
    /// </summary>
    private bool blinkPending;
}
