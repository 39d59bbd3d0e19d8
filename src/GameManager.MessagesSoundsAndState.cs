/*
 * Builds localized console messages, looks up localized profession and stat names, and plays
 * randomized or event-specific sounds for the game manager, then declares a block of shared state
 * fields. Each SetMessage method picks one of three hard-coded strings by the language field (0, 1
 * or 2) and hands it to the SetTextConsoleScrollCorrect coroutine. The name lookups go through
 * LocalizationManager.instance instead. The bitten and sad-song methods start coroutines that fade
 * the current music out, play a cue, wait in real time and fade the same music field back in.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Each language check is a separate if, so a language value other than 0, 1 or 2 leaves the
    /// message empty and the empty string is still sent to the console coroutine; every SetMessage
    /// method below follows the same pattern.
    /// </summary>
    public void SetMessageRobbedSurvivorNPC()
    {

        string messageToScreen = "";

        if (language == 0)
        {
            messageToScreen = "<color=#ffdb00>You successfully acquired a new survivor</color>";
        }
        if (language == 1)
		{
			messageToScreen = "<color=#ffdb00>Has adquirido con éxito un nuevo sobreviviente</color>";
		}
		if (language == 2)
		{
			messageToScreen = "<color=#ffdb00>Você adquiriu com sucesso um novo sobrevivente</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(messageToScreen));
    }
    public void SetMessageGrabbedSupplies()
    {
		string messageToScreen = "";

		if (language == 0)
		{
			messageToScreen = "<color=#ffdb00>You grabbed the supplies.</color>";
		}
		if (language == 1)
		{
			messageToScreen = "<color=#ffdb00>Agarraste los suministros.</color>";
		}
		if (language == 2)
		{
			messageToScreen = "<color=#ffdb00>Você pegou os suprimentos.</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(messageToScreen));
	}

	public void SetMessageRecoveryMilitaryCodes()
	{

		string messageToScreen = "";

		if (language == 0)
		{
			messageToScreen = "You secured the <color=#ffdb00>Military Radio Codes</color>";
		}
		if (language == 1)
		{
			messageToScreen = "Aseguraste los <color=#ffdb00>Códigos de Radio Militar</color>";
		}
		if (language == 2)
		{
			messageToScreen = "Você assegurou os <color=#ffdb00>Códigos de Rádio Militar</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(messageToScreen));
	}
	public void SetMessageRecoveryZResearchInformation()
	{

		string messageToScreen = "";

		if (language == 0)
		{
			messageToScreen = "You recovered the <color=#ffdb00>Z Research Information</color>";
		}
		if (language == 1)
		{
			messageToScreen = "Recuperaste la <color=#ffdb00>Información de Investigación Z</color>";
		}
		if (language == 2)
		{
			messageToScreen = "Você recuperou as <color=#ffdb00>Informações de Pesquisa Z</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(messageToScreen));
	}
	public void SetMessageRecoveryRadioTransmitter()
	{

		string messageToScreen = "";

		if (language == 0)
		{
			messageToScreen = "You recovered the <color=#ffdb00>Advanced Radio Transmitter</color>";
		}
		if (language == 1)
		{
			messageToScreen = "Recuperaste el <color=#ffdb00>Transmisor de Radio Avanzado</color>";
		}
		if (language == 2)
		{
			messageToScreen = "Você recuperou o <color=#ffdb00>Transmissor de Rádio Avançado</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(messageToScreen));
	}

	public void SetMessageRecoverySatDish()
	{
		string messageToScreen = "";

		if (language == 0)
		{
			messageToScreen = "You obtained the <color=#ffdb00>Advanced Satellite Dish</color>";
		}
		if (language == 1)
		{
			messageToScreen = "Has obtenido la <color=#ffdb00>Antena Parabólica Avanzada</color>";
		}
		if (language == 2)
		{
			messageToScreen = "Você obteve a <color=#ffdb00>Antena Parabólica Avançada</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(messageToScreen));
	}
	/// <summary>
	/// fullInventorySound plays before the warning text is chosen, so the sound fires even when no
	/// language branch matches.
	/// </summary>
	public void SetMessageCharMustBeAmputeeToEquip()
	{
		fullInventorySound.Play();

		string messageToScreen = "";

		if (language == 0)
		{
			messageToScreen = "<color=#FF0000FF>Only amputee survivors can equip a prosthetics.</color>";
		}
		if (language == 1)
		{
			messageToScreen = "<color=#FF0000FF>Solo el amputado puede equipar una prótesis.</color>";
		}
		if (language == 2)
		{
			messageToScreen = "<color=#FF0000FF>Somente um amputado pode equipar uma prótese.</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(messageToScreen));
	}


	//Used according to profession ID, HAVE TRANSLATIONS
	public string GetProfession(int professionID)
	{
		// Profession IDs 50 to 65 map in order to the keys professionNameList0 to
		// professionNameList15, so ID 53 reads professionNameList3; any ID outside that range
		// returns an empty string.
		string professionName = "";

		if (professionID == 50)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList0");
		}

		if (professionID == 51)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList1");
		}

		if (professionID == 52)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList2");
		}

		if (professionID == 53)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList3");
		}

		if (professionID == 54)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList4");
		}

		if (professionID == 55)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList5");
		}

		if (professionID == 56)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList6");
		}

		if (professionID == 57)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList7");
		}

		if (professionID == 58)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList8");
		}

		if (professionID == 59)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList9");
		}

		if (professionID == 60)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList10");
		}

		if (professionID == 61)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList11");
		}

		if (professionID == 62)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList12");
		}

		if (professionID == 63)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList13");
		}

		if (professionID == 64)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList14");
		}

		if (professionID == 65)
		{
			professionName = LocalizationManager.instance.GetLocalizedValue("professionNameList15");
		}

		return professionName;
	}




	public string GetStatName(int stat)
	{
		// Stat indexes 0 to 4 map to the keys str, spd, foc, end and int; any other index returns
		// an empty string.
		string statName = "";

		if (stat == 0)
		{
			statName = LocalizationManager.instance.GetLocalizedValue("str");
		}

		if (stat == 1)
		{
			statName = LocalizationManager.instance.GetLocalizedValue("spd");
		}

		if (stat == 2)
		{
			statName = LocalizationManager.instance.GetLocalizedValue("foc");
		}

		if (stat == 3)
		{
			statName = LocalizationManager.instance.GetLocalizedValue("end");
		}

		if (stat == 4)
		{
			statName = LocalizationManager.instance.GetLocalizedValue("int");
		}

		return statName;
	}
    public void GetScrapSound()
    {
        // The integer overload of Random.Range excludes its maximum, so this yields 0 to 3 and
        // each of the four scrap sounds has a one-in-four chance.
        int random = UnityEngine.Random.Range(0, 4);
        if (random == 0)
        {
            ScrapItemSound1.Play();
        }
        if (random == 1)
        {
            ScrapItemSound2.Play();
        }

        if (random == 2)
        {
            ScrapItemSound3.Play();
        }
        if (random == 3)
        {
            ScrapItemSound4.Play();
        }

    }

    public void GetRandomFemaleDeathSound()
    {

        // Range(0, 8) gives 0 to 7, one case per female death clip, so every roll plays exactly
        // one sound.
        int randomSound = UnityEngine.Random.Range(0, 8);

        switch (randomSound)
        {
            case 0:
                femaleDeath1Sound.Play();
                break;
            case 1:
                femaleDeath2Sound.Play();
                break;
            case 2:
                femaleDeath3Sound.Play();
                break;
            case 3:
                femaleDeath4Sound.Play();
                break;
            case 4:
                femaleDeath5Sound.Play();
                break;
            case 5:
                femaleDeath6Sound.Play();
                break;
            case 6:
                femaleDeath7Sound.Play();
                break;
            case 7:
                femaleDeath8Sound.Play();
                break;
        }


    }
    public void GetRandomMaleDeathSound()
    {
        // Range(0, 13) gives 0 to 12, matching the thirteen male clips one to one, so adding a
        // clip means raising this bound and adding a case.
        int randomSound = UnityEngine.Random.Range(0, 13);

        switch (randomSound)
        {
            case 0:
                maleDeath1Sound.Play();
                break;
            case 1:
                maleDeath2Sound.Play();
                break;
            case 2:
                maleDeath3Sound.Play();
                break;
            case 3:
                maleDeath4Sound.Play();
                break;
            case 4:
                maleDeath5Sound.Play();
                break;
            case 5:
                maleDeath6Sound.Play();
                break;
            case 6:
                maleDeath7Sound.Play();
                break;
            case 7:
                maleDeath8Sound.Play();
                break;
            case 8:
                maleDeath9Sound.Play();
                break;

            case 9:
                maleDeath10Sound.Play();
                break;

            case 10:
                maleDeath11Sound.Play();
                break;

            case 11:
                maleDeath12Sound.Play();
                break;

            case 12:
                maleDeath13Sound.Play();
                break;
        }

    }

    public void GetSoundWhenBittenByZombie()
    {
        // Started by name, so the string must match the coroutine method's name exactly for it to
        // run.
        StartCoroutine("BittenSoundFunctionSound");
    }

    IEnumerator BittenSoundFunctionSound()
    {
        // The fade-out runs as its own coroutine and is not awaited, so the danger cue starts
        // right away while the music fades alongside it.
        StartCoroutine(FadeOutSound(currentMusicPlaying, 0.1f));
        characterInDangerSound.Play();
        // WaitForSecondsRealtime ignores Time.timeScale, so the music returns after four real
        // seconds even while the game is paused or sped up; currentMusicPlaying is read again
        // afterwards, so if it changed during the wait the newer track is the one faded in.
        yield return new WaitForSecondsRealtime(4f);
        StartCoroutine(FadeInSound(currentMusicPlaying, 2f));
    }
    public void PlaySurvivorLeavingSadSong()
    {
        // Returns at once; the delay, fade and song play out over the following seconds inside the
        // coroutine.
        StartCoroutine("SurvivorLeavingSadSong");
    }

    IEnumerator SurvivorLeavingSadSong()
    {
        // Waits one real second before lowering the music, then gives the leaving song seven
        // seconds before the music fades back in.
        yield return new WaitForSecondsRealtime(1f);

        StartCoroutine(FadeOutSound(currentMusicPlaying, 0.1f));
        survivorLeavingSong.Play();
        yield return new WaitForSecondsRealtime(7f);
        StartCoroutine(FadeInSound(currentMusicPlaying, 2f));
    }

    public void PlaySurvivorDeadSadSong()
    {
        StartCoroutine("SurvivorDeadSadSong");
    }

    IEnumerator SurvivorDeadSadSong()
    {
        yield return new WaitForSecondsRealtime(1f);

        StartCoroutine(FadeOutSound(currentMusicPlaying, 0.1f));
        survivorDeadSong.Play();
        // The dead song holds the music down for 12.5 real seconds, longer than the seven used for
        // a survivor leaving.
        yield return new WaitForSecondsRealtime(12.5f);
        // Nothing here stops survivorDeadSong, so if that clip runs past 12.5 seconds it overlaps
        // the returning music.
        StartCoroutine(FadeInSound(currentMusicPlaying, 2f));

    }

    public void SetConsumeItemSound(int indexOfConsumedItem)
    {
        // Indexes 6000 and 6004 to 6009 play a random eat sound, 6001 and 6010 the medkit sound,
        // 6002, 6011 and 6012 the adrenaline sound, and 6003 the pills sound; any other index
        // matches no case and plays nothing.
        switch (indexOfConsumedItem)
        {
            //food
            case 6000:
                PlayRandomEatSound();
                break;

            //medikit
            case 6001:
                medkitSound.Play();
                break;

            //adrenaline
            case 6002:
                adrenalineSound.Play();
                break;

            //pills
			case 6003:
				pillsSound.Play();
				break;

			case 6004:
				PlayRandomEatSound();
				break;

			case 6005:
				PlayRandomEatSound();
				break;

			case 6006:
				PlayRandomEatSound();
				break;

			case 6007:
				PlayRandomEatSound();
				break;

			case 6008:
				PlayRandomEatSound();
				break;

			case 6009:
				PlayRandomEatSound();
				break;

			case 6010:
				medkitSound.Play();
				break;

			case 6011:
				adrenalineSound.Play();
				break;

			case 6012:
				adrenalineSound.Play();
				break;

        }
    }

    public void PlayRandomEatSound()
    {
        // Range(0, 31) gives 0 to 30: the bands 0 to 9, 10 to 19 and 20 to 29 each pick one of the
        // first three clips with 10 in 31 odds, while only 30 plays eatSound4, a 1 in 31 chance.
        int random = UnityEngine.Random.Range(0, 31);

        if (random < 10)
        {
            eatSound1.Play();
        }

        if (random >= 10 && random < 20)
        {
            eatSound2.Play();
        }

        if (random >= 20 && random < 30)
        {
            eatSound3.Play();
        }

        if(random == 30)
        {
            eatSound4.Play();
        }
    }

    void PlayBruteZombieAppear()
    {
        // Range(0, 2) returns 0 or 1, an even pick between the two brute appearance clips.
        switch (UnityEngine.Random.Range(0, 2))
        {
            case 0:
                sound_ZombieBruteAppear1.Play();
                break;

            case 1:
                sound_ZombieBruteAppear2.Play();
                break;
        }
    }
    List<string> survivorGroupNames = new List<string>();
	List<string> encampmentNames = new List<string>();

	int autoFeedTrigger = 1;
	int characterMaxLimit = 20;
	int maxCharacterID = 40;

	List<int> PossiblePlayerCharactersListOfIDs = new List<int>();
	List<int> PossibleNPCnameAndFlagIDs = new List<int>();


	public List<int> encampmentSelectedItems = new List<int>();
	/// <summary>
	/// These selection indexes, like the other int fields below that start at -1, begin at a value
	/// no 0-based list index can take.
	/// </summary>
	public int currentEncampmentBuildingOpen = -1;
	public int numberOfEquipmentWithMouseOver = -1;

	List<int> questList = new List<int>();
	int npcSurvivorEncampments = 6;

	bool npcRespawn = true;
	int itemQuantity = 1;

	List<AudioSource> trackList = new List<AudioSource>();

	/// <summary>
	/// Each speech array has its length fixed here, and every slot starts null; writing past these
	/// lengths throws IndexOutOfRangeException.
	/// </summary>
	string[] philosopherSpeeches = new string[8];
	string[] lowHpTalk = new string[5];
	string[] afterBuildingAWall = new string[1];
	string[] afterBuildingSpiked = new string[1];
	string[] afterBuildingHouse = new string[1];
	string[] restInPeace = new string[3];
	string[] killBossSpeech = new string[1];
	string[] foundGunSpeech = new string[2];
	string[] hungerLowSpeech = new string[4];
	string[] foundWeapon = new string[4];
	string[] explosionBoom = new string[4];
	string[] politicianTalk = new string[4];
	string[] randomChat = new string[5];



	bool canPassTurnByAutoTurn = true;

	int currentEncampmentExtensionBuildingOpen = -1;

	List<int> indexOfItemsSelectedToThrowAway = new List<int>();

	public List<CharacterStats> aux_currentListOfSelectedChars = new List<CharacterStats>();
	public List<CharacterStats> aux_destinyListOfChars = new List<CharacterStats>();
	List<Item> aux_itemOnListOfSelectedChars = new List<Item>();
	List<Item> aux_itemsOnDestinyListOfChars = new List<Item>();

	int selectedLocationDropZone = -1;

	int selectedPerkToAdd = -1;

	int currentRuleOpen = -1;
	int mainQuestSelected = -1;

	/// <summary>
	/// The option flags all start true and the three volume levels start at full scale, 1f.
	/// </summary>
	bool hasFastAnimation = true;
	bool hasAutoStore = true;
	bool hasAutoUnequip = true;
	bool hasShowTooltips = true;
	float soundFxVolume = 1f;
	float ambientFxVolume = 1f;
	float musicFxVolume = 1f;

	int maxNotifications = 20;

	int chooseDiplomacy = -1;

	int currentStance = -1;

	int messageToPlayerEvent = -1;
	bool isConsoleMessageWhiteText = true;
}
