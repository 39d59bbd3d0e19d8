using System.Linq;
using UnityEngine;

/// <summary>
/// GameManager's start. It finds the map generator, reads what the options panel and the main menu
/// wrote to settings.txt, fills the lists the game reads, sets the texts of the language, and then
/// builds a new world or loads the saved one. Update turns the hotkeys that the game's texts name
/// into the buttons' handlers.
/// </summary>
public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Quest slots 0 to 8 are read and written by index.
	/// </summary>
	private const int numberOfQuests = 9;

	/// <summary>
	/// The NPC survivor groups and their encampments, by the id that also picks the gang flag.
	/// </summary>
	private static readonly string[] npcSurvivorGroupNames = { "Black Hounds", "Rust Riders", "Iron Saints", "Red Wolves", "Grave Diggers", "Night Crows", "Steel Vipers", "Dust Kings", "Bone Collectors", "Lost Sons", "Ash Walkers", "Wild Dogs" };
	private static readonly string[] npcSurvivorEncampmentNames = { "Kennel", "Scrapyard", "Sanctuary", "Den", "Cemetery", "Nest", "Pit", "Dunes", "Ossuary", "Haven", "Cinder Camp", "Pound" };

	void Awake()
	{
		mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
	}

	void Start()
	{
		language = LoadSetting("language", language);
		gameDifficulty = LoadSetting("gameDifficulty", gameDifficulty);
		hasFastAnimation = LoadSetting("hasFastAnimation", hasFastAnimation);
		hasGrids = LoadSetting("hasGrids", hasGrids);
		hasAutoStore = LoadSetting("hasAutoStore", hasAutoStore);
		hasAutoUnequip = LoadSetting("hasAutoUnequip", hasAutoUnequip);
		hasAutoNextTurn = LoadSetting("hasAutoNextTurn", hasAutoNextTurn);
		hasShowTooltips = LoadSetting("hasShowTooltips", hasShowTooltips);
		autoFeedTrigger = LoadSetting("autoFeedTrigger", autoFeedTrigger);
		isFullScreen = LoadSetting("isFullScreen", isFullScreen);
		currentResolution = LoadSetting("currentResolution", currentResolution);
		isVSync = LoadSetting("isVSync", isVSync);
		hasGrainEffect = LoadSetting("hasGrainEffect", hasGrainEffect);
		soundFxVolume = LoadSetting("soundFxVolume", soundFxVolume);
		ambientFxVolume = LoadSetting("ambientFxVolume", ambientFxVolume);
		musicFxVolume = LoadSetting("musicFxVolume", musicFxVolume);
		scrapConfirmation = LoadSetting("scrapConfirmation", scrapConfirmation);

		questList.AddRange(Enumerable.Repeat(0, numberOfQuests));
		PossiblePlayerCharactersListOfIDs.AddRange(Enumerable.Range(0, maxCharacterID));
		survivorGroupNames.AddRange(npcSurvivorGroupNames);
		encampmentNames.AddRange(npcSurvivorEncampmentNames);
		PossibleNPCnameAndFlagIDs.AddRange(Enumerable.Range(0, npcSurvivorGroupNames.Length));

		SetLanguage();

		if (LoadSetting("hasSavedGame", false))
		{
			mapGenerator.BuildLoadGame();
		}
		else
		{
			mapGenerator.BuildGrid();
		}
		SetOptionsSettingsVideoAudio();

		// The music plays one of its four tracks, unless a loaded brute brought back its own;
		// events duck and restore the one playing.
		trackList.AddRange(new[] { music1, music2, music3, music4 });
		if (currentMusicPlaying == null)
		{
			SetCurrentMusicPlaying(trackList[Random.Range(0, trackList.Count)]);
			currentMusicPlaying.Play();
		}
	}

	private static T LoadSetting<T>(string tag, T valueIfMissing)
	{
		return ES2.Exists("settings.txt?tag=" + tag) ? ES2.Load<T>("settings.txt?tag=" + tag) : valueIfMissing;
	}

	/// <summary>
	/// E inventory, Q the action of the selected group's tile, Z split/join, X and V the next
	/// survivor, C the previous one. Return opens the code field and, on the open field, ends the
	/// typing as the field's own submit would. Not while a name or the code is being typed.
	/// </summary>
	void Update()
	{
		if (GetIsEditingName())
		{
			return;
		}
		if (Input.GetKeyDown(KeyCode.Return))
		{
			if (InputCodeField.activeSelf)
			{
				InputText();
			}
			else
			{
				InputCodeField.SetActive(true);
			}
			return;
		}
		if (InputCodeField.activeSelf)
		{
			return;
		}
		// The other keys act on the selected group, as their buttons do.
		if (mapGenerator.selectedCharacterGroup == null)
		{
			return;
		}
		if (Input.GetKeyDown(KeyCode.E))
		{
			OnClick_OpenInventory(true);
		}
		if (Input.GetKeyDown(KeyCode.Q))
		{
			if (ButtonEnterLocation.activeSelf)
			{
				OnClick_EnterLocation();
			}
			else if (ButtonManageEncampment.activeSelf)
			{
				OnClick_ManageEncampment();
			}
			else if (ButtonBuildEncampment.activeSelf)
			{
				OnClick_SetEncampment();
			}
			else if (ButtonCollectWood.activeSelf)
			{
				PressCollectWood();
			}
		}
		if (Input.GetKeyDown(KeyCode.Z))
		{
			OnPressSplitJoinGroup();
		}
		if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.V))
		{
			PressNextPortrait();
		}
		if (Input.GetKeyDown(KeyCode.C))
		{
			PressPreviousPortrait();
		}
	}
}
