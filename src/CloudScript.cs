/*
 * Animates a cloud. When enabled, it may start an endless scale pulse after a random real-time
 * delay, and RemoveMe fades it out before deactivating it.
 */
using UnityEngine;
using System.Collections;

public class CloudScript : MonoBehaviour
{
    private MapGenerator mapGenerator;

    public void Awake()
    {
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
       
    }

    //CLOUD Animation
    private void OnEnable()
    {
        // Started by name so OnDisable can stop it by that same name.
        StartCoroutine("StartFlashing");
    }

    private void OnDisable()
    {
        StopCoroutine("StartFlashing");
    }


    private IEnumerator StartFlashing()
    {
        float randomTime = Random.Range(0f, 4f);

        yield return new WaitForSecondsRealtime(randomTime);

        // With int arguments the upper bound 3 is excluded, so only 0 of 0, 1 and 2 starts the
        // pulse: a one-in-three chance.
        int randomFlash = Random.Range(0, 3);

        if (randomFlash == 0) {


            LeanTween.scale(this.gameObject, (new Vector3(1f, 1f, 1f)), Random.Range(2, 4f)).setLoopPingPong(-1);
        } 
        
    
    }


    //FADE IN/OUT

    public void RemoveMe()
    {
        // Unity cannot start a coroutine on an inactive object, hence this check.
        if (this.gameObject.activeSelf)
        {
            StartCoroutine("RemoveCloud");
        }
        
    }

    private IEnumerator RemoveCloud()
    {
        LeanTween.alpha(this.gameObject, 0, 0.5f);

        // Waits a little longer than the 0.5 s fade so the fade ends before the object is hidden.
        yield return new WaitForSecondsRealtime(0.6f);

        this.gameObject.SetActive(false);

    }
}
