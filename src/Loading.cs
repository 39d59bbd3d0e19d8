/*
 * Runs the startup splash. Awake loads the saved fullscreen, resolution and vsync settings through
 * ES2, saves defaults for any missing key, and applies them. Start then plays the intro sound and
 * a timed logo fade, and afterwards loads the menu scene asynchronously. Because settings are
 * applied in Awake, the screen mode is set before the splash animation begins.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour
{
    public AudioSource soundIntro;
    public GameObject circularLogo, shadowCircular, shadownName, gameName;

    private int currentResolution;
    private bool isFullScreen;
    private bool isVSync;

    void Awake()
    {
        // The game pauses while its window is unfocused.
        Application.runInBackground = false;

        if(ES2.Exists("settings.txt?tag=isFullScreen"))
        {
            isFullScreen = ES2.Load<bool>("settings.txt?tag=isFullScreen");
        }
        else
        {
            // When the key is missing, the field's default of false is saved so that the next run
            // finds it.
            ES2.Save(isFullScreen, "settings.txt?tag=isFullScreen");
        }

        if (ES2.Exists("settings.txt?tag=currentResolution"))
        {
            currentResolution = ES2.Load<int>("settings.txt?tag=currentResolution");
        }
        else
        {
            // Index 0 is the default and maps to 1366x768 below.
            ES2.Save(0, "settings.txt?tag=currentResolution");
        }

        if (ES2.Exists("settings.txt?tag=isVSync"))
        {
            isVSync = ES2.Load<bool>("settings.txt?tag=isVSync");
        }
        else
        {
            ES2.Save(isVSync, "settings.txt?tag=isVSync");
        }

        SetOptionsSettingsVideoAudio();
    }

    void SetOptionsSettingsVideoAudio()
    {
        // Each index maps to a fixed size. A value outside 0 to 4 leaves the current resolution
        // unchanged.
        switch (currentResolution)
        {
            case 0:
                Screen.SetResolution(1366, 768, isFullScreen);
                break;

            case 1:
                Screen.SetResolution(1440, 900, isFullScreen);
                break;

            case 2:
                Screen.SetResolution(1600, 900, isFullScreen);
                break;

            case 3:
                Screen.SetResolution(1680, 1050, isFullScreen);
                break;

            case 4:
                Screen.SetResolution(1920, 1080, isFullScreen);
                break;
        }

        if (isVSync)
        {
            // A value of 1 syncs to every vertical blank, and 0 turns syncing off.
            QualitySettings.vSyncCount = 1;
        }
        else
        {
            QualitySettings.vSyncCount = 0;
        }
    }

    void Start()
    {
        // Reserves room for up to 5000 tweens before any tween is created.
        LeanTween.init(5000);
        StartCoroutine("StartLoading");
    }

    IEnumerator StartLoading()
    {
        yield return new WaitForSeconds(0.2f);
            soundIntro.Play();
        yield return new WaitForSeconds(0.2f);
            LeanTween.alpha(circularLogo.GetComponent<RectTransform>(), 1, 3.5f).setEase(LeanTweenType.easeInQuart);
        yield return new WaitForSeconds(3.5f);
            // A ping-pong with one loop fades each shadow in and straight back out, giving a brief
            // flash.
            LeanTween.alpha(shadowCircular.GetComponent<RectTransform>(), 1, 0.2f).setLoopPingPong(1);
            LeanTween.alpha(shadownName.GetComponent<RectTransform>(), 1, 0.2f).setLoopPingPong(1);
        yield return new WaitForSeconds(0.1f);
            LeanTween.alpha(gameName.GetComponent<RectTransform>(), 1, 0.1f);
        yield return new WaitForSeconds(2.5f);
            LeanTween.alpha(circularLogo.GetComponent<RectTransform>(), 0, 3f).setEase(LeanTweenType.easeInQuart);
            LeanTween.alpha(gameName.GetComponent<RectTransform>(), 0, 3f).setEase(LeanTweenType.easeInQuart);
        // Waits for the logo fade-out. The name fade has the same duration, so both fades end
        // together.
        yield return new WaitUntil(() => !LeanTween.isTweening(circularLogo));
        yield return new WaitForSeconds(0.5f);
            SceneManager.LoadSceneAsync("menu");
    }
    
}
