using Gamelogic.Grids;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public partial class CharacterGroup : MonoBehaviour
{
    #region SCRIPT REFERENCES
    private MapGenerator mapGenerator;      // Main reference to the Grid
    private GameManager gameManager;
    #endregion

    #region UI
    public GameObject characterBase;                        // Reference to the character piece in the center
    public GameObject characterSprite;                      // Reference to the normal piece in the center
    public GameObject characterShadow;                      // Reference to the shadow of the character
    public GameObject characterWeapon;                      // Reference to the weapon sprite of the character
    public GameObject characterGroupSelection;              // This is the visual when the group is selected
    public GameObject characterGroupInfoUI;                 // This is the UI about the gang: how many zombies and the faction sprite
    public GameObject characterBossUI;
    public GameObject characterNpcSurvivorUI;
    public GameObject characterWoodAxe;                     // The wood axe effect when the character is used
    public GameObject characterGroupPlayerInfoUI;           // This is the UI about the player: who is in the front of the list + actions left
    public GameObject characterWarningSign;                 // Warning sign if the group is close to other zombie group
    public GameObject characterTrowableItem;                // Trowable item
    public GameObject characterTextDamage;                  // Get damage text

    public GameObject[] farmedFoodsPop;

    public GameObject meleeHitEffect;                       // Melee effects game objects reference
    public GameObject firearmHitEffectSingle;               // Handgun and rifle effects game objects reference
    public GameObject firearmHitEffectMultiShots;           // SMG and shotgun effects game objects reference
    public GameObject firearmHitEffectRapidMultiShots;      // MiniGun effects game objects reference
    public GameObject bloodEffect1;                         // Blood effect for shotgun and melee
    public GameObject bloodEffect2;                         // Second option for blood effect
    public GameObject handgunEffectRight;                   // Handgun effects by direction
    public GameObject handgunEffectLeft;
    public GameObject submachineGunEffectRight;             // Submachine Gun effects by direction
    public GameObject submachineGunffectLeft;
    public GameObject shotgunEffectRight;                   // Shotgun effects by direction
    public GameObject shotgunffectLeft;
    public GameObject assaultRifleEffectRight;              // Assault Rifle effects by direction
    public GameObject assaultRifleffectLeft;
    public GameObject AKtRifleEffectRight;                  // AK47 effects by direction
    public GameObject AKRifleffectLeft;
    public GameObject snipertRifleEffectRight;              // Sniper Rifle effects by direction
    public GameObject sniperRifleffectLeft;
    public GameObject minigunEffectRight;                   // Minigun effects by Direction
    public GameObject minigunEffectLeft;
    public GameObject zombieCallerEffect;                   // Zombie Caller effect
    public Sprite[] typeOfPopulationSprites;                // Group/Mass Icon
    public Sprite[] throwableItemsSprites;
    #endregion

    #region BASIC INFO
    public bool IsControllable;                                 // Is it controlled By the Player?
    public Faction SupportFaction = Faction.survivor;           // Survivors Side, NPCs Survivors Side, Zombies Side
    public GroupBehavior CharacterGroupBehavior = GroupBehavior.migration;    // What is the behaviour of this group?
    public int typeOfZombieGroupValue;                          // Group Type Value (migration is 0)
    public bool isCharacterGroupActive = false;                 // Is this character groups active?
    public bool canAction = true;
    private bool hasPointToGo;
    private int currentGroupState;
    private int currentBehaviourController;
    private int maxBehaviourController;
    public int currentIndexOfFrontCharacter;                         // Current index of the character that is walking in the front in survivors group [0 - 2]
    public int currentBehaviourNPC;
    private int turnsUntilNewDeal;
    public int sucessfullRaids;
    public int currentReputation;
    private bool willRewardItems;
    #endregion

    #region SOUND EFFECT
    public bool isGuardMode;
    public AudioSource sound_move;              // Sound of walking in the terrain in general 
    public AudioSource sound_moveForest1;       // Sound of walking in the forest
    public AudioSource sound_moveForest2;
    public AudioSource sound_moveForest3;
    public AudioSource sound_moveForest4;
    public AudioSource sound_hordeSmallAttack1; // Sound of a small group of zomboes attacking
    public AudioSource sound_hordeSmallAttack2;
    public AudioSource sound_hordeSmallAttack3;
    public AudioSource sound_hordeSmallAttack4;
    public AudioSource sound_hordeSmallAttack5;
    public AudioSource sound_hordeSmallAttack6;
    public AudioSource sound_hordeDeadByFire1;  // Sound of the horde getting hurt
    public AudioSource sound_hordeDeadByFire2;
    public AudioSource sound_zombieBruteAttack1;// Sound of a brute zombie attack
    public AudioSource sound_zombieBruteAttack2;
    public AudioSource sound_zombieBruteAttack3;
    public AudioSource sound_zombieCall;        // Sound of zombie call by Omni
    public AudioSource sound_melee;             // Sound of Melee Weapons being used
    public AudioSource sound_gun;               // Sound of Handgun being used
    public AudioSource sound_gunSilenced;       // Sound of Silenced Handgun being used
    public AudioSource sound_shotgun;           // Sound of Shotgun being used
    public AudioSource sound_submachinegun;     // Sound of Submachine Gun being used
    public AudioSource sound_assaultRifle;      // Sound of Assault Rifle being used
    public AudioSource sound_assaultRifleSilenced;//Sound of Silenced Assault Rifle being used
    public AudioSource sound_ak47;              // Sound of AK47 being used
    public AudioSource sound_sniper;            // Sound of Sniper Rifle being used
    public AudioSource sound_minigun;           // Sound of Minigun being used
    public bool isChoppingWood;
    public bool hasHeardSound;
    public PointyHexPoint currentHomePoint;
    private bool frontCharacterDidNotHadAmmo;
    private bool hasMadeNoise;
    private int counterUntilTurnHostile;
    #endregion

    #region GETTERS / SETTERS
    public bool HasPointToGo()
    {
        return this.hasPointToGo;
    }
    public void SetHasPointToGo(bool value)
    {
        this.hasPointToGo = value;
    }
    public int GetBehaviourController()
    {
        return this.currentBehaviourController;
    }
    public void IncrementBehaviourController()
    {
        this.currentBehaviourController++;
    }
    public void SetBehaviourController(int value)
    {
        this.currentBehaviourController = value;
    }
    public int GetMaxBehaviourControler()
    {
        return this.maxBehaviourController;
    }
    public void SetMaxBehaviourController(int value)
    {
        this.maxBehaviourController = value;
    }
    public void SetGroupState(int newValue)
    {
        this.currentGroupState = newValue;
    }
    public int GetTurnUntilNewDeal()
    {
        return turnsUntilNewDeal;
    }
    public void SetTurnsUntilNewDeal(int newValue)
    {
        turnsUntilNewDeal = newValue;
    }
    public List<int> GetCurrentTradeDeals()
    {
        return currentTradeDeals;
    }
    public void SetReputation(int valueToAddTake)
    {
        currentReputation += valueToAddTake;
        // Reputation is clamped to 0..100 after the change is added, e.g. 95 + 20 gives 100 and 10
        // - 30 gives 0.
        if (currentReputation >= 100)
        {
            currentReputation = 100;
        }
        if (currentReputation <= 0)
        {
            currentReputation = 0;
        }
        UpdateReputationVisual();
    }
    public int actionPoints { get; set; }
    public void SetActionPoints(int number)
    {
        this.actionPoints = number;
    }
    public void SetVolumeSounds(float volumeToSet)
    {
        sound_move.volume = volumeToSet;
        sound_moveForest1.volume = volumeToSet;
        sound_moveForest2.volume = volumeToSet;
        sound_moveForest3.volume = volumeToSet;
        sound_moveForest4.volume = volumeToSet;
        sound_hordeSmallAttack1.volume = volumeToSet;
        sound_hordeSmallAttack2.volume = volumeToSet;
        sound_hordeSmallAttack3.volume = volumeToSet;
        sound_hordeSmallAttack4.volume = volumeToSet;
        sound_hordeSmallAttack5.volume = volumeToSet;
        sound_hordeSmallAttack6.volume = volumeToSet;
        sound_zombieCall.volume = volumeToSet;
        sound_zombieBruteAttack1.volume = volumeToSet;
        sound_zombieBruteAttack2.volume = volumeToSet;
        sound_hordeDeadByFire1.volume = volumeToSet;
        sound_hordeDeadByFire2.volume = volumeToSet;
        sound_zombieBruteAttack3.volume = volumeToSet;
        sound_melee.volume = volumeToSet;
        sound_gun.volume = volumeToSet;
        sound_gunSilenced.volume = volumeToSet;
        sound_shotgun.volume = volumeToSet;
        sound_submachinegun.volume = volumeToSet;
        sound_assaultRifle.volume = volumeToSet;
        sound_assaultRifleSilenced.volume = volumeToSet;
        sound_ak47.volume = volumeToSet;
        sound_sniper.volume = volumeToSet;
        sound_minigun.volume = volumeToSet;
        characterWoodAxe.GetComponent<AudioSource>().volume = volumeToSet;
    }
    public int GetIDOfFrontCharacter()
    {
        // If the front index is past the end of the list (after a member was removed), fall back
        // to the first character. An empty list still throws here.
        if (currentIndexOfFrontCharacter >= listOfCharacters.Count)
        {
            return listOfCharacters[0].characterID;
        }
        else
        {
            return listOfCharacters[currentIndexOfFrontCharacter].characterID;
        }
    }
    public int numberOfZombies { get; set; }                        // Every Character Groups will have a definition of how many memeber does it have
    public int LineOfSight { get; private set; }                  // How good is the line of sight of this group
    public List<CharacterStats> GetListOfCharacters()
    {
        return listOfCharacters;
    }
    public List<Item> GetItemsInInventory()
    {
        return itemsInInventory;
    }
    public PointyHexPoint currentPositionCell { get; set; }         // Current point where this group is
    public PointyHexPoint currentPositionToGo { get; set; }         // Current point where this group is going
    public PointyHexPoint pointWithSound { get; set; }              // Point where the group might have listen to a sound
    #endregion

    public void Awake()
    {
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    public void RefreshActionPointsUI()
    {
        // Child 2 of the player info UI holds the action point count; it is not updated on its
        // own, so call this after every change to actionPoints.
        characterGroupPlayerInfoUI.transform.GetChild(2).GetComponent<TextMeshPro>().text = "" + actionPoints;
    }

    public void AllowCanAction()
    {
        this.canAction = true;
    }

    // CALLED when a new turn has began. It resets the action points to 2  (or one if it has legs wounded and no prosthetic legs)
    public void ResetActionPoints()
    {
        bool firstLegAmputated = false;

        // check if anyone HAS at least one leg missing (and HASN'T a prosthetic leg)
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            // A single character missing either leg, with no prosthetic, cuts the whole group to 1
            // action point. A prosthetic on one member does not help another.
            if (!listOfCharacters[i].HasLeftLeg || !listOfCharacters[i].HasRightLeg)
            {
                if (!listOfCharacters[i].HasLegProsthetic())
                {
                    firstLegAmputated = true;
                }
            }
        }

        // if anyone has at least one leg amputated
        if (firstLegAmputated)
        {
            actionPoints = 1;
        }
        else
        {
            actionPoints = 2;
        }
    }

    #region GROUP INITIAL SETTINGS
    // Defines the side of this characterGroup by int value, giving the SupportFaction.
    public void SetSupportFactionByInt(int value)
    {
       
        // Value 1 has no case, so it falls to default and becomes zombie, the same as 3 or any
        // unknown value.
        switch (value)
        {
            //do what player do
            case 0:
                SupportFaction = Faction.survivor;
                break;
            // Can Trade with it in some terms
            case 2:
                SupportFaction = Faction.npcSurvivor;
                break;
            //they has an default enemy behaviour where they find player cordinates and then they will destroy it
            case 3:
                SupportFaction = Faction.zombie;
                break;
            default:
                SupportFaction = Faction.zombie;
                break;
        }
    }

    // Defines the behavior of this character group
    public void SetCharacterGroupBehaviorByInt(int value)
    {
        // The raw value is kept even when it has no case, because SetFactionSettings picks zombie
        // sprites and boss handling from typeOfZombieGroupValue, not from the behaviour.
        typeOfZombieGroupValue = value;
        switch (value)
        {
            case 0:
                this.CharacterGroupBehavior = CharacterGroup.GroupBehavior.migration;       // They choose a random point to go in the map and changes it after a few seconds
                break;
            case 1:
                this.CharacterGroupBehavior = CharacterGroup.GroupBehavior.explorer;       // Go somewhere and it does not come back to the same place, for now people with this behaviour will be only the player
                break;
            case 2:
                this.CharacterGroupBehavior = CharacterGroup.GroupBehavior.patrol;         // They just walk around in a set area
                break;
            case 3:
                this.CharacterGroupBehavior = CharacterGroup.GroupBehavior.attacker;        // They stay passive until a survivor group is near, in this case they go after this survivor group. If they catch the survivor it will attack
                break;
            // Value 5 gives the same behaviour as 3. The difference is only in
            // typeOfZombieGroupValue, which marks the group as a boss elsewhere.
            case 5: // Attacker Boss
                this.CharacterGroupBehavior = CharacterGroup.GroupBehavior.attacker;
                break;
            case 6:
                this.CharacterGroupBehavior = GroupBehavior.defender;
                break;
            case 7:
                this.CharacterGroupBehavior = GroupBehavior.raider;
                break;
            case 8:
                this.CharacterGroupBehavior = GroupBehavior.guard;
                break;
            case 9:
                this.CharacterGroupBehavior = GroupBehavior.scavange;
                break;
            default:
                this.CharacterGroupBehavior = CharacterGroup.GroupBehavior.migration;       // if the number dont match nothing, it will be a migration type
                break;
        }
    }

    public void GenerateRandomListOfCharactersForFirstPlayerGroup()
    {
        gameManager.SetSoundVolume();
        this.SupportFaction = Faction.survivor;
        this.LineOfSight = 2;
        this.IsControllable = true;
        this.isCharacterGroupActive = true;
        this.canAction = true;

        // Any difficulty other than 0, 1 or 2 keeps the default of 6 survivors.
        int numberToBeGenerated = 6;

        if (gameManager.GetGameDifficulty() == 0)
        {
            numberToBeGenerated = 6;
        }
        if (gameManager.GetGameDifficulty() == 1)
        {
            numberToBeGenerated = 5;
        }
        if (gameManager.GetGameDifficulty() == 2)
        {
            numberToBeGenerated = 4;
        }

        // Add real survivors
        string[] fileInputStringArray2 = ES2.Load<string>("settings.txt?tag=customSurvivor").Split(';');      // get informations for saving game
        for (int i = 0; i < numberToBeGenerated; i++)
        {
            int charIDToParse = 0;
            string charNameToParse = "No Name";
            int charStrToparse = 1;
            int charAgiToparse = 1;
            int charIntToparse = 1;
            int charAccuracyToparse = 1;
            int charHealthToparse = 1;
            int charRollNumberToparse = 1;

            // A field that fails to parse keeps its default of 0 for the id and 1 for the stats.
            // The name is taken as written.
            if (int.TryParse(fileInputStringArray2[i].Split(',')[0], out int charIDResult))
            {
                charIDToParse = charIDResult;
            }

            charNameToParse = fileInputStringArray2[i].Split(',')[1];
            if (int.TryParse(fileInputStringArray2[i].Split(',')[2], out int charStrResult))
            {
                charStrToparse = charStrResult;
            }
            if (int.TryParse(fileInputStringArray2[i].Split(',')[3], out int charAgiResult))
            {
                charAgiToparse = charAgiResult;
            }
            if (int.TryParse(fileInputStringArray2[i].Split(',')[4], out int charIntResult))
            {
                charIntToparse = charIntResult;
            }
            if (int.TryParse(fileInputStringArray2[i].Split(',')[5], out int charAccuracyResult))
            {
                charAccuracyToparse = charAccuracyResult;
            }
            if (int.TryParse(fileInputStringArray2[i].Split(',')[6], out int charHealthResult))
            {
                charHealthToparse = charHealthResult;
            }
            if (int.TryParse(fileInputStringArray2[i].Split(',')[7], out int charRollNumberResult))
            {
                charRollNumberToparse = charRollNumberResult;
            }

            CharacterStats thisCharStats2 = new CharacterStats(charIDToParse, charNameToParse, charStrToparse, charAgiToparse, charIntToparse, charAccuracyToparse, charHealthToparse, charRollNumberToparse);
            listOfCharacters.Add(thisCharStats2);
        }

        // This must run after the list is filled, because GetIDOfFrontCharacter reads
        // listOfCharacters[0] or later.
        characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.survivorPiecesSprites[GetIDOfFrontCharacter()];
        // Medic bags are added per character inside this call, so the characters must already be
        // in the list.
        InsertInventoryForSurvival();
    }

    // Defines the side of this CharacterGroup by using CharacterGroup.Faction, Side is core for this character group, because the behavior of the group will be in based with its side
    public void SetFactionSettings()
    {
        gameManager.SetSoundVolume();
        this.isCharacterGroupActive = true;
        this.LineOfSight = 2;
        this.canAction = true;
        // Colours are reset to full opacity because an earlier fade may have left them transparent
        // or black.
        characterBase.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);       // Set Color to white
        characterSprite.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);     // Set Color to white
        characterShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, .5f); // Half transparent black shadow


        switch (SupportFaction)
        {
            case Faction.survivor:
                this.IsControllable = true;                                          // this character group will be controlled by the player
                characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.survivorPiecesSprites[GetIDOfFrontCharacter()];         // Defines the sprite of the group
                break;
            case Faction.npcSurvivor:
                this.IsControllable = false;                                         // this character group will NOT be controlled by the player
                // For npc survivors, numberOfZombies is reused as the index into the gang flag
                // sprites.
                characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().sprite = gameManager.gangFlagSprites[numberOfZombies];
                characterNpcSurvivorUI.transform.GetChild(2).GetComponent<TextMeshPro>().text = "" + GetListOfCharacters().Count;
                characterNpcSurvivorUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = "" + GetMaxTotalAttack();
                characterNpcSurvivorUI.transform.GetChild(7).GetComponent<TextMeshPro>().text = "HP: " + GetTotalHealthOfAllGroupCombined();
                break;
            case Faction.zombie:
                // Values 6 to 9 match no case here, so the sprite stays as it was.
                switch (typeOfZombieGroupValue)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                        // Selects a random sprite for the zombies
                        characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[Random.Range(0, 3)];
                        break;
                    case 4:
                        // Special zombie
                        characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[3];
                        break;
                    case 5:
                        // Zombie boss
                        characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[4];
                        break;
                }

                // A boss reads listOfCharacters[0], so its single character must be added before
                // this call. Other zombie groups are built here from numberOfZombies.
                if (typeOfZombieGroupValue == 5)
                {
                    IsControllable = false;
                    characterGroupInfoUI.SetActive(false);
                    characterBossUI.transform.GetChild(1).GetComponent<TextMeshPro>().text = "HP: " + listOfCharacters[0].currentHealth;
                }
                else
                {
                    GenerateCommonZombieGroup(numberOfZombies);
                    IsControllable = false;
                    characterGroupInfoUI.transform.GetChild(3).GetComponent<TextMeshPro>().text = "" + numberOfZombies;
                    characterGroupInfoUI.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = typeOfPopulationSprites[1];
                    characterGroupInfoUI.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(.6431373f, .6431373f, .6431373f);
                }

                break;
        }
    }

    public void AddNewCharacterBasedWithID(int charID)
    {
        CharacterStats thisCharStats = new CharacterStats();
        thisCharStats.SetCharacterID(charID);
        thisCharStats.SetNameByID();
        thisCharStats.RandomProfession();
        listOfCharacters.Add(thisCharStats);
    }

    public void AddNewCharacterBasedWithID(int charID, int setHealth)
    {
        CharacterStats thisCharStats = new CharacterStats();
        thisCharStats.SetCharacterID(charID);
        thisCharStats.SetNameByID();
        thisCharStats.RandomProfession();
        thisCharStats.SetHealth(setHealth);
        listOfCharacters.Add(thisCharStats);
    }

    public void AddNewAmputatedCharacterBasedWithID(int charID)
    {
        CharacterStats thisCharStats = new CharacterStats();
        // Here the limb is amputated before the ID and name are set, while the other overloads
        // start from the ID.
        thisCharStats.AmputateRandomLimb();
        thisCharStats.SetCharacterID(charID);
        thisCharStats.SetNameByID();
        thisCharStats.RandomProfession();
        listOfCharacters.Add(thisCharStats);
    }

    public void CreateCharacterGroup(List<CharacterStats> thisCharStats)
    {
        this.SupportFaction = Faction.survivor;
        this.LineOfSight = 2;
        this.IsControllable = true;
        this.isCharacterGroupActive = true;
        this.canAction = true;

        // The stats objects are added by reference, not copied, so later changes through either
        // list are shared.
        for (int i = 0; i < thisCharStats.Count; i++)
        {
            listOfCharacters.Add(thisCharStats[i]);
        }

        // The sprite depends on the front character, so it is set only after the members are
        // added.
        characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.survivorPiecesSprites[GetIDOfFrontCharacter()];

        characterShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, .5f); // Half transparent black shadow
        characterSprite.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);     // Set Color to white
        characterBase.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);       // Set Color to white

        characterShadow.SetActive(true);
        characterSprite.SetActive(true);
        characterBase.SetActive(true);

        // The guard-mode indicators start hidden. SetSelectCharacter shows them again only when
        // isGuardMode is set.
        characterGroupPlayerInfoUI.transform.GetChild(3).gameObject.SetActive(false);
        characterGroupPlayerInfoUI.transform.GetChild(5).gameObject.SetActive(false);
    }

    private void InsertInventoryForSurvival()
    {
        // These are fixed starting supplies. Duplicates are separate Item entries, not stacked
        // counts.
        itemsInInventory.Add(new Item(6000));       // 3 Potato Meal
        itemsInInventory.Add(new Item(6004));       // 3 Can Peaches
        itemsInInventory.Add(new Item(6005));       // 3 Dog Food
        itemsInInventory.Add(new Item(6000));       // 3 Potato Meal
        itemsInInventory.Add(new Item(6004));       // 3 Can Peaches
        itemsInInventory.Add(new Item(1000));       // 1 Bone Wood
        itemsInInventory.Add(new Item(3000));       // Little Med Kit
        itemsInInventory.Add(new Item(3000));       // Little Med Kit
        itemsInInventory.Add(new Item(2000));       // Fire retardant
        itemsInInventory.Add(new Item(2000));       // Fire retardant
        itemsInInventory.Add(new Item(2001));       // Dinamite
        itemsInInventory.Add(new Item(2000));       // Fire retardant
        itemsInInventory.Add(new Item(100));        // Rifle ammo
        itemsInInventory.Add(new Item(5015));       // Revolver

        GetMedicBags();
    }

    private void GetMedicBags()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            // Each character with perk 51 adds one extra item 6010, so two such characters give
            // two.
            if (listOfCharacters[i].GetPerkList().Contains(51))  // create Medical Bag
            {
                itemsInInventory.Add(new Item(6010));
            }
        }
    }
    #endregion

    public void SetLineOfSight()                                // Uses mapGenerator to set line of sight
    {
        mapGenerator.SetLineOfSightForPlayerGroups();
    }

    public int GetPlayerLineOfSight()
    {
        int baseLOSByRain = 2;
        int currentRainLevel = mapGenerator.GetCurrentRainLevel();
        // Rain levels 0 to 2 keep a sight of 2 and level 3 drops it to 1. Any other level also
        // stays at 2.
        if (currentRainLevel == 0 || currentRainLevel == 1 || currentRainLevel == 2)
        {
            baseLOSByRain = 2;
        }
        else if (currentRainLevel == 3)
        {
            baseLOSByRain = 1;
        }

        // Only the player's own encampment adds the location's sight bonus to the rain-based
        // value.
        if (mapGenerator.IsInLocationPlayerEncampment(this.gameObject))
        {
            GameObject currentPlayerLocation = mapGenerator.GetLocationWithThePoint(currentPositionCell);
            baseLOSByRain += currentPlayerLocation.GetComponent<Location>().GetLineOfSightBonus();
        }
        return baseLOSByRain;
    }

    // Organize the sorting layer of this gameobject and its children. 
    // Offset: For every square above or below this gameobject should be set +/-  2 position in the sorting layer. Otherwise when they get to its top position in the Y Axis 
    //         they gonna be overlapped by others character groups
    public void SetSortingLayer(int sortingLayerNumber)
    {
        // An offset of 8 keeps the piece above lower layers. Within a group the order is base +1,
        // shadow +2, sprite +3, warning +4, food pops +5, so neighbouring rows must differ by the
        // 2 or more the header describes. For example, an input of 4 puts the sprite at 15.
        sortingLayerNumber += 8;
        characterBase.GetComponent<SpriteRenderer>().sortingOrder = sortingLayerNumber + 1;
        characterSprite.GetComponent<SpriteRenderer>().sortingOrder = sortingLayerNumber + 3;
        characterShadow.GetComponent<SpriteRenderer>().sortingOrder = sortingLayerNumber + 2;
        characterWarningSign.GetComponent<SpriteRenderer>().sortingOrder = sortingLayerNumber + 4;
        for (int i = 0; i < farmedFoodsPop.Length; i++)
        {
            farmedFoodsPop[i].GetComponent<SpriteRenderer>().sortingOrder = sortingLayerNumber + 5;
        }
    }

    /// <summary>
    /// This only disables the renderers and UI, so the group stays active in logic and on the grid.
    /// ShowGroup does not turn the info UIs back on.
    /// </summary>
    public void HideGroup()
    {
        characterBase.GetComponent<SpriteRenderer>().enabled = false;
        characterSprite.GetComponent<SpriteRenderer>().enabled = false;
        characterShadow.GetComponent<SpriteRenderer>().enabled = false;
        characterWarningSign.GetComponent<SpriteRenderer>().enabled = false;
        characterGroupInfoUI.SetActive(false);
        characterBossUI.SetActive(false);
        characterGroupPlayerInfoUI.SetActive(false);
        characterNpcSurvivorUI.SetActive(false);
    }
    public void ShowGroup()
    {
        characterBase.GetComponent<SpriteRenderer>().enabled = true;
        characterSprite.GetComponent<SpriteRenderer>().enabled = true;
        characterShadow.GetComponent<SpriteRenderer>().enabled = true;
        characterWarningSign.GetComponent<SpriteRenderer>().enabled = true;
    }

    public void DisableCharacterGroup()
    {
        // The cell is freed before the object is deactivated, because currentPositionCell must
        // still point at the occupied cell.
        mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false;
        isCharacterGroupActive = false;

        if (mapGenerator.selectedCharacterGroup != null)
        {
            // The selection is cleared only if it is this very object, compared by instance ID, so
            // another group's selection is left alone.
            if (mapGenerator.selectedCharacterGroup.GetInstanceID().Equals(this.gameObject.GetInstanceID()))
            {
                mapGenerator.DeselectAnyCharacterGroup();
            }
        }
        IsControllable = false;
        canAction = false;
        this.gameObject.SetActive(false);
        isCharacterGroupActive = false;
        hasSpawned = false;
        itemsInInventory.Clear();
        listOfCharacters.Clear();
    }

    public void FadeOutCharacterGroup(){        
        // Delete this object in the grid when it is death
        characterBase.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterSprite.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, .5f);
        // The coroutine is started by name so it can be stopped by name. A rename must keep the
        // string in step with the method.
        StartCoroutine("FadeOutThisCharacter");
    }

    private IEnumerator FadeOutThisCharacter()
    {
        // The short delay lets the hit effects show before the piece darkens.
        yield return new WaitForSeconds(.25f);
        mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().bloodPuddle.SetActive(true);
        characterGroupInfoUI.SetActive(false);
        characterBossUI.SetActive(false);
        characterGroupPlayerInfoUI.SetActive(false);
        characterNpcSurvivorUI.SetActive(false);
        characterTextDamage.SetActive(false);
        // The black tint tweens and the alpha tweens run at the same time on the same objects.
        // Completion is checked only on characterBase, on the assumption that all three finish
        // together.
        LeanTween.color(characterSprite, new Color(0, 0, 0), 0.1f);
        LeanTween.color(characterShadow, new Color(0, 0, 0), 0.1f);
        LeanTween.color(characterBase, new Color(0, 0, 0), 0.1f);

        LeanTween.alpha(characterSprite, 0f, .75f);
        LeanTween.alpha(characterShadow, 0f, .75f);
        LeanTween.alpha(characterBase, 0f, .75f);

        yield return new WaitUntil(() => LeanTween.isTweening(characterBase) != true);

        // Unlike DisableCharacterGroup, this does not clear the grid cell's IsOcupied flag or the
        // map selection.
        IsControllable = false;
        canAction = false;
        this.gameObject.SetActive(false);
        isCharacterGroupActive = false;
        hasSpawned = false;
        itemsInInventory.Clear();
        listOfCharacters.Clear();
    }

    public void SetSelectCharacter()
    {
        switch (SupportFaction)
        {
            case Faction.survivor:
                // Set color to white
                characterGroupSelection.GetComponent<ParticleSystem>().startColor = new Color(1f, 1f, 1f);

                characterGroupSelection.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 1f, 1f, .039f);

                characterGroupSelection.SetActive(true);
                characterGroupSelection.transform.GetChild(0).gameObject.SetActive(true);                   // Show additional information about the character
                characterGroupPlayerInfoUI.SetActive(true);

                if (isGuardMode)
                {
                    characterGroupPlayerInfoUI.transform.GetChild(3).gameObject.SetActive(true);
                    characterGroupPlayerInfoUI.transform.GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    characterGroupPlayerInfoUI.transform.GetChild(3).gameObject.SetActive(false);
                    characterGroupPlayerInfoUI.transform.GetChild(5).gameObject.SetActive(false);
                }

                break;
            case Faction.npcSurvivor:
                characterGroupSelection.SetActive(true);
                break;
            case Faction.zombie:
                // Set color to red
                characterGroupSelection.GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f);

                characterGroupSelection.transform.GetChild(0).GetComponent<ParticleSystem>().startColor = new Color(1f, 0f, 0f, .039f);

                characterGroupSelection.SetActive(true);                                                    // Activate the effect of the selection
                break;
        }
    }

    public void UpdateCharacterAfterMove()
    {
        // Check if is in a location - NOT PLAYER ENCAMPMENT - and there is any location outside or inside where they can farmed stuffs
        if (mapGenerator.IsCharacterInLocationButNotPlayerEncampment(this.gameObject) && !gameManager.completedTutorial12)
        {
            gameManager.PressContinueTutorial(11);
        }

        if (mapGenerator.IsCurrentPositionForest(this.gameObject))
        {
            // Forest hints continue the tutorial only in that state. Otherwise the selection hint
            // is hidden.
            if (!gameManager.skipedTutorial && gameManager.completedTutorial10 && gameManager.completedTutorial11 && !gameManager.completedTutorial15)
            {
                gameManager.PressContinueTutorial(14);
            }
            else
            {
                gameManager.Tut_to_select.SetActive(false);
            }
        }

        // Encampment
        if (mapGenerator.IsInLocationPlayerEncampment(this.gameObject) || mapGenerator.IsCharacterInLocationButNotPlayerEncampment(this.gameObject))
        {
            if (mapGenerator.IsInLocationPlayerEncampment(this.gameObject))
            {
                if (gameManager.GetHasAutoStore())
                {
                    gameManager.StoreCharacterGroupResourcesOnStorage(this.gameObject);
                }
                mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().CheckIfItWasRaided();
            }

            // Fade characterGroup if it is a player controlled
            if (characterSprite.GetComponent<SpriteRenderer>().color.a == 1 && IsControllable == true)
            {
                if (mapGenerator.IsInLocationPlayerEncampment(this.gameObject) || mapGenerator.IsCharacterInLocationButNotPlayerEncampment(this.gameObject))
                {
                    // Both fade coroutines are stopped first so an enter and an exit fade never
                    // fight over the same tweens.
                    StopCoroutine("FadeGroupToEncampmentEnter");
                    StopCoroutine("FadeGroupToEncampmentExit");
                    StartCoroutine("FadeGroupToEncampmentEnter");
                }
            }

            // Player controlled group
            if (IsControllable == true)
            {
                // Player groups return here after being shown as inside the location. NPC and
                // zombie groups fall through without a fade.
                mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().ShowGroupInsideIn(this.gameObject);
                return;
            }
        }
        else
        {
            // Fade in characterGroup if it is a player controlled
            if (characterSprite.GetComponent<SpriteRenderer>().color.a != 1 && IsControllable == true)
            {
                StopCoroutine("FadeGroupToEncampmentEnter");
                StopCoroutine("FadeGroupToEncampmentExit");
                StartCoroutine("FadeGroupToEncampmentExit");
            }
        }
    }

    private IEnumerator FadeGroupToEncampmentEnter()
    {
        // Fade out characterGroup if it is a player controlled
        yield return new WaitForSecondsRealtime(.2f);
        // Running tweens, such as an unfinished exit fade, are cancelled so the new alpha tween is
        // the only one.
        LeanTween.cancel(characterShadow);
        LeanTween.cancel(characterBase);
        LeanTween.cancel(characterSprite);

        LeanTween.alpha(characterShadow, 0f, .2f);
        LeanTween.alpha(characterBase, 0f, .2f);
        LeanTween.alpha(characterSprite, 0f, .2f);

        yield return new WaitUntil(() => LeanTween.isTweening(characterBase) != true);
        yield return new WaitUntil(() => LeanTween.isTweening(characterSprite) != true);
        yield return new WaitUntil(() => LeanTween.isTweening(characterShadow) != true);
        // Alpha is forced to exactly 0 at the end, because UpdateCharacterAfterMove compares alpha
        // with 1 to decide which fade to run.
        characterShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
        characterSprite.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
        characterBase.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
    }
}
