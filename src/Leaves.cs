/*
 * Randomly turns on a leaf effect when the parent cell is forest, and checks again every 7 to 13
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Random = UnityEngine.Random;

public class Leaves : MonoBehaviour
{
    public GameObject leavesEffect;

    public void Awake()
    {
        StartCoroutine("SetLeaves");
    }

    IEnumerator SetLeaves()
    {
        // With ints, Range(0, 2) returns 0 or 1, which gives a one in two chance.
        if (transform.parent.GetComponent<WalkableNodeCell>().IsForest && (Random.Range(0, 2) == 0))
        {
            leavesEffect.SetActive(true);
        }
        yield return new WaitForSeconds(Random.Range(7, 14));
        StartCoroutine("SetLeaves");
    }
}
