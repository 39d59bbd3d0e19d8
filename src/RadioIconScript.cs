/*
 * Blinks this object's Image while the component is enabled: it is shown for 1.5 seconds and
 * hidden for 0.35 seconds, repeating on real time so timeScale does not affect it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RadioIconScript : MonoBehaviour
{
    private bool itsEnable;

    void OnEnable()
    {
        itsEnable = true;
        StartCoroutine("RadioOn");
    }

    void OnDisable()
    {
        itsEnable = false;
        StopCoroutine("RadioOn");
    }

    IEnumerator RadioOn()
    {
        GetComponent<Image>().enabled = true;
        yield return new WaitForSecondsRealtime(1.5f);
        if (itsEnable)
        {
            GetComponent<Image>().enabled = false;
            yield return new WaitForSecondsRealtime(0.35f);
            // Each cycle starts a new coroutine by name, and OnDisable stops it by that same name.
            StartCoroutine("RadioOn");
        }
    }
}
