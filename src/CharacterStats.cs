/*
 * Holds the whole state of one character or zombie: Base and Bonus stats, six equipment slots,
 * limbs and infections, hunger, morale, job and location, training progress, experience and an
 * integer perk list. Several constructors build it from random stat rolls, given values, another
 * instance, a zombie type, or the semicolon-separated fields that GetCharInfoInSaveFormat and
 * GetCharZombieInSaveFormat write. Effective stats combine Base values with Bonus values that
 * RefreshStats rebuilds from worn items, and the strength, speed, damage and health getters derive
 * their results from both plus limbs and perks. Per-tick methods such as UpdateCharacter,
 * IncreaseHunger and IncreaseXP advance counters. SetMorale keeps morale perks 19–22 matched to
 * the current morale.
 */
using Gamelogic;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CharacterStats
{ 
	/// <summary>
	/// Shared result slot: GetMinDamage and GetMaxDamage both write their result here before
	/// returning it.
	/// </summary>
	private int damage;
	/// <summary>
	/// Plain counters. zombiesKilled and placesLotted are saved as fields 24 and 25. doctorTimer is
	/// saved as field 43 and rises once per UpdateCharacter call while perk 51 is held.
	/// </summary>
	public int zombiesKilled;
	public int placesLotted;
	public int doctorTimer;

	/// <summary>
	/// Training points left before the matching Base stat rises. UpdateCharacter counts them down
	/// and refills them from GetAccordingToStat; save fields 31–35 hold them.
	/// </summary>
	private int strengthLevel;
	private int speedLevel;
	private int focusLevel;
	private int enduranceLevel;
	private int intelligenceLevel;

    /// <summary>
    /// Portrait id. The two constructors that take it, and SetNameByID, derive IsFemale from it,
    /// with ids below 16 treated as male.
    /// </summary>
    public int characterID { get; private set; }
    public void SetCharacterID(int charID) { this.characterID = charID; }

    public string CharacterName { get; private set; }
    public void SetCharacterName(string newCharName) { this.CharacterName = newCharName; }

    public bool IsFemale { get; private set; }
    public void SetGender (bool value) { this.IsFemale = value; }

    /// <summary>
    /// Set only by the zombie-type constructor and by the copy constructor; GetCharInfoInSaveFormat
    /// does not write it.
    /// </summary>
    public bool IsZombie { get; set; }

    /// <summary>
    /// GetHit, RestoreHP and RefreshStats keep this within 0 and the maximum. SetHealth and the
    /// loaders assign it with no range check.
    /// </summary>
    public int currentHealth { get; private set; }
	
	/// <summary>
	/// Cached value. GetMaxHealth overwrites it with 10 plus total endurance on every call, so it
	/// can lag behind endurance changes until then.
	/// </summary>
	public int maxHealth { get; private set; }

	/// <summary>
	/// SetMorale clamps morale to -100..100 and updates the morale perks; assigning through this
	/// setter skips both.
	/// </summary>
	public int morale { get; set; }

	/// <summary>
	/// Progress toward the next level. IncreaseXP resets it to 0 on each level-up and discards any
	/// overshoot.
	/// </summary>
	public int xp { get; set; }

	public int currentLevel { get; set; }

    /// <summary>
    /// Grows by one per level-up in IncreaseXP and IncreaseCharLevel.
    /// </summary>
    public int unspendedLevelPoint { get; set; }

    public bool hasAutoFeed { get; set; }


    /// <summary>
    /// Null means an empty slot. Only the primary weapon feeds damage. Only cloth, both utility
    /// slots and the helmet feed the Bonus stats in RefreshStats. The save format writes an empty
    /// slot as 0, and the loader treats 0 as empty.
    /// </summary>
    public Item EquipmentWeaponItem { get; set; }

	public Item EquipmentClothItem { get; set; }

	public Item EquipmentUtilityItem1 { get; set; }

	public Item EquipmentUtilityItem2 { get; set; }

	public Item EquipmentHelmetItem { get; set; }

	public Item EquipmentWeaponSecondaryItem { get; set; }

	/// <summary>
	/// Returns the live list, not a copy, so callers that Add or Remove change this character's
	/// perks directly.
	/// </summary>
	public List<int> GetPerkList()
	{
		return perks;
	}

	/// <summary>
	/// Perk ids checked with Contains throughout. List.Add allows duplicates, and a duplicate
	/// counts the same as a single entry in every check.
	/// </summary>
	private List<int> perks = new List<int>();

	public int BaseStrength { get; private set; }

	public int GetBaseStrength()
	{
		return BaseStrength;
	}

	/// <summary>
	/// Adds one with no cap and leaves the training points unchanged. The same holds for the other
	/// four Increment methods. Only the training path in UpdateCharacter stops at 10.
	/// </summary>
	public void IncrementStrength()
	{
		BaseStrength++;
	}

	public int BaseSpeed { get; private set; }

	public int GetBaseSpeed()
	{
		return BaseSpeed;
	}

	public void IncrementSpeed()
	{
		BaseSpeed++;
	}

	public int BaseFocus { get; private set; }

	public int GetBaseFocus()
	{
		return BaseFocus;
	}

	public void IncrementFocus()
	{
		BaseFocus++;
	}

	public int BaseEndurance { get; private set; }

	public int GetBaseEndurance()
	{
		return BaseEndurance;
	}

	public void IncrementEndurance()
	{
		BaseEndurance++;
	}

	public int BaseIntelligence { get; private set; }

	public int GetBaseIntelligence()
	{
		return BaseIntelligence;
	}

	public void IncrementIntelligence()
	{
		BaseIntelligence++;
	}


	/// <summary>
	/// Sums of item bonuses, rebuilt from zero by RefreshStats. The copy constructor copies them,
	/// but the save format does not store them. A loaded character therefore has zero bonuses until
	/// RefreshStats runs.
	/// </summary>
	public int BonusStrength { get; private set; }

	public int BonusSpeed { get; private set; }

	public int BonusFocus { get; private set; }

	public int BonusEndurance { get; private set; }

	public int BonusIntelligence { get; private set; }

    /// <summary>
    /// Each missing limb lowers GetStrengh (arms) or GetSpeed (legs) by 2 unless a matching
    /// prosthetic is worn. Saved as fields 11–14.
    /// </summary>
    public bool HasLeftArm { get; set; }

    public bool HasRightArm { get; set; }

    public bool HasLeftLeg { get; set; }

    public bool HasRightLeg { get; set; }

    /// <summary>
    /// Six infection flags; IsCharacterInfected is true while any of them is set.
    /// AmputateInfectedLimb can clear only the four limb flags. RemoveInfectionZ clears all six.
    /// </summary>
    public bool InfectedInTheHead { get; set; }

    public bool InfectedInTheTorso { get; set; }

    public bool InfectedInTheRightArm { get; set; }

    public bool InfectedInTheLeftArm { get; set; }

    public bool InfectedInTheRightLeg { get; set; }

    public bool InfectedInTheLeftLeg { get; set; }

    public bool isCharacterLeaving { get; set; }

	// Returns true if there is an infection in some of the body parts
	public bool IsCharacterInfected()
	{
		if (InfectedInTheHead || InfectedInTheTorso || InfectedInTheRightArm || InfectedInTheLeftArm || InfectedInTheRightLeg || InfectedInTheLeftLeg)
			return true;

		return false;
	}

	/// <summary>
	/// Removes each infected limb and clears its flag. Head and torso infections stay set.
	/// TurnsInfected is reset to 0 in every case, even when no limb was infected.
	/// </summary>
	public void AmputateInfectedLimb()
	{
		if (InfectedInTheRightArm)
		{
			HasRightArm = false;
			InfectedInTheRightArm = false;
		}

		if (InfectedInTheLeftArm)
		{
			HasLeftArm = false;
			InfectedInTheLeftArm = false;
		}

		if (InfectedInTheRightLeg)
		{
			HasRightLeg = false;
			InfectedInTheRightLeg = false;
		}

		if (InfectedInTheLeftLeg)
		{
			HasLeftLeg = false;
			InfectedInTheLeftLeg = false;
		}

		TurnsInfected = 0;
	}

	public void AmputateRandomLimb()
	{
		// Next(0, 4) yields 0–3, one value per limb. The pick does not look at which limbs remain,
		// so a limb that is already gone can be chosen, and then nothing changes. No infection
		// flag is cleared.
		int value = new System.Random().Next(0, 4);

        if (value == 0)
        {
            HasRightArm = false;
        }
        if (value == 1)
        {
            HasLeftArm = false;
        }
        if (value == 2)
        {
            HasRightLeg = false;
        }
        if (value == 3)
        {
            HasLeftLeg = false;
        }

        TurnsInfected = 0;
	}

	public int TurnsInfected { get; set; }

	public int ImportantEvent { get; set; }

	/// <summary>
	/// 400 is full and 0 is starving. Eating adds to it and caps at 400; IncreaseHunger subtracts
	/// and floors at 0.
	/// </summary>
	public int HungryLevel { get; set; }

	public enum HungryState { normal, hungry, veryHungry, starving }

	/// <summary>
	/// -1 means no location. This field and currentLocationZoneExploring together feed
	/// GetLocationZoneType. The copy constructor resets all three location fields to -1.
	/// </summary>
	private int typeOfLocationExploring = -1;

	public void SetTypeOfLocationExploring(int newValue)
	{
		typeOfLocationExploring = newValue;
	}

	public int GetTypeOfLocationExploring()
	{
		return typeOfLocationExploring;
	}

	private int indexOfCurrentLocation = -1;

	public void SetIndexOfCurrentLocation(int newValue)
	{
		indexOfCurrentLocation = newValue;
	}

	public int GetIndexOfCurrentLocation()
	{
		return indexOfCurrentLocation;
	}

	private int currentLocationZoneExploring = -1;

	public void SetCurrentLocationZoneExploring(int newValue)
	{
		currentLocationZoneExploring = newValue;
	}

	public int GetCurrentLocationZoneExploring()
	{
		return currentLocationZoneExploring;
	}

    // Last Location Exploring Stats (Done to know what zombies are to be added to the battle)
    public int LastTypeOfLocationExploring = -1;    
    
    public int LastIndexOfCurrentLocation = -1;    
    
    public int LastLocationZoneExploring = -1;

    /// <summary>
    /// Jobs are saved as codes 0–11 through explicit switches in GetCharInfoInSaveFormat and the
    /// string[] constructor, not as the enum values. Reordering or adding members requires changing
    /// both switches.
    /// </summary>
    public enum Job { none, exploring, building, training, working, crafting, upgrading, producing, watching, guarding, farming, lumberer, resting }

    public Job currentJob { get; set; }

    /// <summary>
    /// -1 means none. Under Job.training, values 0–4 choose the stat UpdateCharacter trains, in the
    /// order strength, speed, focus, endurance, intelligence.
    /// </summary>
    public int currentBuildingWorking = -1;

	public void SetCurrentBuildingWorking(int newValue)
	{
		currentBuildingWorking = newValue;
	}

	public int GetCurrentBuildingWorking()
	{
		return currentBuildingWorking;
	}

	public int GetStrengthLevel()
	{
		return strengthLevel;
	}
	public int GetSpeedLevel()
	{
		return speedLevel;
	}
	public int GetFocusLevel()
	{
		return focusLevel;
	}
	public int GetEnduranceLevel()
	{
		return enduranceLevel;
	}
	public int GetIntelligenceLevel()
	{
		return intelligenceLevel;
	}

	/// <summary>
	/// Counts down from 20. IncreaseRecoveringLevel subtracts one per call, and ResetRecoveryLevel
	/// restores 20. Saved as field 44; the copy constructor leaves it at 20 instead of copying it.
	/// </summary>
	private int recoveringLevel = 20;
	public int GetRecoveringLevel()
	{
		return recoveringLevel;
	}

	public void IncreaseRecoveringLevel()
	{
		recoveringLevel--;
	}

	public void ResetRecoveryLevel()
	{
		recoveringLevel = 20;
	}

	public bool IsDead { get; set; }


	/// <summary>
	/// Base XP needed per level; IncreaseXP adds currentLevel * 10 to it.
	/// </summary>
	private int XPFactor = 200;

	public int GetXPFactor()
	{
		return XPFactor;
	}

    // Is defending
    public bool isEnableToAttack = true;

    /// <summary>
    /// Subtracts the value and floors the result at 0. A negative value raises health with no cap.
    /// IsDead is not touched here.
    /// </summary>
    public void GetHit(int value)
	{
		currentHealth -= value;

		if (currentHealth < 0)
			currentHealth = 0;
	}

	//Street Diplomatie and Police skill variable
	public int politicianAbility = 300;

    /// <summary>
    /// Assigns the value with no clamp against 0 or maxHealth.
    /// </summary>
    public void SetHealth(int hpToSet)
    {
        currentHealth = hpToSet;
    }

    /// <summary>
    /// Base plus Bonus strength, minus 2 for each missing arm when no arm prosthetic is worn; one
    /// prosthetic cancels the penalty for both arms. The result is raised to at least 1. Example: 4
    /// + 0 with the left arm gone gives 2; with both arms gone it gives 0, which is raised to 1.
    /// </summary>
    public int GetStrengh()
	{
		int strReturnned = 0;
		strReturnned = BaseStrength + BonusStrength;

		if (!HasRightArm && !HasArmProsthetic())
			strReturnned -= 2;

		if (!HasLeftArm && !HasArmProsthetic())
			strReturnned -= 2;

		if (strReturnned <= 0)
			strReturnned = 1;

		return strReturnned;
	}

	/// <summary>
	/// Same rule as GetStrengh, using the legs and the leg prosthetic. Example: 3 + 1 with one leg
	/// missing gives 2.
	/// </summary>
	public int GetSpeed()
	{
		int spdReturnned = 0;
		spdReturnned = BaseSpeed + BonusSpeed;

		if (!HasRightLeg && !HasLegProsthetic())
			spdReturnned -= 2;

		if (!HasLeftLeg && !HasLegProsthetic())
			spdReturnned -= 2;

		if (spdReturnned <= 0)
			spdReturnned = 1;

		return spdReturnned;
	}

	/// <summary>
	/// Focus, endurance and intelligence are plain Base plus Bonus, with no limb penalty and no
	/// floor.
	/// </summary>
	public int GetFocus()
	{
		return BaseFocus + BonusFocus;
	}

	public int GetEndurance()
	{
		return BaseEndurance + BonusEndurance;
	}

	public int GetIntelligence()
	{
		return BaseIntelligence + BonusIntelligence;
	}

	/// <summary>
	/// Returns 0 when unarmed and 1 for melee. It returns 2 for every other item type, not only
	/// firearms.
	/// </summary>
	public int GetTypeOfWeapon()
	{
		// Unarmed
		if (EquipmentWeaponItem == null)
			return 0;
		// Melee
		if (EquipmentWeaponItem.GetTypeOfItem() == Item.TypeOfItem.isMelee)
			return 1;

		// Firearmed
		return 2;
	}

    public bool GetIsFemale()
    {
        return IsFemale;
    }

	/// <summary>
	/// The five jobs that earn experience per tick through UpdateCharactersXPofWork.
	/// </summary>
	public bool IsXPwork()
	{
		if (currentJob.Equals(Job.building) ||
			currentJob.Equals(Job.crafting) || 
			currentJob.Equals(Job.producing) || 
			currentJob.Equals(Job.upgrading) || 
			currentJob.Equals(Job.farming))
		{
			return true;
		}
		return false;
	}
	/// <summary>
	/// Adds 1 XP per call during those jobs; perk 64 adds one more inside IncreaseXP.
	/// </summary>
	public void UpdateCharactersXPofWork()
	{
        if (IsXPwork())
            IncreaseXP(1);
    }

	/// <summary>
	/// Starts all five stats at 1 and rolls 5 extra points over them, so the Base stats sum to 10.
	/// Health is then set from endurance, and training points from the rolled stats. Example:
	/// BaseEndurance 3 gives currentHealth and maxHealth 13. No perks, weapon or job are set.
	/// </summary>
	public CharacterStats()
	{
		DistrubutePointsInStats(5);

		currentHealth = 10 + BaseEndurance;

		maxHealth = currentHealth;

		HungryLevel = 400;

		morale = 0;

		xp = 0;

		currentLevel = 1;

        unspendedLevelPoint = 0;

        hasAutoFeed = false;

		IsDead = false;

        ImportantEvent = 0;

        HasLeftArm = true;
        HasRightArm = true;
        HasLeftLeg = true;
        HasRightLeg = true;

        SetExperienceOnStats();
    }

	/// <summary>
	/// Takes the stats as given, with no range check. Ids below 16 are male and 16–29 female; 30
	/// and above keep the default false. SetExperienceOnStats must run after the Base stats are
	/// assigned, because it reads them.
	/// </summary>
	public CharacterStats(int portraitID, string name, int professionID, int str, int spd, int foc, int end, int intl)
	{
		characterID = portraitID;

		CharacterName = name;

        if (characterID < 16)
            IsFemale = false;

        if (characterID >= 16 && characterID < 30)
            IsFemale = true;

        BaseStrength = str;

		BaseEndurance = end;

		BaseFocus = foc;

		BaseSpeed = spd;

		BaseIntelligence = intl;

		currentHealth = 10 + BaseEndurance;

        hasAutoFeed = false;

        maxHealth = currentHealth;

		HungryLevel = 400;

		morale = 0;

		xp = 0;

		currentLevel = 1;

		unspendedLevelPoint = 0;

		IsDead = false;

		ImportantEvent = 0;

		HasLeftArm = true;
		HasRightArm = true;
		HasLeftLeg = true;
		HasRightLeg = true;

		// Stored as perk professionID + 50; for example, profession 3 becomes perk 53.
		GetPerkList().Add(professionID + 50);

        SetExperienceOnStats();
    }

	/// <summary>
	/// Builds each equipped item anew as new Item(id) instead of sharing the source's Item objects.
	/// doctorTimer, recoveringLevel and the Last… fields are not copied; they keep their initial
	/// values of 0, 20 and -1.
	/// </summary>
	public CharacterStats(CharacterStats characterToCopy)
	{
		characterID = characterToCopy.characterID;

		CharacterName = characterToCopy.CharacterName;

        IsFemale = characterToCopy.IsFemale;

        IsZombie = characterToCopy.IsZombie;

		currentHealth = characterToCopy.currentHealth;

		maxHealth = characterToCopy.maxHealth;

        hasAutoFeed = characterToCopy.hasAutoFeed;

        if (characterToCopy.EquipmentWeaponItem != null)
			EquipmentWeaponItem = new Item(characterToCopy.EquipmentWeaponItem.GetItemID());

		if (characterToCopy.EquipmentClothItem != null)
			EquipmentClothItem = new Item(characterToCopy.EquipmentClothItem.GetItemID());

		if (characterToCopy.EquipmentUtilityItem1 != null)
			EquipmentUtilityItem1 = new Item(characterToCopy.EquipmentUtilityItem1.GetItemID());

		if (characterToCopy.EquipmentUtilityItem2 != null)
			EquipmentUtilityItem2 = new Item(characterToCopy.EquipmentUtilityItem2.GetItemID());

		if (characterToCopy.EquipmentHelmetItem != null)
			EquipmentHelmetItem = new Item(characterToCopy.EquipmentHelmetItem.GetItemID());

		if (characterToCopy.EquipmentWeaponSecondaryItem != null)
			EquipmentWeaponSecondaryItem = new Item(characterToCopy.EquipmentWeaponSecondaryItem.GetItemID());

		BaseStrength = characterToCopy.BaseStrength;

		BaseSpeed = characterToCopy.BaseSpeed;

		BaseFocus = characterToCopy.BaseFocus;

		BaseEndurance = characterToCopy.BaseEndurance;

		BaseIntelligence = characterToCopy.BaseIntelligence;

		BonusStrength = characterToCopy.BonusStrength;

		BonusSpeed = characterToCopy.BonusSpeed;

		BonusFocus = characterToCopy.BonusFocus;

		BonusEndurance = characterToCopy.BonusEndurance;

		BonusIntelligence = characterToCopy.BonusIntelligence;

		HasLeftArm = characterToCopy.HasLeftArm;
		HasRightArm = characterToCopy.HasRightArm;
		HasLeftLeg = characterToCopy.HasLeftLeg;
		HasRightLeg = characterToCopy.HasRightLeg;

		InfectedInTheHead = characterToCopy.InfectedInTheHead;
		InfectedInTheTorso = characterToCopy.InfectedInTheTorso;

		InfectedInTheRightArm = characterToCopy.InfectedInTheRightArm;
		InfectedInTheLeftArm = characterToCopy.InfectedInTheLeftArm;

		InfectedInTheRightLeg = characterToCopy.InfectedInTheRightLeg;
		InfectedInTheLeftLeg = characterToCopy.InfectedInTheLeftLeg;

		isCharacterLeaving = characterToCopy.isCharacterLeaving;

		TurnsInfected = characterToCopy.TurnsInfected;

		ImportantEvent = characterToCopy.ImportantEvent;

		HungryLevel = characterToCopy.HungryLevel;

		zombiesKilled = characterToCopy.zombiesKilled;

		placesLotted = characterToCopy.placesLotted;  

        // Location, zone and building are reset rather than copied. The copy therefore has no
        // assignment even though currentJob is copied.
        typeOfLocationExploring = -1;                 
                                                      
        indexOfCurrentLocation = -1;                  
                                                      
        currentLocationZoneExploring = -1;   

        currentJob = characterToCopy.currentJob;       
                                                      
        currentBuildingWorking = -1;

		strengthLevel = characterToCopy.GetStrengthLevel();
        speedLevel = characterToCopy.GetSpeedLevel();
        focusLevel = characterToCopy.GetFocusLevel();
        enduranceLevel = characterToCopy.GetEnduranceLevel();
        intelligenceLevel = characterToCopy.GetIntelligenceLevel();

        IsDead = characterToCopy.IsDead;

		morale = characterToCopy.morale;

		xp = characterToCopy.xp;

		currentLevel = characterToCopy.currentLevel;

		unspendedLevelPoint = characterToCopy.unspendedLevelPoint;

		// Assigns the same List object, so the copy and the source share one perk list. A perk
		// added or removed on either appears on both, and that includes the morale perks SetMorale
		// rewrites in place.
		perks = characterToCopy.perks;
	}

	/// <summary>
	/// Rolls 5 + 3 * gameDifficulty extra points; for example, difficulty 2 gives 11 points, so the
	/// Base stats sum to 16. It then equips a level-0 weapon. Training points, morale, xp and
	/// currentLevel stay at their default of 0.
	/// </summary>
	public CharacterStats(int gameDifficulty, bool value)
	{
		DistrubutePointsInStats(5 + gameDifficulty * 3);

		currentHealth = 10 + BaseEndurance;

		maxHealth = currentHealth;

        IsDead = false;

        HungryLevel = 400;

        HasLeftArm = true;
        HasRightArm = true;
        HasLeftLeg = true;
        HasRightLeg = true;

        SetWeaponLevel(0);
	}

    /// <summary>
    /// Each list holds the item ids allowed at one tier, and some ids appear in several tiers.
    /// Levels 0–5 replace the primary weapon with a new Item built from a random entry of that
    /// tier. Any other level leaves the current weapon as it is.
    /// </summary>
    public void SetWeaponLevel(int weaponLevel)
    {
        List<int> basicGroup = new List<int>();

        basicGroup.Add(2000); // Scrap Baseball Bat

        List<int> medium1Group = new List<int>();

        medium1Group.Add(2001); // Pipe Regular Bat
        medium1Group.Add(2002); // Hunting Knife
        medium1Group.Add(3000); // Police Officer Weapons.
        medium1Group.Add(3001); // Military Weapons.

        List<int> medium2Group = new List<int>();

        medium2Group.Add(2002); // Hunting Knife
        medium2Group.Add(2003); // Metal Pipe Bat
        medium2Group.Add(3000); // Police Officer Weapons.
        medium2Group.Add(3001); // Military Weapons.
        medium2Group.Add(3002); // Police Officer Gun
        
        List<int> medium3Group = new List<int>();

        medium3Group.Add(2002); // Hunting Knife
        medium3Group.Add(2003); // Metal Pipe Bat
        medium3Group.Add(3001); // Military Weapons.
        medium3Group.Add(3002); // Police Officer Gun
        medium3Group.Add(3003); // Military Gun

        List<int> advanced1Group = new List<int>();

        advanced1Group.Add(2004); // House Rake
        advanced1Group.Add(2003); // Metal Pipe Bat
        advanced1Group.Add(3002); // Police Officer Gun
        advanced1Group.Add(3003); // Military Gun
        advanced1Group.Add(3004); // Shotgun

        List<int> advanced2Group = new List<int>();

        advanced2Group.Add(2004); // House Rake
        advanced2Group.Add(2005); // Chainsaw
        advanced2Group.Add(3002); // Police Officer Gun
        advanced2Group.Add(3003); // Military Gun
        advanced2Group.Add(3004); // Shotgun
        advanced2Group.Add(3005); // Assault Rifle

        switch (weaponLevel)
        {
            case 0:
                this.EquipmentWeaponItem = new Item(basicGroup.RandomItem());
                break;
            case 1:
                this.EquipmentWeaponItem = new Item(medium1Group.RandomItem());
                break;
            case 2:
                this.EquipmentWeaponItem = new Item(medium2Group.RandomItem());
                break;
            case 3:
                this.EquipmentWeaponItem = new Item(medium3Group.RandomItem());
                break;
            case 4:
                this.EquipmentWeaponItem = new Item(advanced1Group.RandomItem());
                break;
            case 5:
                this.EquipmentWeaponItem = new Item(advanced2Group.RandomItem());
                break;
        };
    }

	// Loads a character from its save format fields
	public CharacterStats(string[] characterInfo)
	{
		int parsedValue;

		if (int.TryParse(characterInfo[0], out parsedValue))
			characterID = parsedValue;

		CharacterName = characterInfo[1];

		if (int.TryParse(characterInfo[2], out parsedValue))
			currentHealth = parsedValue;

		// Weapon (with mods if it is a firearm)
		string[] weaponValues = characterInfo[3].Split(',');
		// A comma means the firearm form: an id followed by three mods. That form needs four
		// parts, because indices 1–3 are read. Example: "3002,1,0,0" creates item 3002 and passes
		// 1, 0 and 0 to SetMod with mod indices 0, 1 and 2.
		if (weaponValues.Length > 1)
		{
			if (int.TryParse(weaponValues[0], out parsedValue))
			{
				Item weaponItem = new Item(parsedValue);

				for (int modIndex = 0; modIndex < 3; modIndex++)
				{
					if (int.TryParse(weaponValues[modIndex + 1], out parsedValue))
						weaponItem.SetMod(parsedValue, modIndex);
				}

				EquipmentWeaponItem = weaponItem;
			}
		}
		else if (int.TryParse(characterInfo[3], out parsedValue) && parsedValue != 0)
		{
			EquipmentWeaponItem = new Item(parsedValue);
		}

		if (int.TryParse(characterInfo[4], out parsedValue) && parsedValue != 0)
			EquipmentClothItem = new Item(parsedValue);

		// Field 5 holds both utility ids as "a,b". Without a comma, utilityValues[1] throws an
		// IndexOutOfRangeException.
		string[] utilityValues = characterInfo[5].Split(',');
		if (int.TryParse(utilityValues[0], out parsedValue) && parsedValue != 0)
			EquipmentUtilityItem1 = new Item(parsedValue);

		if (int.TryParse(utilityValues[1], out parsedValue) && parsedValue != 0)
			EquipmentUtilityItem2 = new Item(parsedValue);

		// Stats
		if (int.TryParse(characterInfo[6], out parsedValue))
			BaseStrength = parsedValue;

		if (int.TryParse(characterInfo[7], out parsedValue))
			BaseSpeed = parsedValue;

		if (int.TryParse(characterInfo[8], out parsedValue))
			BaseFocus = parsedValue;

		if (int.TryParse(characterInfo[9], out parsedValue))
			BaseEndurance = parsedValue;

		if (int.TryParse(characterInfo[10], out parsedValue))
			BaseIntelligence = parsedValue;

		HasLeftArm = characterInfo[11].Equals("True");
		HasRightArm = characterInfo[12].Equals("True");
		HasLeftLeg = characterInfo[13].Equals("True");
		HasRightLeg = characterInfo[14].Equals("True");

		InfectedInTheHead = characterInfo[15].Equals("True");
		InfectedInTheTorso = characterInfo[16].Equals("True");
		InfectedInTheRightArm = characterInfo[17].Equals("True");
		InfectedInTheLeftArm = characterInfo[18].Equals("True");
		InfectedInTheRightLeg = characterInfo[19].Equals("True");
		InfectedInTheLeftLeg = characterInfo[20].Equals("True");

		isCharacterLeaving = characterInfo[21].Equals("True");

		if (int.TryParse(characterInfo[22], out parsedValue))
			TurnsInfected = parsedValue;

		if (int.TryParse(characterInfo[23], out parsedValue))
			HungryLevel = parsedValue;

		if (int.TryParse(characterInfo[24], out parsedValue))
			zombiesKilled = parsedValue;

		if (int.TryParse(characterInfo[25], out parsedValue))
			placesLotted = parsedValue;

		if (int.TryParse(characterInfo[26], out parsedValue))
			typeOfLocationExploring = parsedValue;

		if (int.TryParse(characterInfo[27], out parsedValue))
			indexOfCurrentLocation = parsedValue;

		if (int.TryParse(characterInfo[28], out parsedValue))
			currentLocationZoneExploring = parsedValue;

		// Codes 0–11 follow the save switch. An unknown code leaves currentJob at its default
		// value, Job.none.
		if (int.TryParse(characterInfo[29], out parsedValue))
		{
			switch (parsedValue)
			{
				case 0:
					currentJob = Job.none;
					break;
				case 1:
					currentJob = Job.exploring;
					break;
				case 2:
					currentJob = Job.building;
					break;
				case 3:
					currentJob = Job.training;
					break;
				case 4:
					currentJob = Job.working;
					break;
				case 5:
					currentJob = Job.crafting;
					break;
				case 6:
					currentJob = Job.upgrading;
					break;
				case 7:
					currentJob = Job.producing;
					break;
				case 8:
					currentJob = Job.watching;
					break;
				case 9:
					currentJob = Job.guarding;
					break;
				case 10:
					currentJob = Job.farming;
					break;
				case 11:
					currentJob = Job.resting;
					break;
			}
		}

		if (int.TryParse(characterInfo[30], out parsedValue))
			currentBuildingWorking = parsedValue;

		if (int.TryParse(characterInfo[31], out parsedValue))
			strengthLevel = parsedValue;

		if (int.TryParse(characterInfo[32], out parsedValue))
			speedLevel = parsedValue;

		if (int.TryParse(characterInfo[33], out parsedValue))
			focusLevel = parsedValue;

		if (int.TryParse(characterInfo[34], out parsedValue))
			enduranceLevel = parsedValue;

		if (int.TryParse(characterInfo[35], out parsedValue))
			intelligenceLevel = parsedValue;

		IsDead = characterInfo[36].Equals("True");

		if (int.TryParse(characterInfo[37], out parsedValue))
			ImportantEvent = parsedValue;

		if (int.TryParse(characterInfo[38], out parsedValue))
			morale = parsedValue;

		if (int.TryParse(characterInfo[39], out parsedValue))
			xp = parsedValue;

		if (int.TryParse(characterInfo[40], out parsedValue))
			currentLevel = parsedValue;

		if (int.TryParse(characterInfo[41], out parsedValue))
			unspendedLevelPoint = parsedValue;

		// Perks are comma-separated and appended, not de-duplicated. An empty field splits into
		// one empty string, fails to parse, and adds nothing.
		foreach (string perkValue in characterInfo[42].Split(','))
		{
			if (int.TryParse(perkValue, out parsedValue))
				perks.Add(parsedValue);
		}

		// Fields added in later save versions
		if (characterInfo.Length > 43 && int.TryParse(characterInfo[43], out parsedValue))
			doctorTimer = parsedValue;

		if (characterInfo.Length > 44 && int.TryParse(characterInfo[44], out parsedValue))
			recoveringLevel = parsedValue;

		if (characterInfo.Length > 45)
			IsFemale = characterInfo[45].Equals("True");

		if (characterInfo.Length > 46)
			hasAutoFeed = characterInfo[46].Equals("True");

		if (characterInfo.Length > 47 && int.TryParse(characterInfo[47], out parsedValue) && parsedValue != 0)
			EquipmentHelmetItem = new Item(parsedValue);

		// Field 48 uses the same two forms as the primary weapon in field 3.
		if (characterInfo.Length > 48)
		{
			string[] secondaryValues = characterInfo[48].Split(',');
			if (secondaryValues.Length > 1)
			{
				if (int.TryParse(secondaryValues[0], out parsedValue))
				{
					Item secondaryItem = new Item(parsedValue);

					for (int modIndex = 0; modIndex < 3; modIndex++)
					{
						if (int.TryParse(secondaryValues[modIndex + 1], out parsedValue))
							secondaryItem.SetMod(parsedValue, modIndex);
					}

					EquipmentWeaponSecondaryItem = secondaryItem;
				}
			}
			else if (int.TryParse(characterInfo[48], out parsedValue) && parsedValue != 0)
			{
				EquipmentWeaponSecondaryItem = new Item(parsedValue);
			}
		}
	}

	// Loads a zombie from its save format fields
	public CharacterStats(string maxHealth, string currentHealth)
	{
		int parsedValue;

		if (int.TryParse(maxHealth, out parsedValue))
			this.maxHealth = parsedValue;

		if (int.TryParse(currentHealth, out parsedValue))
			this.currentHealth = parsedValue;
	}

    /// <summary>
    /// Sets each stat's training points to the cost of raising it from its current Base value; call
    /// it after the Base stats are set.
    /// </summary>
    private void SetExperienceOnStats()
    {
        strengthLevel = GetAccordingToStat(BaseStrength);
        speedLevel = GetAccordingToStat(BaseSpeed);
        focusLevel = GetAccordingToStat(BaseFocus);
        enduranceLevel = GetAccordingToStat(BaseEndurance);
        intelligenceLevel = GetAccordingToStat(BaseIntelligence);
    }

    /// <summary>
    /// Maps a Base value of 1–9 to the points needed to reach the next value. Anything else,
    /// including 0 and 10 or more, gives 200. Example: BaseStrength 5 needs 720 training ticks to
    /// reach 6.
    /// </summary>
    private int GetAccordingToStat(int statValue)
    {

        int accordingValue = 0;

        switch (statValue)
        {
            case 1:
                accordingValue = 200;
                break;
            case 2:
                accordingValue = 250;
                break;
            case 3:
                accordingValue = 380;
                break;
            case 4:
                accordingValue = 500;
                break;
            case 5:
                accordingValue = 720;
                break;
            case 6:
                accordingValue = 980;
                break;
            case 7:
                accordingValue = 1350;
                break;
            case 8:
                accordingValue = 1690;
                break;
            case 9:
                accordingValue = 2000;
                break;
            default:
                accordingValue = 200;
                break;
        }

        return accordingValue;
    }
    /// <summary>
    /// First sets IsFemale from the id, then the switch gives ids 0–39 a fixed name and its own
    /// IsFemale value. For any other id the name is unchanged, and only the first rule applies, so
    /// ids of 16 or more, or negative ids, follow that rule as written.
    /// </summary>
    public void SetNameByID()
    {
        #region Check gender

        if (characterID < 16)
            IsFemale = false;
        else
            IsFemale = true;

        #endregion

        switch (this.characterID)
        {
            case 0:
                this.CharacterName = "Stewart";
                this.IsFemale = false;
                break;
            case 1:
                this.CharacterName = "Jonh";
                this.IsFemale = false;
                break;
            case 2:
                this.CharacterName = "Steven";
                this.IsFemale = false;
                break;
            case 3:
                this.CharacterName = "Kurt";
                this.IsFemale = false;
                break;
            case 4:
                this.CharacterName = "Russel";
                this.IsFemale = false;
                break;
            case 5:
                this.CharacterName = "Marco";
                this.IsFemale = false;
                break;
            case 6:
                this.CharacterName = "Jason";
                this.IsFemale = false;
                break;
            case 7:
                this.CharacterName = "Ernesto";
                this.IsFemale = false;
                break;
            case 8:
                this.CharacterName = "Keylon";
                this.IsFemale = false;
                break;
            case 9:
                this.CharacterName = "George";
                this.IsFemale = false;
                break;
            case 10:
                this.CharacterName = "Lee";
                this.IsFemale = false;
                break;
            case 11:
                this.CharacterName = "Mo";
                this.IsFemale = false;
                break;
            case 12:
                this.CharacterName = "Anthony";
                this.IsFemale = false;
                break;
            case 13:
                this.CharacterName = "Andrew";
                this.IsFemale = false;
                break;
            case 14:
                this.CharacterName = "Boris";
                this.IsFemale = false;
                break;
            case 15:
                this.CharacterName = "Xavier";
                this.IsFemale = false;
                break;
            case 16:
                this.CharacterName = "Nancy";
                this.IsFemale = true;
                break;
            case 17:
                this.CharacterName = "Sue";
                this.IsFemale = true;
                break;
            case 18:
                this.CharacterName = "Bertha";
                this.IsFemale = true;
                break;
            case 19:
                this.CharacterName = "Kathleen";
                this.IsFemale = true;
                break;
            case 20:
                this.CharacterName = "Cora";
                this.IsFemale = true;
                break;
            case 21:
                this.CharacterName = "Krystal";
                this.IsFemale = true;
                break;
            case 22:
                this.CharacterName = "Edna";
                this.IsFemale = true;
                break;
            case 23:
                this.CharacterName = "Kara";
                this.IsFemale = true;
                break;
            case 24:
                this.CharacterName = "Beverly";
                this.IsFemale = true;
                break;
            case 25:
                this.CharacterName = "Katherine";
                this.IsFemale = true;
                break;
            case 26:
                this.CharacterName = "Victoria";
                this.IsFemale = true;
                break;
            case 27:
                this.CharacterName = "Brooke";
                this.IsFemale = true;
                break;
            case 28:
                this.CharacterName = "Angela";
                this.IsFemale = true;
                break;
            case 29:
                this.CharacterName = "Kristy";
                this.IsFemale = true;
                break;
            case 30:
                this.CharacterName = "Roy";
                this.IsFemale = true;
                break;
            case 31:
                this.CharacterName = "Bob";
                this.IsFemale = true;
                break;
            case 32:
                this.CharacterName = "Jeb";
                this.IsFemale = true;
                break;
            case 33:
                this.CharacterName = "Billy";
                this.IsFemale = true;
                break;
            case 34:
                this.CharacterName = "Lonnie";
                this.IsFemale = true;
                break;
            case 35:
                this.CharacterName = "Lilah";
                this.IsFemale = true;
                break;
            case 36:
                this.CharacterName = "Tiffany";
                this.IsFemale = true;
                break;
            case 37:
                this.CharacterName = "Candy";
                this.IsFemale = true;
                break;
            case 38:
                this.CharacterName = "Angel";
                this.IsFemale = true;
                break;
            case 39:
                this.CharacterName = "Gretchen";
                this.IsFemale = true;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Types 0–3 make a zombie with health 6, 2000, 3000 or 4000. Any other value leaves IsZombie
    /// false and health 0. Stats, hunger and limbs are not set, so every limb flag stays false.
    /// </summary>
    public CharacterStats(int typeOfCharacter)
	{
			currentJob = Job.none;

            if (typeOfCharacter == 0)
            {
			    IsZombie = true;

			    currentHealth = 6;

			    maxHealth = 6;
            }

            if (typeOfCharacter == 1)
            {
                IsZombie = true;

                currentHealth = 2000;

                maxHealth = 2000;
            }

            if (typeOfCharacter == 2)
            {
                IsZombie = true;

                currentHealth = 3000;

                maxHealth = 3000;
            }

            if (typeOfCharacter == 3)
            {
                IsZombie = true;

                currentHealth = 4000;

                maxHealth = 4000;
            }
        
    }

	// Carry Weight
	public int GetCarryValueOfCharacter()
	{
		// 3 plus BaseStrength only; Bonus strength and missing arms are ignored. Example:
		// BaseStrength 4 gives 7.
		return 3 + BaseStrength;
	}

	/// <summary>
	/// Unarmed: GetStrengh plus 3 for perk 13. Melee: GetStrengh plus the weapon's minimum bonus,
	/// with perks 5, 6 and 58. Firearm: total focus plus the minimum bonus, perks 1 and 2, the id
	/// perks 50 and 56, and 4 when mod slot 1 is 1. Example: melee with strength 4, minimum bonus 2
	/// and perks 5 and 6 gives 4 + 2 + 4 + 2 = 12.
	/// </summary>
	public int GetMinDamage()
	{
		if (EquipmentWeaponItem == null)
		{
			damage = GetStrengh();

			// Perks affecting damage
			if (perks.Contains(13))
			{
				damage = damage + 3;
			}
		}
		else
		{
			if (EquipmentWeaponItem.GetTypeOfItem() == Item.TypeOfItem.isMelee)
			{
				damage = GetStrengh() + EquipmentWeaponItem.GetMinAttackBonus();

                // Perks affecting damage
                if (perks.Contains(5))
					damage += 4;

				if (perks.Contains(6))
					damage += 2;

				if (perks.Contains(58) && EquipmentWeaponItem.IsMelee())
				{
					damage += 8;
				}
			}

			if (EquipmentWeaponItem.GetTypeOfItem() == Item.TypeOfItem.isFireArm)
			{
				damage = GetFocus() + EquipmentWeaponItem.GetMinAttackBonus();

				// Perks affecting damage
				if (perks.Contains(1))
					damage += 2;

				if (perks.Contains(2))
					damage += 2;

				// Perk 50 applies to the same two ids that HasPoliceEquipmentEquipped checks, and
				// perk 56 to the ids HasMilitaryEquipmentEquipped checks.
				if (perks.Contains(50))
				{
					if (EquipmentWeaponItem.GetItemID() == 3000|| EquipmentWeaponItem.GetItemID() == 3002)
					{
						damage += 7;
					}
				}

				if (perks.Contains(56))
				{
					if (EquipmentWeaponItem.GetItemID() == 3001 || EquipmentWeaponItem.GetItemID() == 3003)
					{
						damage += 5;
					}
				}

				if (EquipmentWeaponItem.GetMods()[1] == 1)
				{
					damage += 4; // Laser Mod
				}
			}
		}

		return damage;
	}

    
    /// <summary>
    /// Returns the damage done just with the base stat
    /// (Example: strength or focus)
    /// </summary>
    public int GetStatDamage()
    {
        // Unarmed returns 0, whereas GetMinDamage uses strength when unarmed. Melee goes through
        // GetStrengh, so the limb penalty and the floor of 1 apply.
        int returnedDamage = 0;

        if (EquipmentWeaponItem != null)
        {
            if (EquipmentWeaponItem.GetTypeOfItem() == Item.TypeOfItem.isMelee)
            {
                returnedDamage = GetStrengh();
            }

            if (EquipmentWeaponItem.GetTypeOfItem() == Item.TypeOfItem.isFireArm)
            {
                returnedDamage = GetFocus();
            }
        }

        return returnedDamage;
    }

    /// <summary>
    /// Returns the damage added by perks for the weapon used
    /// </summary>
    public int GetPerkDamage()
    {
        // Matches the perk bonuses of GetMinDamage, not those of GetMaxDamage. Mod bonuses and the
        // unarmed perk 13 are left out.
        int returnedDamage = 0;

        if (EquipmentWeaponItem != null)
        {
            if (EquipmentWeaponItem.GetTypeOfItem() == Item.TypeOfItem.isMelee)
            {
                // Perks affecting damage
                if (perks.Contains(5))
                    returnedDamage += 4;

                if (perks.Contains(6))
                    returnedDamage += 2;

                if (perks.Contains(58) && EquipmentWeaponItem.IsMelee())
                {
                    returnedDamage += 8;
                }
            }

            if (EquipmentWeaponItem.GetTypeOfItem() == Item.TypeOfItem.isFireArm)
            {
                // Perks affecting damage
                if (perks.Contains(1))
                    returnedDamage += 2;

                if (perks.Contains(2))
                    returnedDamage += 2;

                if (perks.Contains(50))
                {
                    if (EquipmentWeaponItem.GetItemID() == 3000 || EquipmentWeaponItem.GetItemID() == 3002)
                    {
                        returnedDamage += 7;
                    }
                }

                if (perks.Contains(56))
                {
                    if (EquipmentWeaponItem.GetItemID() == 3001 || EquipmentWeaponItem.GetItemID() == 3003)
                    {
                        returnedDamage += 5;
                    }
                }
            }
        }

        return returnedDamage;
    }

	/// <summary>
	/// Strength here is BaseStrength + BonusStrength, with no limb penalty or floor. The melee
	/// perks are 4, 6 and 58; the firearm perks are 0, 2 and the id perks; mod slot 0 adds 4.
	/// Example: firearm with focus 5, maximum bonus 3, perk 0 and mod slot 0 set gives 5 + 3 + 4 +
	/// 4 = 16.
	/// </summary>
	public int GetMaxDamage()
	{
		if (EquipmentWeaponItem == null)
		{
			damage = BaseStrength + BonusStrength;

			if (perks.Contains(13))
			{
				damage = damage + 3;
			}
		}
		else
		{
			if (EquipmentWeaponItem.GetTypeOfItem() == Item.TypeOfItem.isMelee)
			{
				damage = BaseStrength + BonusStrength + EquipmentWeaponItem.GetMaxAttackBonus();

				if (perks.Contains(4))
					damage += 4;

				if (perks.Contains(6))
					damage += 2;

				if (perks.Contains(58) && EquipmentWeaponItem.IsMelee())
				{
					damage += 8;
				}
			}

			if (EquipmentWeaponItem.GetTypeOfItem() == Item.TypeOfItem.isFireArm)
			{
				damage = BaseFocus + BonusFocus + EquipmentWeaponItem.GetMaxAttackBonus();

				if (perks.Contains(0))
					damage += 4;

				if (perks.Contains(2))
					damage += 2;

				if (perks.Contains(50))
				{
					if (EquipmentWeaponItem.GetItemID() == 3000 || EquipmentWeaponItem.GetItemID() == 3002)
					{
						damage += 7;
					}
				}

				if (perks.Contains(56))
				{
					if (EquipmentWeaponItem.GetItemID() == 3001 || EquipmentWeaponItem.GetItemID() == 3003)
					{
						damage += 5;
					}
				}

				if (EquipmentWeaponItem.GetMods()[0] == 1)
				{
					damage = damage + 4; // Scope Mod
				}
			}
		}
		return damage;
	}

	public int GetRandomAttackDamage()
	{
		// The upper bound of System.Random.Next is exclusive, hence the +1 so the maximum can be
		// rolled. A minimum above the maximum (a laser mod on a low-Focus survivor) rolls the
		// minimum.
		int minDamage = GetMinDamage();
		return new System.Random().Next(minDamage, System.Math.Max(minDamage, GetMaxDamage()) + 1);
	}

	// Damage without a weapon
	public int GetRandomUnnamerdAttackDamage()
	{
		// Returns a fixed value with no roll: Base plus Bonus strength, without limb penalty, plus
		// 3 for perk 13.
		int bashDamage = BaseStrength + BonusStrength;

        if (perks.Contains(13))
        {
            bashDamage = bashDamage + 3;
        }

        return bashDamage;
	}

	// Max Health Method
	public int GetMaxHealth()
	{
		// Recomputes and stores maxHealth on every call. A character from the zombie-type
		// constructor has endurance 0, so on such a character this stores and returns 10.
		maxHealth = 10 + (BaseEndurance + BonusEndurance);

		return maxHealth;
	}

	/// <summary>
	/// Rebuilds every Bonus stat from zero as the sum over cloth, both utility slots and the
	/// helmet; weapons add nothing. Bonuses are set before the clamp so that GetMaxHealth sees the
	/// new BonusEndurance. Example: BaseEndurance 5 with a +2 endurance helmet removed: the maximum
	/// drops from 17 to 15, and health 17 becomes 15.
	/// </summary>
	public void RefreshStats()
	{
		// Mandatory here to have correct Bonus stat after unzoom and rezoom
		BonusStrength = 0;
		BonusSpeed = 0;
		BonusFocus = 0;
		BonusEndurance = 0;
		BonusIntelligence = 0;

        if (EquipmentClothItem != null)
        {
            // Cloth assigns rather than adds. Because it comes first, after the reset, this is the
            // same as summing from zero.
            BonusStrength = EquipmentClothItem.GetStrenghBonus();
            BonusSpeed = EquipmentClothItem.GetSpeedBonus();
            BonusFocus = EquipmentClothItem.GetFocusBonus();
            BonusEndurance = EquipmentClothItem.GetEnduranceBonus();
            BonusIntelligence = EquipmentClothItem.GetIntelligenceBonus();
        }
        if (EquipmentUtilityItem1 != null)
        {
            BonusStrength += EquipmentUtilityItem1.GetStrenghBonus();
            BonusSpeed += EquipmentUtilityItem1.GetSpeedBonus();
            BonusFocus += EquipmentUtilityItem1.GetFocusBonus();
            BonusEndurance += EquipmentUtilityItem1.GetEnduranceBonus();
            BonusIntelligence += EquipmentUtilityItem1.GetIntelligenceBonus();
        }

        if (EquipmentUtilityItem2 != null)
        {
            BonusStrength += EquipmentUtilityItem2.GetStrenghBonus();
            BonusSpeed += EquipmentUtilityItem2.GetSpeedBonus();
            BonusFocus += EquipmentUtilityItem2.GetFocusBonus();
            BonusEndurance += EquipmentUtilityItem2.GetEnduranceBonus();
            BonusIntelligence += EquipmentUtilityItem2.GetIntelligenceBonus();
        }

        if (EquipmentHelmetItem != null)
        {
            BonusStrength += EquipmentHelmetItem.GetStrenghBonus();
            BonusSpeed += EquipmentHelmetItem.GetSpeedBonus();
            BonusFocus += EquipmentHelmetItem.GetFocusBonus();
            BonusEndurance += EquipmentHelmetItem.GetEnduranceBonus();
            BonusIntelligence += EquipmentHelmetItem.GetIntelligenceBonus();
        }

        if (currentHealth > GetMaxHealth())
			currentHealth = GetMaxHealth();
	}

	/// <summary>
	/// Stat numbers 0–4 use the same order as the training index in UpdateCharacter, and 10 is the
	/// training cap. Any other number returns false.
	/// </summary>
	public bool IsCharacterFullInStat(int statNumber)
	{
		switch (statNumber)
		{
			case 0:
				if (BaseStrength >= 10)
				{
					return true;
				}
				else
				{
					return false;
				}

			case 1:
				if (BaseSpeed >= 10)
				{
					return true;
				}
				else
				{
					return false;
				}

			case 2:
				if (BaseFocus >= 10)
				{
					return true;
				}
				else
				{
					return false;
				}
			case 3:
				if (BaseEndurance >= 10)
				{
					return true;
				}
				else
				{
					return false;
				}

			case 4:
				if (BaseIntelligence >= 10)
				{
					return true;
				}
				else
				{
					return false;
				}
		}
		return false;
	}

	/// <summary>
	/// One tick. It raises doctorTimer when perk 51 is held; during training it takes one point
	/// from the chosen stat's counter. When the counter reaches 0 and the stat is below 10, the
	/// stat rises and the counter refills. Reaching 10 ends the job. Example: BaseSpeed 9 with
	/// speedLevel 1 ends with speedLevel 200, BaseSpeed 10 and Job.none. A stat already at 10 keeps
	/// counting below zero while the job stays training.
	/// </summary>
	public void UpdateCharacter()
	{
		if (GetPerkList().Contains(51))
		{
			doctorTimer++;
		}

		if (currentJob == Job.training)
		{
			if (currentBuildingWorking == 0)
			{
				strengthLevel--;

				if (strengthLevel <= 0 && BaseStrength != 10)
				{
					BaseStrength++;

					strengthLevel = GetAccordingToStat(BaseStrength);

					if (BaseStrength >= 10)
					{
						BaseStrength = 10;

						currentJob = Job.none;
					}
				}
			}

			if (currentBuildingWorking == 1)
			{
				speedLevel--;

				if (speedLevel <= 0 && BaseSpeed != 10)
				{
					BaseSpeed++;

					speedLevel = GetAccordingToStat(BaseSpeed);

					if (BaseSpeed >= 10)
					{
						BaseSpeed = 10;

						currentJob = Job.none;
					}
				}
			}

			if (currentBuildingWorking == 2)
			{
				focusLevel--;

				if (focusLevel <= 0 && BaseFocus != 10)
				{
					BaseFocus++;

					focusLevel = GetAccordingToStat(BaseFocus);

					if (BaseFocus >= 10)
					{
						BaseFocus = 10;

						currentJob = Job.none;
					}
				}
			}

			if (currentBuildingWorking == 3)
			{
				enduranceLevel--;

				if (enduranceLevel <= 0 && BaseEndurance != 10)
				{
					BaseEndurance++;

					enduranceLevel = GetAccordingToStat(BaseEndurance);

					if (BaseEndurance >= 10)
					{
						BaseEndurance = 10;

						currentJob = Job.none;
					}
				}
			}

			if (currentBuildingWorking == 4)
			{
				intelligenceLevel--;

				if (intelligenceLevel <= 0 && BaseIntelligence != 10)
				{
					BaseIntelligence++;

					intelligenceLevel = GetAccordingToStat(BaseIntelligence);

					if (BaseIntelligence >= 10)
					{
						BaseIntelligence = 10;

						currentJob = Job.none;
					}
				}
			}
		}
	}

	/// <summary>
	/// Resets all five Base stats to 1, then hands out points one coin flip at a time. It cycles
	/// strength, endurance, speed, focus and intelligence until no points remain, so the stats
	/// always sum to 5 plus the argument. Range(0, 2) on ints returns 0 or 1. There is no cap at
	/// 10, and zero or negative points leave every stat at 1.
	/// </summary>
	private void DistrubutePointsInStats(int numberOfPointsRemaining)
	{
		int rest = numberOfPointsRemaining;

		BaseStrength = 1;

		BaseEndurance = 1;

		BaseFocus = 1;

		BaseSpeed = 1;

		BaseIntelligence = 1;
		#region setting up random stats
		while (rest > 0)
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				BaseStrength++;

				rest--;
			}

			// The check after each stat stops handing out points at exactly zero, even in the
			// middle of the cycle.
			if (rest <= 0)
				break;

			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				rest--;

				BaseEndurance++;
			}

			if (rest <= 0)
				break;

			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				rest--;

				BaseSpeed++;
			}

			if (rest <= 0)
				break;

			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				rest--;

				BaseFocus++;
			}

			if (rest <= 0)
				break;

			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				rest--;

				BaseIntelligence++;
			}
		}
		#endregion
	}

	/// <summary>
	/// Half the sum of the five effective stats, using integer division. Example: 2 + 3 + 1 + 4 + 2
	/// = 12 gives 6, and a sum of 13 also gives 6.
	/// </summary>
	public int TotalLootingOdd()
	{
		int charStats = GetStrengh() + GetSpeed() + GetFocus() + GetEndurance() + GetIntelligence();

		charStats = charStats / 2;

		return charStats;
	}

	/// <summary>
	/// Turns a location type and zone into a single zone-type code. Home returns the zone index
	/// itself, and each other known type maps each known zone to a fixed code. Any unmapped type or
	/// zone, including -1 for no location, returns 0.
	/// </summary>
	public int GetLocationZoneType()
	{
		// home
		if (typeOfLocationExploring == 0)
		{
			return currentLocationZoneExploring;
		}

		// petrol
		if (typeOfLocationExploring == 1)
		{
			return 4;
		}

		// Hospital
		if (typeOfLocationExploring == 2)
		{
			if (currentLocationZoneExploring == 0)
			{
				return 5;
			}

			if (currentLocationZoneExploring == 1)
			{
				return 6;
			}
			if (currentLocationZoneExploring == 2)
			{
				return 3;
			}
		}

		// Diner
		if (typeOfLocationExploring == 3)
		{
			if (currentLocationZoneExploring == 0)
			{
				return 9;
			}

			if (currentLocationZoneExploring == 1)
			{
				return 10;
			}
		}

		// Police Station
		if (typeOfLocationExploring == 4)
		{
			if (currentLocationZoneExploring == 0)
			{
				return 7;
			}

			if (currentLocationZoneExploring == 1)
			{
				return 8;
			}
		}

		// Local store
		if (typeOfLocationExploring == 6)
		{
			if (currentLocationZoneExploring == 0)
			{
				return 11;
			}

			if (currentLocationZoneExploring == 1)
			{
				return 12;
			}
		}

		// Outdoors store
		if (typeOfLocationExploring == 7)
		{
			if (currentLocationZoneExploring == 0)
			{
				return 13;
			}

			if (currentLocationZoneExploring == 1)
			{
				return 14;
			}
		}

		// Gunstore
		if (typeOfLocationExploring == 8)
		{
			if (currentLocationZoneExploring == 0)
			{
				return 15;
			}

			if (currentLocationZoneExploring == 1)
			{
				return 16;
			}
		}

		if (typeOfLocationExploring == 10)
		{
			if (currentLocationZoneExploring == 0)
			{
				return 17;
			}

			if (currentLocationZoneExploring == 1)
			{
				return 18;
			}

			if (currentLocationZoneExploring == 4)
			{
				return 19;
			}
		}
		return 0;
	}

	public bool IsAExploringLocationArea()
	{
		// Code 19 comes only from type 10, zone 4; every other result, including 0, counts as
		// exploring.
		if (GetLocationZoneType() == 19)
		{
			return false;
		}

		return true;
	}

	#region Needs to be able to eat (hunger), to be heal, etc

	/// <summary>
	/// Applies the effect of an item id. The foods add 250 hunger and the 6006–6009 group adds 150,
	/// both capped at 400 and healing 1; the medical items only heal. Healing goes through
	/// RestoreHP, so it is capped. Unknown ids do nothing, and no item is removed here.
	/// </summary>
	public void Consume(int indexOfItemToConsume)
	{
		switch (indexOfItemToConsume)
		{
			case 6000: // Can of food
				HungryLevel = HungryLevel + 250;
				if (HungryLevel > 400)
					HungryLevel = 400;

				RestoreHP(1);
				break;

			case 6001: // First Aid Kit
				RestoreHP(20);
				break;

			case 6002:// Bandage
				RestoreHP(4);
				break;

			case 6003: // Med Kit
				RestoreHP(6);
				break;

			case 6004: // Raw Meat
				HungryLevel = HungryLevel + 250;
				if (HungryLevel > 400)
					HungryLevel = 400;

				RestoreHP(1);
				break;

			case 6005: // Cooked Meat
				HungryLevel = HungryLevel + 250;
				if (HungryLevel > 400)
					HungryLevel = 400;

				RestoreHP(1);
				break;

			case 6006: // Pain Killer
			case 6007: // Chamomile
			case 6008: // Ginseng
			case 6009: // Espinheiro
				HungryLevel = HungryLevel + 150;
				if (HungryLevel > 400)
					HungryLevel = 400;

				RestoreHP(1);
				break;
		}
	}

    /// <summary>
    /// Adds a flat 150, capped at 400.
    /// </summary>
    public void RestoreHunger(int hungerValue)
    {
        HungryLevel = HungryLevel + 150;
        if (HungryLevel > 400)
            HungryLevel = 400;
    }

    /// <summary>
    /// Heals 30 through RestoreHP, so the result is capped at GetMaxHealth.
    /// </summary>
    public void FullRestoreHP()
    {
        RestoreHP(30);
    }

    public void FullRestoreHuanger()
    {
        HungryLevel = 400;
    }

    /// <summary>
    /// Same as Consume, except that the med kit heals 8 instead of 6 and the 6006–6009 group heals
    /// 2 instead of 1.
    /// </summary>
    public void ConsumeBuffed(int indexOfItemToConsume)
	{
		switch (indexOfItemToConsume)
		{
			case 6000: // Can of food
				HungryLevel = HungryLevel + 250;
				if (HungryLevel > 400)
					HungryLevel = 400;

				RestoreHP(1);
				break;

			case 6001: // First Aid Kit
				RestoreHP(20);
				break;

			case 6002:// Bandage
				RestoreHP(4);
				break;

			case 6003: // Med Kit
				RestoreHP(8);
				break;

			case 6004: // Raw Meat
				HungryLevel = HungryLevel + 250;
				if (HungryLevel > 400)
					HungryLevel = 400;

				RestoreHP(1);
				break;

			case 6005: // Cooked Meat
				HungryLevel = HungryLevel + 250;
				if (HungryLevel > 400)
					HungryLevel = 400;

				RestoreHP(1);
				break;

			case 6006: // Pain Killer
			case 6007: // Chamomile
			case 6008: // Ginseng
			case 6009: // Espinheiro
				HungryLevel = HungryLevel + 150;
				if (HungryLevel > 400)
					HungryLevel = 400;

				RestoreHP(2);
				break;
		}
	}

	/// <summary>
	/// GetMaxHealth recomputes the cap on each call, so the cap follows the current endurance. A
	/// negative value lowers health with no floor.
	/// </summary>
	public void RestoreHP(int hpValue)
	{
		currentHealth += hpValue;

		if (currentHealth > GetMaxHealth())
			currentHealth = GetMaxHealth();
	}

	/// <summary>
	/// Perk 9 halves the loss to 1 per call. At 0 hunger each call deals 1 damage. On difficulty 0
	/// that damage stops once health is 1, so starvation alone cannot bring health to 0 there.
	/// Example: hunger 1 without perk 9 drops to -1, is raised to 0, and costs 1 health.
	/// </summary>
	public void IncreaseHunger(int gameDifficulty)
	{
		if (perks.Contains(9))
		{
			HungryLevel = HungryLevel - 1;
		}
		else
		{
			HungryLevel = HungryLevel - 2;
		}

		if (HungryLevel < 0)
			HungryLevel = 0;

		if (HungryLevel == 0)
		{
			if (gameDifficulty == 0)
			{
				if (currentHealth > 1)
					GetHit(1);
			}
			else
			{
				GetHit(1);
			}
		}
	}

	/// <summary>
	/// Levels up at most once per call. The threshold is XPFactor + currentLevel * 10, so level 1
	/// needs 210. Example: xp 208 with perk 64, adding 1, gives 210; that resets xp to 0, raises
	/// the level to 2 and grants one point.
	/// </summary>
	public void IncreaseXP(int valueToAdd)
	{
		xp += valueToAdd;

		if (GetPerkList().Contains(64))
        {
			xp += 1; // Fast Learner
		}

		if (xp >= XPFactor + (currentLevel * 10))
		{
			xp = 0;

			currentLevel++;

			unspendedLevelPoint += 1;
		}
	}

    /// <summary>
    /// Grants a level and a point directly, discarding current xp regardless of the threshold.
    /// </summary>
    public void IncreaseCharLevel()
    {
        xp = 0;
        currentLevel++;
        unspendedLevelPoint += 1;
    }

	#endregion

	#region Need to do all actions related to infection 
	/// <summary>
	/// Clears every infection flag and the turn counter without removing any limb.
	/// </summary>
	public void RemoveInfectionZ()
	{
		InfectedInTheHead = false;
		InfectedInTheTorso = false;
		InfectedInTheLeftArm = false;
		InfectedInTheLeftLeg = false;
		InfectedInTheRightArm = false;
		InfectedInTheRightLeg = false;

		TurnsInfected = 0;
	}

	/// <summary>
	/// Perk 8 doubles gains and halves losses with integer division, which truncates toward zero:
	/// -3 becomes -1. The perks are rebuilt after every call, even when morale did not change.
	/// Example: morale 10, +20 with perk 8 gives +40, so morale becomes 50 and perk 21 is added.
	/// </summary>
	public void SetMorale(int moraleValue)
	{
		if (GetPerkList().Contains(8))
		{
			if (moraleValue > 0)
			{
				moraleValue = moraleValue * 2; // Optimist
			}
			if (moraleValue < 0)
			{
				moraleValue = moraleValue / 2; // Optimist
			}
		}

		// Bands after the clamp: -100..-60 gives perk 20, -59..-20 perk 19, -19..20 no perk,
		// 21..59 perk 21, and 60..100 perk 22.
		morale = morale + moraleValue;

		if (morale > 100)
			morale = 100;

		if (morale < -100)
			morale = -100;

		// Remove bad or good moral related perks
		RemoveMoraleRelatedPerks();

		// Add new correct morale perks here
		if (morale <= -60 )
        {
			if (!perks.Contains(20))
			{
				perks.Add(20); // Deeply Depressed Perk
			}
		}
		if (morale > -60 && morale <= -20)
        {
			if (!perks.Contains(19))
			{
				perks.Add(19); // Depressed Perk
			}
		}
		if (morale > 20 && morale < 60)
        {
			if (!perks.Contains(21))
			{
				perks.Add(21); // Optimistic Perk
			}
		}
		if (morale >= 60)
        {
			if (!perks.Contains(22))
			{
				perks.Add(22); // Super Optimistic Perk
			}
		}
	}

    /// <summary>
    /// Builds a new list without perks 19–22 and refills the existing list from it, so a
    /// reference taken earlier from GetPerkList() keeps the remaining perks.
    /// </summary>
    private void RemoveMoraleRelatedPerks()
    {
        List<int> perksIdsToKeep = new List<int>();

        foreach (int perkId in perks)
        {
            if (perkId != 19 && perkId != 20 && perkId != 21 && perkId != 22)
            {
                perksIdsToKeep.Add(perkId);
            }
        }

        perks.Clear();
        perks.AddRange(perksIdsToKeep);
    }
    #endregion

    #region Need to be able to have a prosthetic to replace an amputated limb and lose a limb
    /// <summary>
    /// Counts the four limb flags against the limit. A limit of 0 or less is always met, and a
    /// limit above 4 never is.
    /// </summary>
    public bool HasAtLeastLimbs(int limbLimit)
	{
		int numberOfLimbs = 0;
		if (HasLeftArm == true)
		{
			numberOfLimbs++;
		}
		if (HasRightArm == true)
		{
			numberOfLimbs++;
		}
		if (HasLeftLeg == true)
		{
			numberOfLimbs++;
		}
		if (HasRightLeg == true)
		{
			numberOfLimbs++;
		}
		if (numberOfLimbs >= limbLimit)
		{
			return true;
		}
		return false;
	}
	#endregion

	#region Get a profession

	/// <summary>
	/// The int overload of Range excludes its upper bound, so ids 50–65 are possible. The id is
	/// added without checking for a profession already held.
	/// </summary>
	public void RandomProfession()
	{
		int professionID = UnityEngine.Random.Range(50, 66);

		GetPerkList().Add(professionID);
	}

	#endregion

	#region Has Equipments Equipped ===================================================================
	/// <summary>
	/// Only the two utility slots are checked. A single arm prosthetic cancels the penalty for both
	/// missing arms in GetStrengh.
	/// </summary>
	public bool HasArmProsthetic()
	{
		if (EquipmentUtilityItem1 != null && EquipmentUtilityItem1.GetItemID() == 5013)
			return true;

		if (EquipmentUtilityItem2 != null && EquipmentUtilityItem2.GetItemID() == 5013)
			return true;

		return false;
	}

	public bool HasLegProsthetic()
	{
		if (EquipmentUtilityItem1 != null && EquipmentUtilityItem1.GetItemID() == 5014)
			return true;

		if (EquipmentUtilityItem2 != null && EquipmentUtilityItem2.GetItemID() == 5014)
			return true;

		return false;
	}

	public bool HasAnArmAmputated()
	{
		if (HasRightArm == false || HasLeftArm == false)
			return true;

		return false;
	}

	public bool HasALegAmputated()
	{
		if (HasRightLeg == false || HasLeftLeg == false)
			return true;

		return false;
	}

	/// <summary>
	/// Checks only the primary weapon, against the same ids that perk 50 boosts in the damage
	/// methods.
	/// </summary>
	public bool HasPoliceEquipmentEquipped()
	{
		if (EquipmentWeaponItem != null)
		{
			if (EquipmentWeaponItem.GetItemID() == 3000 || EquipmentWeaponItem.GetItemID() == 3002)
				return true;

			return false;
		}

		return false;
	}

	/// <summary>
	/// Checks only the primary weapon, against the same ids that perk 56 boosts.
	/// </summary>
	public bool HasMilitaryEquipmentEquipped()
	{
		if (EquipmentWeaponItem != null)
		{
			if (EquipmentWeaponItem.GetItemID() == 3001 || EquipmentWeaponItem.GetItemID() == 3003)
				return true;

			return false;
		}

		return false;
	}
	#endregion

	/// <summary>
	/// True only when every perk id from 0 to 18 is present.
	/// </summary>
	public bool ContainsAllAvailablePerksFromLevelUp()
	{
		if (GetPerkList().Contains(0) &&
			GetPerkList().Contains(1) &&
			GetPerkList().Contains(2) &&
			GetPerkList().Contains(3) &&
			GetPerkList().Contains(4) &&
			GetPerkList().Contains(5) &&
			GetPerkList().Contains(6) &&
			GetPerkList().Contains(7) &&
			GetPerkList().Contains(8) &&
			GetPerkList().Contains(9) &&
			GetPerkList().Contains(10) &&
			GetPerkList().Contains(11) &&
			GetPerkList().Contains(12) &&
			GetPerkList().Contains(13) &&
			GetPerkList().Contains(14) &&
			GetPerkList().Contains(15) &&
			GetPerkList().Contains(16) &&
			GetPerkList().Contains(17) &&
			GetPerkList().Contains(18)
			)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Writes one semicolon-separated line in the field order the string[] constructor reads. That
	/// order is: id, name, health, weapon, cloth, the utility pair, the five Base stats, limbs,
	/// infections, leaving, turns infected, hunger, kills, places, location type, index and zone.
	/// Then come the job code, building, training points, dead, event, morale, xp, level, points,
	/// perks, doctorTimer, recoveringLevel, female, auto-feed, helmet and secondary weapon. Bonus
	/// stats, IsZombie and the Last… fields are not written.
	/// </summary>
	public string GetCharInfoInSaveFormat()
	{
		string returnedString = "";

		// Appearance
		returnedString = characterID + ";" + CharacterName + ";" + currentHealth + ";";

		// A firearm is written as id plus three mods, so the loader takes the comma form; any
		// other weapon is written as its id alone, and no weapon as 0.
		if (EquipmentWeaponItem != null)
		{
			if (EquipmentWeaponItem.GetTypeOfItem() == Item.TypeOfItem.isFireArm)
			{
				returnedString = returnedString + EquipmentWeaponItem.GetItemID() + "," + EquipmentWeaponItem.GetMods()[0] + "," + EquipmentWeaponItem.GetMods()[1] + "," + EquipmentWeaponItem.GetMods()[2] + ";";
			}
			else
			{
				returnedString = returnedString + EquipmentWeaponItem.GetItemID() + ";";
			}
		}
		// nothing
		else
		{
			returnedString += "0;";
		}

		if (EquipmentClothItem != null)
		{
			returnedString = returnedString + EquipmentClothItem.GetItemID() + ";";
		}
		else
		{
			returnedString += "0;";
		}

		if (EquipmentUtilityItem1 != null)
		{
			// The two utility ids share field 5, joined by a comma; the loader reads them back by
			// splitting that field.
			returnedString = returnedString + EquipmentUtilityItem1.GetItemID() + ",";
		}
		else
		{
			returnedString += "0,";
		}

		if (EquipmentUtilityItem2 != null)
		{
			returnedString = returnedString + EquipmentUtilityItem2.GetItemID() + ";";
		}
		else
		{
			returnedString += "0;";
		}

		// Stats 
		returnedString = returnedString + BaseStrength + ";" + BaseSpeed + ";" + BaseFocus + ";" + BaseEndurance + ";" + BaseIntelligence + ";" +
		HasLeftArm + ";" + HasRightArm + ";" + HasLeftLeg + ";" + HasRightLeg + ";" +
		InfectedInTheHead + ";" + InfectedInTheTorso + ";" + InfectedInTheRightArm + ";" + InfectedInTheLeftArm + ";" +
		InfectedInTheRightLeg + ";" + InfectedInTheLeftLeg + ";" + isCharacterLeaving + ";" + TurnsInfected + ";" + HungryLevel + ";" +
		zombiesKilled + ";" + placesLotted + ";" + typeOfLocationExploring + ";" + indexOfCurrentLocation + ";" +
		currentLocationZoneExploring;

        int jobValue = 0;
		// Codes must match the loader's switch, which maps 0–11 back to jobs.
		switch (currentJob)
        {
            case Job.none:
                jobValue = 0;
                break;
            case Job.exploring:
                jobValue = 1;
                break;
            case Job.building:
                jobValue = 2;
                break;
            case Job.training:
                jobValue = 3;
                break;
            case Job.working:
                jobValue = 4;
                break;
            case Job.crafting:
                jobValue = 5;
                break;
            case Job.upgrading:
                jobValue = 6;
                break;
            case Job.producing:
                jobValue = 7;
                break;
            case Job.watching:
                jobValue = 8;
                break;
            case Job.guarding:
                jobValue = 9;
                break;
            case Job.farming:
                jobValue = 10;
                break;
            case Job.resting:
                jobValue = 11;
                break;
        }

        string perksValue = "";
        // Perks are joined with commas and no trailing separator; an empty list writes an empty
        // field.
        for (int i = 0; i < perks.Count; i++)
        {
            if (i == 0)
            {
                perksValue += perks[i];
            }
            else
            {
                perksValue += "," + perks[i];
            }
        }

        string headValue = "";
        if (EquipmentHelmetItem != null)
        {
            headValue += EquipmentHelmetItem.GetItemID();
        }
        else
        {
            headValue = "0";
        }

        string secondaryEquipmentValue = "";
        if (EquipmentWeaponSecondaryItem != null)
        {
            if (EquipmentWeaponSecondaryItem.GetTypeOfItem() == Item.TypeOfItem.isFireArm)
            {
                secondaryEquipmentValue = EquipmentWeaponSecondaryItem.GetItemID() + "," + EquipmentWeaponSecondaryItem.GetMods()[0] + "," + EquipmentWeaponSecondaryItem.GetMods()[1] + "," + EquipmentWeaponSecondaryItem.GetMods()[2] + ";";
            }
            else
            {
                secondaryEquipmentValue += EquipmentWeaponSecondaryItem.GetItemID();
            }
        }
        else
        {
            secondaryEquipmentValue = "0";
        }

        returnedString +=
        ";" + jobValue +
        ";" + currentBuildingWorking +
        ";" + strengthLevel +
        ";" + speedLevel +
        ";" + focusLevel +
        ";" + enduranceLevel +
        ";" + intelligenceLevel +
        ";" + IsDead.ToString() +
        ";" + ImportantEvent +
        ";" + morale +
        ";" + xp +
        ";" + currentLevel +
        ";" + unspendedLevelPoint +
        ";" + perksValue +
        ";" + doctorTimer +
        ";" + recoveringLevel +
        ";" + IsFemale.ToString() +
        ";" + hasAutoFeed.ToString() +
        ";" + headValue +
        ";" + secondaryEquipmentValue;

        return returnedString;
	}

	/// <summary>
	/// Writes the maximum first, then current health: the order the two-string constructor reads.
	/// </summary>
	public string GetCharZombieInSaveFormat()
	{
		// Appearance
		return   maxHealth + ";" + currentHealth;
    }
}
