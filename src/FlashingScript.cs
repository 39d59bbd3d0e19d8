/*
 * Restarts a fade-in blink on a UI Text. It clears earlier coroutines and tweens, sets the text to
 * transparent dark green, then ping-pongs its alpha to 1 over speedTime, repeatTimes times.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FlashingScript : MonoBehaviour
{
    public int repeatTimes;
    public float speedTime;
   
     

    public void AnimationFadeIn()
    {
        // Clearing first keeps repeated calls from stacking tweens on the same text.
        StopAllCoroutines();
        LeanTween.cancel(gameObject);

        gameObject.GetComponent<Text>().color = new Color(0, 0.5f, 0, 0);

        StartCoroutine("ShowAnimation");

    }

    IEnumerator ShowAnimation()
    {
        LeanTween.alphaText(gameObject.GetComponent<RectTransform>(), 1, speedTime).setLoopPingPong(repeatTimes);

        yield return null;
    }

}
