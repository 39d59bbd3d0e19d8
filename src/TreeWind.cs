/*
 * Sways a tree by tweening its local Z rotation with LeanTween in a coroutine that repeats its
 * cycle. StartAnimation launches the cycle unless one is already running. StopAnimation only sets
 * a flag, so the current sway completes and no new cycle begins.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TreeWind : MonoBehaviour {

    float maxInclination = 1.75f;
    /// <summary>
    /// Keeps repeated StartAnimation calls from stacking coroutines that tween the same object.
    /// </summary>
    bool isRunningAnimation = false;
    bool setToFinish;
    public void StartAnimation()
    {
        setToFinish = false;
        if (!isRunningAnimation)
            StartCoroutine("StartWing");

    }

    public void StopAnimation()
    {
        setToFinish = true;
    }

    IEnumerator StartWing()
    {
        isRunningAnimation = true;
        yield return new WaitForSeconds(Random.Range(0.1f, 5f));
        LeanTween.rotateLocal(gameObject, new Vector3(0, 0, maxInclination), 1.5f);
        // isTweening covers every tween on this object, so each step waits for the previous one to
        // finish.
        yield return new WaitUntil(() => !LeanTween.isTweening(gameObject));
        LeanTween.rotateLocal(gameObject, new Vector3(0, 0, -maxInclination), 1.5f).setLoopPingPong(2);
        yield return new WaitUntil(() => !LeanTween.isTweening(gameObject));
        LeanTween.rotateLocal(gameObject, new Vector3(0, 0, 0), 1f);
        yield return new WaitUntil(() => !LeanTween.isTweening(gameObject));
        yield return new WaitForSeconds(2f);
        isRunningAnimation = false;
        // If StartAnimation is called during a cycle, it clears the stop flag again, so the loop
        // continues.
        if (!setToFinish)
            StartCoroutine("StartWing");
    }
}
