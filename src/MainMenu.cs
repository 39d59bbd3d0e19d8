using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The main menu (scene "menu", tagged "mainmenu"). It loads the texts of the chosen language,
/// holds the six survivors the new game starts with (slot i is CharacterEditorSurvivor number i),
/// and starts a new game or continues the saved one in the game scene.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public GameObject TooltipButton;
    public GameObject TooltipProfessions;

    private int language;
    private int gameDifficulty;
    private List<CharacterStats> survivors = new List<CharacterStats>();

    private static readonly string[] languageFiles = { "localizedText_en", "localizedText_es", "localizedText_pt" };
    private const int numberOfSurvivorSlots = 6;
    private const int numberOfProfessions = 16;
    private const int numberOfPortraits = 40;

    void Start()
    {
        if (ES2.Exists("settings.txt?tag=language"))
        {
            language = ES2.Load<int>("settings.txt?tag=language");
        }
        if (ES2.Exists("settings.txt?tag=gameDifficulty"))
        {
            gameDifficulty = ES2.Load<int>("settings.txt?tag=gameDifficulty");
        }
        LocalizationManager.instance.LoadLocalizedText(languageFiles[language]);
        RandomizeSurvivors();

        // A retry from the lose screen (GameManager.PressTryAgain) goes straight into a new game.
        if (PlayerPrefs.GetInt("isFromRetry") == 1)
        {
            PlayerPrefs.SetInt("isFromRetry", 0);
            PressNewGame();
        }
    }

    public int GetLanguage()
    {
        return language;
    }

    /// <summary>
    /// Profession i is perk 50 + i.
    /// </summary>
    public string[] GetProfessionsNameList()
    {
        return Enumerable.Range(0, numberOfProfessions).Select(i => LocalizationManager.instance.GetLocalizedValue("professionNameList" + i)).ToArray();
    }

    public string[] GetProfessionsDescList()
    {
        return Enumerable.Range(0, numberOfProfessions).Select(i => LocalizationManager.instance.GetLocalizedValue("professionDescList" + i)).ToArray();
    }

    public void PressLanguage(int newLanguage)
    {
        language = newLanguage;
        ES2.Save(language, "settings.txt?tag=language");
        LocalizationManager.instance.LoadLocalizedText(languageFiles[language]);
    }

    public void PressGameDifficulty(int newGameDifficulty)
    {
        gameDifficulty = newGameDifficulty;
    }

    /// <summary>
    /// Each slot gets a portrait of its own, the name that goes with it, a random profession and
    /// random stats.
    /// </summary>
    public void RandomizeSurvivors()
    {
        List<int> portraits = Enumerable.Range(0, numberOfPortraits).ToList();
        survivors.Clear();
        for (int i = 0; i < numberOfSurvivorSlots; i++)
        {
            int portrait = portraits[Random.Range(0, portraits.Count)];
            portraits.Remove(portrait);
            CharacterStats survivor = new CharacterStats();
            survivor.SetCharacterID(portrait);
            survivor.SetNameByID();
            survivor.RandomProfession();
            survivors.Add(survivor);
        }
    }

    /// <summary>
    /// A click on a slot's portrait gives it the next portrait that no other slot has, with the name
    /// that goes with it.
    /// </summary>
    public void PressChangePortrait(CharacterEditorSurvivor slot)
    {
        CharacterStats survivor = survivors[slot.survivorNumber];
        int portrait = survivor.characterID;
        do
        {
            portrait = (portrait + 1) % numberOfPortraits;
        }
        while (survivors.Any(s => s.characterID == portrait));
        survivor.SetCharacterID(portrait);
        survivor.SetNameByID();
    }

    /// <summary>
    /// Writes what the new game reads: the survivors in the customSurvivor format that
    /// CharacterGroup reads (portrait,name,profession,str,spd,foc,end,int; one per slot), the
    /// difficulty and language, and no saved game.
    /// </summary>
    public void PressNewGame()
    {
        string customSurvivor = string.Join(";", survivors.Select(s => s.characterID + "," + s.CharacterName + "," + (s.GetPerkList()[0] - 50) + "," +
            s.GetBaseStrength() + "," + s.GetBaseSpeed() + "," + s.GetBaseFocus() + "," + s.GetBaseEndurance() + "," + s.GetBaseIntelligence()));
        ES2.Save(customSurvivor, "settings.txt?tag=customSurvivor");
        ES2.Save(gameDifficulty, "settings.txt?tag=gameDifficulty");
        ES2.Save(language, "settings.txt?tag=language");
        ES2.Save(false, "settings.txt?tag=hasSavedGame");
        ES2.Delete("savegame.txt");
        SceneManager.LoadSceneAsync("game");
    }

    /// <summary>
    /// Only a game saved and not lost since can be continued; otherwise nothing happens.
    /// </summary>
    public void PressContinue()
    {
        if (ES2.Exists("settings.txt?tag=hasSavedGame") && ES2.Load<bool>("settings.txt?tag=hasSavedGame"))
        {
            SceneManager.LoadSceneAsync("game");
        }
    }
}
