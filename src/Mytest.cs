/*
 * Bounces this object up 0.5 with iTween on start. After 0.5 seconds it gives each non-empty cell
 * of Play's stone grid a Move end position and speed so the stones fall into place, and 1.2
 * seconds later it switches off its Animator. It reads Play's static row and column counts, grid
 * origin, stone size, tempStone and gameObjectMatrix.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mytest : MonoBehaviour
{
    FillMatrix myfill;
    bool isleft;
    bool isstart;
    // Use this for initialization
    void Start()
    {
        myfill = GameObject.Find("GamePage").GetComponent<FillMatrix>();
        iTween.MoveBy(this.gameObject, iTween.Hash("y", 0.5f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
        StartCoroutine(fallAfterBounce());
    }

    private IEnumerator fallAfterBounce()
    {
        yield return new WaitForSeconds(0.5f);
        setFallTargets();
        yield return new WaitForSeconds(1.2f);
        GetComponent<Animator>().enabled = false;
    }

    /// <summary>
    /// Cell (i, j) maps to x = blockX + j * stoneWidth and y = blockY + (row - 1 - i) *
    /// stoneHeight, so row 0 lands at the top. With 8 rows, height 0.5 and blockY -2, i = 0 gives y
    /// 1.5 and i = 7 gives y -2.
    /// </summary>
    void setFallTargets()
    {
        for (int i = 0; i < Play.row; i++)
        {
            for (int j = 0; j < Play.col; j++)
            {
                if (Play.tempStone[i, j] != 0)
                {
                    Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition = new Vector3(Play.blockX + j * Play.stoneWidth, Play.blockY + (Play.row - 1) * Play.stoneHeight - (i * Play.stoneHeight), 0);
                    // Speed falls with target height: 0.26 at y ≥ 2, 0.25 in [1, 2), 0.24 in [0,
                    // 1), 0.23 in [-1, 0) and 0.22 below -1. The 1.5 and -2 targets above get 0.25
                    // and 0.22, and cells where tempStone is 0 are left untouched.
                    if (Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition.y >= 2f)
                    {
                        Play.gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.26f;
                    }
                    else if (Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition.y < 2f &&
                            Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition.y >= 1f)
                    {
                        Play.gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.25f;
                    }
                    else if (Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition.y < 1f &&
                             Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition.y >= 0f)
                    {
                        Play.gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.24f;
                    }
                    else if (Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition.y < 0f &&
                             Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition.y >= -1f)
                    {
                        Play.gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.23f;
                    }
                    else if (Play.gameObjectMatrix[i, j].GetComponent<Move>().endPosition.y < -1f)
                    {
                        Play.gameObjectMatrix[i, j].GetComponent<Move>().speed = 0.22f;
                    }
                }
            }
        }
    }

}
