using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each cycle spawns one character, waits 5 s, spawns one cloud at x 5, waits 5 s more, then the
/// next Update starts another.
/// </summary>
public class LevelPageCloud : MonoBehaviour
{
    public GameObject[] character;
    public GameObject cloud;
    private bool isCycleRunning;


    // Update is called once per frame
    void Update()
    {
        // The flag stops a second cycle from starting while SpawnCycle is still running.
        if (!isCycleRunning)
        {
            isCycleRunning = true;
            StartCoroutine(SpawnCycle());
        }
    }

    private IEnumerator SpawnCycle()
    {
        // Integer Random.Range excludes its upper bound, so only character[0..2] are ever picked.
        Instantiate(character[UnityEngine.Random.Range(0, 3)],
            new Vector3(UnityEngine.Random.Range(-2.2f, 2.2f), -5.5f, 1f), Quaternion.identity);
        yield return new WaitForSeconds(5f);
        Instantiate(cloud, new Vector3(5f, UnityEngine.Random.Range(-4.5f, 4.5f),
            1f), Quaternion.identity);
        yield return new WaitForSeconds(5f);
        isCycleRunning = false;
    }
}
