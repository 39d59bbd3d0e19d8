/*
 * Runs the options menu and the exit paths for GameManager, and keeps a pool of notification
 * objects. A typical toggle handler plays the click sound, sets a field, and stores it through ES2
 * under its tag in settings.txt. It applies the value to the engine (screen, vSync, camera filter,
 * audio sources or map grids) and then redraws its page through PressOptionsSettings or
 * PressOptionsVideo. RefreshOptionsVideo and RefreshOptionsAudio copy the same fields back into
 * the menu's markers, labels and sliders, and SetOptionsSettingsVideoAudio reapplies all of them
 * to the engine in one pass. The exit handlers show the quit panel, clear the save for a retry, or
 * load the menu scene after a short realtime wait. Notifications reuse inactive children of
 * NotificationArea before new prefab instances are made.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Redraws the video page from the stored fields. Each option button's child 1 is its selected
    /// marker, and one marker of each pair or group is switched on. A currentResolution outside 0
    /// to 5 matches no case, so the resolution markers keep whatever state they had.
    /// </summary>
    void RefreshOptionsVideo()
    {
        //set Fullscreen
        if (isFullScreen)
        {
            fullResOn.transform.GetChild(1).gameObject.SetActive(true);
            fullResOff.transform.GetChild(1).gameObject.SetActive(false);
        }
        else
        {
            fullResOn.transform.GetChild(1).gameObject.SetActive(false);
            fullResOff.transform.GetChild(1).gameObject.SetActive(true);
        }
        //set Resolution
        switch (currentResolution)
        {
            // The six cases follow the same order as the size table in PressResolution, so res1
            // marks index 0, res2 marks index 1, and so on up to res6 for index 5.
            case 0: res1.transform.GetChild(1).gameObject.SetActive(true); res2.transform.GetChild(1).gameObject.SetActive(false); res3.transform.GetChild(1).gameObject.SetActive(false); res4.transform.GetChild(1).gameObject.SetActive(false); res5.transform.GetChild(1).gameObject.SetActive(false); res6.transform.GetChild(1).gameObject.SetActive(false); break;
            case 1: res1.transform.GetChild(1).gameObject.SetActive(false); res2.transform.GetChild(1).gameObject.SetActive(true); res3.transform.GetChild(1).gameObject.SetActive(false); res4.transform.GetChild(1).gameObject.SetActive(false); res5.transform.GetChild(1).gameObject.SetActive(false); res6.transform.GetChild(1).gameObject.SetActive(false); break;
            case 2: res1.transform.GetChild(1).gameObject.SetActive(false); res2.transform.GetChild(1).gameObject.SetActive(false); res3.transform.GetChild(1).gameObject.SetActive(true); res4.transform.GetChild(1).gameObject.SetActive(false); res5.transform.GetChild(1).gameObject.SetActive(false); res6.transform.GetChild(1).gameObject.SetActive(false); break;
            case 3: res1.transform.GetChild(1).gameObject.SetActive(false); res2.transform.GetChild(1).gameObject.SetActive(false); res3.transform.GetChild(1).gameObject.SetActive(false); res4.transform.GetChild(1).gameObject.SetActive(true); res5.transform.GetChild(1).gameObject.SetActive(false); res6.transform.GetChild(1).gameObject.SetActive(false); break;
            case 4: res1.transform.GetChild(1).gameObject.SetActive(false); res2.transform.GetChild(1).gameObject.SetActive(false); res3.transform.GetChild(1).gameObject.SetActive(false); res4.transform.GetChild(1).gameObject.SetActive(false); res5.transform.GetChild(1).gameObject.SetActive(true); res6.transform.GetChild(1).gameObject.SetActive(false); break;
            case 5: res1.transform.GetChild(1).gameObject.SetActive(false); res2.transform.GetChild(1).gameObject.SetActive(false); res3.transform.GetChild(1).gameObject.SetActive(false); res4.transform.GetChild(1).gameObject.SetActive(false); res5.transform.GetChild(1).gameObject.SetActive(false); res6.transform.GetChild(1).gameObject.SetActive(true); break;
        }
        //set VSYnc
        if (isVSync)
        {
            vsyncOn.transform.GetChild(1).gameObject.SetActive(true);
            vsyncOff.transform.GetChild(1).gameObject.SetActive(false);
        }
        else
        {
            vsyncOn.transform.GetChild(1).gameObject.SetActive(false);
            vsyncOff.transform.GetChild(1).gameObject.SetActive(true);
        }
        //set Grain Effect
        if (hasGrainEffect)
        {
            // The grain on and off buttons are found by position, as children 13 and 14 of
            // OptionsVideoHolder, not through fields, so reordering that holder's children moves
            // these markers.
            OptionsVideoHolder.transform.GetChild(13).GetChild(1).gameObject.SetActive(true);
            OptionsVideoHolder.transform.GetChild(14).GetChild(1).gameObject.SetActive(false);
        }
        else
        {
            OptionsVideoHolder.transform.GetChild(13).GetChild(1).gameObject.SetActive(false);
            OptionsVideoHolder.transform.GetChild(14).GetChild(1).gameObject.SetActive(true);
        }

    }
    /// <summary>
    /// Writes the three volumes into the audio page. Each label shows the volume times 100 cast to
    /// int, so 0.756 shows 75 because the cast truncates, and each slider gets the raw value.
    /// </summary>
    void RefreshOptionsAudio()
    {
        OptionsSoundHolder.transform.GetChild(3).GetComponent<Text>().text = "" + (int)(soundFxVolume * 100);
        // Assigning Slider.value raises the slider's onValueChanged event when the value actually
        // changes, so any handler bound to that event runs as well.
        OptionsSoundHolder.transform.GetChild(4).GetComponent<Slider>().value = soundFxVolume;
        OptionsSoundHolder.transform.GetChild(5).GetComponent<Text>().text = "" + (int)(ambientFxVolume * 100);
        OptionsSoundHolder.transform.GetChild(6).GetComponent<Slider>().value = ambientFxVolume;
        OptionsSoundHolder.transform.GetChild(7).GetComponent<Text>().text = "" + (int)(musicFxVolume * 100);
        OptionsSoundHolder.transform.GetChild(8).GetComponent<Slider>().value = musicFxVolume;
    }

    /// <summary>
    /// Pushes every stored setting into the engine: screen size and camera zoom, vSync, grid
    /// display and its label, the grain filter, then the three volume groups. Nothing is saved
    /// here, so it only applies values the fields already hold.
    /// </summary>
    void SetOptionsSettingsVideoAudio()
    {
        //set Resolutions
        switch (currentResolution)
        {
            // Each orthographic size is 0.375 times the height in pixels: 768 × 0.375 = 288 and
            // 1080 × 0.375 = 405. This keeps the same pixels per world unit at every size.
            // 1440×900 and 1600×900 share 337.5 because only the height counts. An index outside 0
            // to 5 leaves screen and camera unchanged.
            case 0: Screen.SetResolution(1366, 768, isFullScreen); Camera.main.orthographicSize = 288f; break;
            case 1: Screen.SetResolution(1440, 900, isFullScreen); Camera.main.orthographicSize = 337.5f; break;
            case 2: Screen.SetResolution(1600, 900, isFullScreen); Camera.main.orthographicSize = 337.5f; break;
            case 3: Screen.SetResolution(1680, 1050, isFullScreen); Camera.main.orthographicSize = 393.75f; break;
            case 4: Screen.SetResolution(1920, 1080, isFullScreen); Camera.main.orthographicSize = 405f; break;
            case 5: Screen.SetResolution(2048, 1152, isFullScreen); Camera.main.orthographicSize = 432f; break;
        }
        //set VSync
        if (isVSync)
        {
            // A vSyncCount of 1 waits for each vertical blank, and 0 turns the wait off.
            QualitySettings.vSyncCount = 1;
        }
        else
        {
            QualitySettings.vSyncCount = 0;
        }
        //set Show Items
        if (hasGrids)
        {
            // Grid visibility and the ON/OFF text on child 2 of ButtonShowGrid are set together so
            // the button label matches the map.
            mapGenerator.EnableGrids();
            this.ButtonShowGrid.transform.GetChild(2).GetComponent<Text>().text = "ON";
        }
        else
        {
            mapGenerator.DisableGrids();
            this.ButtonShowGrid.transform.GetChild(2).GetComponent<Text>().text = "OFF";
        }
        //set Grain Effect
        if (hasGrainEffect)
        {
            // Camera.main must carry a CameraFilterPack_Film_Grain component for this line and its
            // counterpart below to work.
            Camera.main.gameObject.GetComponent<CameraFilterPack_Film_Grain>().enabled = true;
        }
        else
        {
            Camera.main.gameObject.GetComponent<CameraFilterPack_Film_Grain>().enabled = false;
        }
        //set Audio
        SetSoundVolume();
        SetAmbientVolume();
        SetMusicVolume();
    }
    /// <summary>
    /// Value 0 means on and any other value means off. The field is stored under its tag in
    /// settings.txt before PressOptionsSettings redraws the page.
    /// </summary>
    public void PressFastAnimation(int value)
    {
        soundClickSelect.Play();
        if (value == 0)
        {
            ES2.Save<bool>(true, "settings.txt?tag=hasFastAnimation");
            hasFastAnimation = true;
        }
        else
        {
            ES2.Save<bool>(false, "settings.txt?tag=hasFastAnimation");
            hasFastAnimation = false;
        }
        PressOptionsSettings();
    }
    /// <summary>
    /// Sets grids from an explicit button (0 on, anything else off). PressShowGrids does the same
    /// work by flipping the current state, so both routes write the same hasGrids tag and the same
    /// label.
    /// </summary>
    public void PressDisplayGrid(int value)
    {
        soundClickSelect.Play();
        if (value == 0)
        {
            ES2.Save<bool>(true, "settings.txt?tag=hasGrids");
            hasGrids = true;
            // Enabling grids here changes the map at once, not just the stored setting.
            mapGenerator.EnableGrids();
            this.ButtonShowGrid.transform.GetChild(2).GetComponent<Text>().text = "ON";
        }
        else
        {
            ES2.Save<bool>(false, "settings.txt?tag=hasGrids");
            hasGrids = false;
            mapGenerator.DisableGrids();
            this.ButtonShowGrid.transform.GetChild(2).GetComponent<Text>().text = "OFF";
        }
        PressOptionsSettings();
    }
    public void PressShowGrids()
    {
        soundClickSelect.Play();
        // The stored flag decides the direction, so two presses bring the grids back to where they
        // started.
        if (hasGrids == false)
        {
            ES2.Save<bool>(true, "settings.txt?tag=hasGrids");
            hasGrids = true;
            mapGenerator.EnableGrids();
            this.ButtonShowGrid.transform.GetChild(2).GetComponent<Text>().text = "ON";
        }
        else
        {
            ES2.Save<bool>(false, "settings.txt?tag=hasGrids");
            hasGrids = false;
            mapGenerator.DisableGrids();
            this.ButtonShowGrid.transform.GetChild(2).GetComponent<Text>().text = "OFF";
        }
        PressOptionsSettings();
    }
    /// <summary>
    /// Reports the follow flag that CameraFollowsGroup flips.
    /// </summary>
    public bool IsCameraFollowGroup()
    {
        return this.isFollowCamera;
    }
    /// <summary>
    /// Flips whether the camera follows the group and relabels ButtonFollowGroupCamear. Nothing is
    /// written to settings.txt here, so the choice lasts only as long as this object does.
    /// </summary>
    public void CameraFollowsGroup()
    {
        soundClickSelect.Play();
        if (this.isFollowCamera == false)
        {
            this.isFollowCamera = true;
            this.ButtonFollowGroupCamear.transform.GetChild(2).GetComponent<Text>().text = "ON";
        }
        else
        {
            this.isFollowCamera = false;
            this.ButtonFollowGroupCamear.transform.GetChild(2).GetComponent<Text>().text = "OFF";
        }
    }
    /// <summary>
    /// This handler and the three after it (auto-unequip, auto-next-turn, tooltips) follow
    /// PressFastAnimation's pattern: 0 stores true, any other value stores false, then the settings
    /// page is redrawn.
    /// </summary>
    public void PressAutoStore(int value)
    {
        soundClickSelect.Play();
        if (value == 0)
        {
            ES2.Save<bool>(true, "settings.txt?tag=hasAutoStore");
            hasAutoStore = true;
        }
        else
        {
            ES2.Save<bool>(false, "settings.txt?tag=hasAutoStore");
            hasAutoStore = false;
        }
        PressOptionsSettings();
    }
    public void PressAutoUnequip(int value)
    {
        soundClickSelect.Play();
        if (value == 0)
        {
            ES2.Save<bool>(true, "settings.txt?tag=hasAutoUnequip");
            hasAutoUnequip = true;
        }
        else
        {
            ES2.Save<bool>(false, "settings.txt?tag=hasAutoUnequip");
            hasAutoUnequip = false;
        }
        PressOptionsSettings();
    }
    public void PressAutoNextTurn(int value)
    {
        soundClickSelect.Play();
        if (value == 0)
        {
            ES2.Save<bool>(true, "settings.txt?tag=hasAutoNextTurn");
            hasAutoNextTurn = true;
        }
        else
        {
            ES2.Save<bool>(false, "settings.txt?tag=hasAutoNextTurn");
            hasAutoNextTurn = false;
        }
        PressOptionsSettings();
    }
    public void PressShowTooltips(int value)
    {
        soundClickSelect.Play();
        if (value == 0)
        {
            ES2.Save<bool>(true, "settings.txt?tag=hasShowTooltips");
            hasShowTooltips = true;
        }
        else
        {
            ES2.Save<bool>(false, "settings.txt?tag=hasShowTooltips");
            hasShowTooltips = false;
        }
        PressOptionsSettings();
    }
    /// <summary>
    /// Steps the auto-feed threshold through three states, 0 (hungry), 1 (very hungry) and 2
    /// (starving), wrapping back to 0. It shows the matching word on child 0 of child 19 of
    /// OptionsSettingsHolder.
    /// </summary>
    public void PressTriggerAutoFeed()
    {
        string hungry = "";
        string veryHungry = "";
        string starvingString = "";
        // Only languages 0 to 2 set the words. Any other value leaves all three strings empty, so
        // the label goes blank.
        if (language == 0)
        {
            hungry = "Hungry"; veryHungry = "very Hungry"; starvingString = "starving";
        }
        if (language == 1)
        {
            hungry = "Hungry"; veryHungry = "very Hungry"; starvingString = "starving";
        }
        if (language == 2)
        {
            hungry = "Hungry"; veryHungry = "very Hungry"; starvingString = "starving";
        }

        // Example: starting at 2, the increment gives 3, which resets to 0, so the label reads the
        // hungry word. The new value is stored only after the label is set.
        autoFeedTrigger++;
        if (autoFeedTrigger > 2)
        {
            autoFeedTrigger = 0;
        }
        if (autoFeedTrigger == 0)
        {
            OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = hungry;
        }
        if (autoFeedTrigger == 1)
        {
            OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = veryHungry;
        }
        if (autoFeedTrigger == 2)
        {
            OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = starvingString;
        }
        // This handler neither plays the click nor calls PressOptionsSettings; the label is
        // updated directly above instead.
        ES2.Save<int>(autoFeedTrigger, "settings.txt?tag=autoFeedTrigger");
    }
    /// <summary>
    /// Switches Screen.fullScreen at once and records the choice. PressResolution and
    /// SetOptionsSettingsVideoAudio pass isFullScreen when they set a size, so later size changes
    /// keep this mode.
    /// </summary>
    public void PressFullScreen(int value)
    {
        soundClickSelect.Play();
        if (value == 0)
        {
            Screen.fullScreen = true;
            ES2.Save<bool>(true, "settings.txt?tag=isFullScreen");
            isFullScreen = true;
        }
        else
        {
            Screen.fullScreen = false;
            ES2.Save<bool>(false, "settings.txt?tag=isFullScreen");
            isFullScreen = false;
        }
        // The field is set before PressOptionsVideo runs, so the redraw sees the new mode.
        PressOptionsVideo();
    }
    /// <summary>
    /// Applies one of six fixed sizes by index. It uses the same sizes and camera zooms as
    /// SetOptionsSettingsVideoAudio, so the two tables must be kept in step.
    /// </summary>
    public void PressResolution(int value)
    {
        soundClickSelect.Play();
        // currentResolution takes the raw value before the switch. An index outside 0 to 5 is
        // therefore still stored and saved while the screen stays as it was.
        currentResolution = value;
        switch (value)
        {
            case 0: Screen.SetResolution(1366, 768, isFullScreen); Camera.main.orthographicSize = 288f; break;
            case 1: Screen.SetResolution(1440, 900, isFullScreen); Camera.main.orthographicSize = 337.5f; break;
            case 2: Screen.SetResolution(1600, 900, isFullScreen); Camera.main.orthographicSize = 337.5f; break;
            case 3: Screen.SetResolution(1680, 1050, isFullScreen); Camera.main.orthographicSize = 393.75f; break;
            case 4: Screen.SetResolution(1920, 1080, isFullScreen); Camera.main.orthographicSize = 405f; break;
            case 5: Screen.SetResolution(2048, 1152, isFullScreen); Camera.main.orthographicSize = 432f; break;
        }
        ES2.Save<int>(currentResolution, "settings.txt?tag=currentResolution");
        PressOptionsVideo();
    }
    /// <summary>
    /// Applies vSync through QualitySettings at once and stores it. SetOptionsSettingsVideoAudio
    /// repeats the same 1/0 mapping when all settings are reapplied.
    /// </summary>
    public void PressVSync(int value)
    {
        soundClickSelect.Play();
        if (value == 0)
        {
            QualitySettings.vSyncCount = 1;
            ES2.Save<bool>(true, "settings.txt?tag=isVSync");
            isVSync = true;
        }
        else
        {
            QualitySettings.vSyncCount = 0;
            ES2.Save<bool>(false, "settings.txt?tag=isVSync");
            isVSync = false;
        }
        PressOptionsVideo();
    }
    /// <summary>
    /// Turns the grain filter on the main camera on or off directly, then stores the flag that
    /// RefreshOptionsVideo uses to mark children 13 and 14.
    /// </summary>
    public void PressGrainEffect(int value)
    {
        soundClickSelect.Play();
        if (value == 0)
        {
            Camera.main.gameObject.GetComponent<CameraFilterPack_Film_Grain>().enabled = true;
            ES2.Save<bool>(true, "settings.txt?tag=hasGrainEffect");
            hasGrainEffect = true;
        }
        else
        {
            Camera.main.gameObject.GetComponent<CameraFilterPack_Film_Grain>().enabled = false;
            ES2.Save<bool>(false, "settings.txt?tag=hasGrainEffect");
            hasGrainEffect = false;
        }
        PressOptionsVideo();
    }
    /// <summary>
    /// Reads the slider passed in by the UI, so the object given must carry a Slider. Each call
    /// updates the label, field, stored value and effect sources, so calling it for every drag step
    /// writes settings.txt at every step.
    /// </summary>
    public void PressSoundChangeValue(GameObject sliderObject)
    {
        float value = sliderObject.GetComponent<Slider>().value;
        OptionsSoundHolder.transform.GetChild(3).GetComponent<Text>().text = "" + (int)(value * 100);
        soundFxVolume = value;
        ES2.Save<float>(soundFxVolume, "settings.txt?tag=soundFxVolume");
        SetSoundVolume();
    }
    /// <summary>
    /// Same steps as the sound slider, for the ambient sources, with the label on child 5.
    /// </summary>
    public void PressAmbientChangeValue(GameObject sliderObject)
    {
        float value = sliderObject.GetComponent<Slider>().value;
        OptionsSoundHolder.transform.GetChild(5).GetComponent<Text>().text = "" + (int)(value * 100);
        ambientFxVolume = value;
        ES2.Save<float>(ambientFxVolume, "settings.txt?tag=ambientFxVolume");
        SetAmbientVolume();
    }
    /// <summary>
    /// Same steps again, for the music sources, with the label on child 7.
    /// </summary>
    public void PressMusicChangeValue(GameObject sliderObject)
    {
        float value = sliderObject.GetComponent<Slider>().value;
        OptionsSoundHolder.transform.GetChild(7).GetComponent<Text>().text = "" + (int)(value * 100);
        musicFxVolume = value;
        ES2.Save<float>(musicFxVolume, "settings.txt?tag=musicFxVolume");
        SetMusicVolume();
    }

    /// <summary>
    /// Copies soundFxVolume onto each effect AudioSource held by the manager, then onto the sounds
    /// of each character group in the map.
    /// </summary>
    public void SetSoundVolume()
    {
        //Notification click sound
        notificationSound.volume = soundFxVolume;
        //Alarms of next turn
        planeCrashAudio.volume = soundFxVolume;
        emergencyRadio.volume = soundFxVolume;
        emergencyRadioZombi.volume = soundFxVolume;
        militaryContactRadioSound.volume = soundFxVolume;
        militaryContactRadioNoChatSound.volume = soundFxVolume;
        planeArriveSound.volume = soundFxVolume;
        planeDepartureSound.volume = soundFxVolume;
        chopperSound.volume = soundFxVolume;
        chopperCrashSound.volume = soundFxVolume;
        //zombie action notifications
        fullInventorySound.volume = soundFxVolume;
        rockstarSound.volume = soundFxVolume;
        drinkSound.volume = soundFxVolume;
        hintSound.volume = soundFxVolume;
        soundClickSelect.volume = soundFxVolume;
        sound_alarmCar.volume = soundFxVolume;
        sound_alarmVault.volume = soundFxVolume;
        sound_Radio.volume = soundFxVolume;
        electricFence_Sound.volume = soundFxVolume;
        ScrapItemSound1.volume = soundFxVolume;
        ScrapItemSound2.volume = soundFxVolume;
        ScrapItemSound3.volume = soundFxVolume;
        ScrapItemSound4.volume = soundFxVolume;
        itemFoundSound.volume = soundFxVolume;
        itemThrowAwaySound.volume = soundFxVolume;
        characterInDangerSound.volume = soundFxVolume;
        outOfAmmoSound.volume = soundFxVolume;
        survivorLeavingSong.volume = soundFxVolume;
        survivorDeadSong.volume = soundFxVolume;
        adrenalineSound.volume = soundFxVolume;
        medkitSound.volume = soundFxVolume;
        pillsSound.volume = soundFxVolume;
        eatSound1.volume = soundFxVolume;
        eatSound2.volume = soundFxVolume;
        eatSound3.volume = soundFxVolume;
        eatSound4.volume = soundFxVolume;
        buildingCompleteSound.volume = soundFxVolume;
        putMineSound.volume = soundFxVolume;
        sound_ZombieBruteAppear1.volume = soundFxVolume;
        sound_ZombieBruteAppear2.volume = soundFxVolume;
        sound_zombieBruteDead.volume = soundFxVolume;
        sound_ZombieHordeHuge.volume = soundFxVolume;
        grenadeThrowSound.volume = soundFxVolume;
        grenadeExplosionSound.volume = soundFxVolume;
        molotovThrowSound.volume = soundFxVolume;
        molotovExplosionSound.volume = soundFxVolume;
        femaleDeath1Sound.volume = soundFxVolume;
        femaleDeath2Sound.volume = soundFxVolume;
        femaleDeath3Sound.volume = soundFxVolume;
        femaleDeath4Sound.volume = soundFxVolume;
        femaleDeath5Sound.volume = soundFxVolume;
        femaleDeath6Sound.volume = soundFxVolume;
        femaleDeath7Sound.volume = soundFxVolume;
        femaleDeath8Sound.volume = soundFxVolume;
        maleDeath1Sound.volume = soundFxVolume;
        maleDeath2Sound.volume = soundFxVolume;
        maleDeath3Sound.volume = soundFxVolume;
        maleDeath4Sound.volume = soundFxVolume;
        maleDeath5Sound.volume = soundFxVolume;
        maleDeath6Sound.volume = soundFxVolume;
        maleDeath7Sound.volume = soundFxVolume;
        maleDeath8Sound.volume = soundFxVolume;
        maleDeath9Sound.volume = soundFxVolume;
        maleDeath10Sound.volume = soundFxVolume;
        maleDeath11Sound.volume = soundFxVolume;
        maleDeath12Sound.volume = soundFxVolume;
        maleDeath13Sound.volume = soundFxVolume;
        //Personality sound changing
        for (int i = 0; i < mapGenerator.GetListOfCharactersGroup().Count; i++)
        {
            mapGenerator.GetListOfCharactersGroup()[i].GetComponent<CharacterGroup>().SetVolumeSounds(soundFxVolume);
        }
    }
    /// <summary>
    /// Wind and rain loops take the ambient volume, kept apart from effects and music.
    /// </summary>
    public void SetAmbientVolume()
    {
        windSound.volume = ambientFxVolume;
        rainLightSound.volume = ambientFxVolume;
        rainMediumSound.volume = ambientFxVolume;
        rainHeavySound.volume = ambientFxVolume;
    }
    /// <summary>
    /// Every music track, including the boss track, shares the music volume.
    /// </summary>
    public void SetMusicVolume()
    {
        music1.volume = musicFxVolume;
        music2.volume = musicFxVolume;
        music3.volume = musicFxVolume;
        music4.volume = musicFxVolume;
        musicZombieBruteBoss.volume = musicFxVolume;
    }

    public void PressSaveGame()
    {
        // The saving text is switched on before the coroutine starts, so it stays visible during
        // the realtime wait.
        savingGameText.SetActive(true);
        StartCoroutine("ExitGameplay");
    }
    /// <summary>
    /// Child 4 of the quit panel is shown first. The realtime wait gives it time to draw and lets
    /// SaveLateGame, started with the exit, write the save (it waits 0.2 s) before the scene load
    /// starts. Realtime is used so the wait still ends when timeScale is 0.
    /// </summary>
    IEnumerator ExitGameplay()
    {
        QuitConfirmationPanel.transform.GetChild(4).gameObject.SetActive(true);
        yield return new WaitForSecondsRealtime(.25f);
        SceneManager.LoadSceneAsync("menu");
    }
    /// <summary>
    /// Only opens the confirmation panel; the yes and no handlers decide what follows.
    /// </summary>
    public void PressExitToMenu()
    {
        QuitConfirmationPanel.SetActive(true);
    }
    /// <summary>
    /// Clears the saved run before the menu loads: the save file is deleted and hasSavedGame is
    /// stored as false, so settings no longer report a saved game.
    /// </summary>
    public void PressTryAgain()
    {
        ES2.Delete("savegame.txt");
        ES2.Save<bool>(false, "settings.txt?tag=hasSavedGame");
        PlayerPrefs.SetInt("isFromRetry", 1);
        SceneManager.LoadSceneAsync("menu");
    }
    /// <summary>
    /// Both coroutines are started by name, so each must exist on this class under exactly that
    /// name. After a rename, StartCoroutine finds no method and that coroutine does not run.
    /// </summary>
    public void PressYesExitApplication()
    {
        StartCoroutine("SaveLateGame");
        StartCoroutine("ExitGameplay");
    }
    public void PressNoExitApplication()
    {
        QuitConfirmationPanel.SetActive(false);
    }
    /// <summary>
    /// Shows the same quit-panel child as ExitGameplay and waits 0.1 s of real time so it can draw,
    /// then quits. Application.Quit has no effect inside the editor.
    /// </summary>
    IEnumerator SaveGameRoutine()
    {
        QuitConfirmationPanel.transform.GetChild(4).gameObject.SetActive(true);
        yield return new WaitForSecondsRealtime(.1f);
        Application.Quit();
    }


    /// <summary>
    /// SetGameRules plays the click sound whatever value it receives, so both rules buttons sound
    /// the same.
    /// </summary>
    public void PressGameRulesButton()
    {
        SetGameRules(0);
    }
    public void PressCloseGameRules()
    {
        soundClickSelect.Play();
    }

    public void SetGameRules(int value)
    {
        soundClickSelect.Play();
    }
    /// <summary>
    /// Returns a notification object to fill in. The first inactive child of NotificationArea is
    /// reused, and a new prefab instance is made only when there are no children or every child is
    /// active. The pool therefore grows to the largest number shown at once.
    /// </summary>
    GameObject CreateNotificationOrReUseAndReturn()
    {
        if (NotificationArea.transform.childCount == 0)
        {
            GameObject newNotification = Instantiate(notificationPrefab, new Vector3(0, 0, 0), Quaternion.identity);
            newNotification.transform.SetParent(NotificationArea.transform);
            // Scale is reset to 1 after parenting, because SetParent keeps world scale by default
            // and the new item would otherwise take on a scale set by its parent's transform.
            newNotification.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
            return newNotification;
        }
        else
        {
            // ReturnNoActivatedNotifications is called twice, but nothing changes between the
            // calls, so the second call returns the same child as the first.
            if (ReturnNoActivatedNotifications() != null)
            {
                return ReturnNoActivatedNotifications();
            }
            else
            {
                GameObject newNotification = Instantiate(notificationPrefab, new Vector3(0, 0, 0), Quaternion.identity);
                newNotification.transform.SetParent(NotificationArea.transform);
                newNotification.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                return newNotification;
            }
        }

    }

    /// <summary>
    /// Scans children in order and returns the first whose NotificationScript has isActivated
    /// false, or null when every child is active. Each child must carry a NotificationScript.
    /// </summary>
    GameObject ReturnNoActivatedNotifications()
    {
        for (int i = 0; i < NotificationArea.transform.childCount; i++)
        {
            if (NotificationArea.transform.GetChild(i).GetComponent<NotificationScript>().isActivated == false)
            {
                return NotificationArea.transform.GetChild(i).gameObject;
            }
        }
        return null;
    }

    /// <summary>
    /// Fills a notification for a bitten character. The portrait index comes from the character's
    /// list position, the text is chosen by language and pronoun, and type 0 ties the notification
    /// to the group.
    /// </summary>
    public void SetNotificationWasInfected(GameObject characterGroup, string characterName, bool isFemale, int indexOfCharacterInList)
    {
        GameObject newNotification = CreateNotificationOrReUseAndReturn();
        newNotification.GetComponent<NotificationScript>().SetIndexOfPortraitToShow(indexOfCharacterInList);

        // The name is wrapped in a rich-text color tag. Languages other than 0 to 2 set no tooltip
        // text at all.
        if (language == 0)
        {
            if (isFemale)
            {
                newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> was bitten by a zombie, take action before she dies");
            }
            else
            {
                newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> was bitten by a zombie, take action before he dies.");
            }
        }
        if (language == 1)
        {
            if (isFemale)
            {
                newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> fue mordida por un zombie, tome medidas antes que muera.");
            }
            else
            {
                newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> fue mordido por un zombie, tome medidas antes que muera.");
            }
        }
        if (language == 2)
        {
            if (isFemale)
            {
                newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> foi mordida por um zumbi, faça algo antes que morra.");
            }
            else
            {
                newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> foi mordido por um zumbi, faça algo antes que morra.");
            }
        }
        // Type 0 marks an infection; SetNotificationFoundNewItem uses 1.
        newNotification.GetComponent<NotificationScript>().SetTypeOfNotification(0, characterGroup);
    }
    /// <summary>
    /// Uses typeOfItem both as the portrait index and to choose the text. Melee (0) and firearm (6)
    /// both add to the weapons total, and clothes and accessories have their own totals.
    /// Consumables, resources and food add to no total.
    /// </summary>
    public void SetNotificationFoundNewItem(GameObject characterGroup, int indexOfCharacterWhoGotTheLoot, string characterName, int typeOfItem)//typeOfItem 0-melee, 1-clothe, 2-accessory, 3-consumable, 4-resource, 5-food, 6-firearm
    {
        GameObject newNotification = CreateNotificationOrReUseAndReturn();
        newNotification.GetComponent<NotificationScript>().SetIndexOfPortraitToShow(typeOfItem);

        // A typeOfItem outside 0 to 6 matches no case, so no total changes and no text is set,
        // though the portrait and type are still applied.
        switch (typeOfItem)
        {
            case 0:
                AddCountToTotalWeaponsFound(1);
                if (language == 0)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> found a Melee Weapon.");
                }
                if (language == 1)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró una Arma cuerpo a cuerpo.");
                }
                if (language == 2)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou uma Arma branca.");
                }
                break;
            case 1:
                AddCountToTotalClothesFound(1);
                if (language == 0)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> found a Cloth.");
                }
                if (language == 1)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró Ropa.");
                }
                if (language == 2)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou Roupa.");
                }
                break;
            case 2:
                AddCountToTotalAccessoriesFound(1);
                if (language == 0)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> found an Acessory.");
                }
                if (language == 1)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró Accesorio.");
                }
                if (language == 2)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou um Acessório.");
                }
                break;
            case 3:
                if (language == 0)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> found a Consumable.");
                }
                if (language == 1)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró un Consumible.");
                }
                if (language == 2)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou um Consumível.");
                }
                break;
            case 4:
                if (language == 0)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> found a Resource.");
                }
                if (language == 1)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró un Recurso.");
                }
                if (language == 2)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou um Recurso.");
                }
                break;
            case 5:
                if (language == 0)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> found Food.");
                }
                if (language == 1)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró Comida.");
                }
                if (language == 2)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou Comida.");
                }
                break;
            case 6:
                AddCountToTotalWeaponsFound(1);
                if (language == 0)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> found a Firearm.");
                }
                if (language == 1)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontró una Arma de fuego.");
                }
                if (language == 2)
                {
                    newNotification.GetComponent<NotificationScript>().SetTextOfTooltip("<color=#ffdb00>" + characterName + "</color> encontrou uma Arma de fogo.");
                }
                break;
        }
        // Type 1 marks a found item, as against 0 for an infection.
        newNotification.GetComponent<NotificationScript>().SetTypeOfNotification(1, characterGroup);
    }
}
