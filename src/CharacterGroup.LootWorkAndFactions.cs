/*
 * Fills, queries and spends a map group's item list, counts characters by job, shows or hides the
 * group's visuals, plays random sound clips and turns the group into save text. Loot starts in
 * GiveItemToGroupAccordingToLocation, which picks a category from the looting character's zone
 * type. The item goes into itemsInInventory, and a gameManager notification then reports it with a
 * category code. Resource checks and SpendResources read and rewrite that same list by item ID.
 * The save methods flatten the list, the characters and the trade deals into strings split by ';',
 * ':' and ','.
 */
using System.Collections.Generic;
using UnityEngine;
using Gamelogic;
using Gamelogic.Grids;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.UI;

public partial class CharacterGroup : MonoBehaviour
{
	public bool hasSpawned = true;

	/// <summary>
	/// Trade deal IDs, written to saves by GetCurrentTradeDealsInSaveFormat joined with ':'.
	/// </summary>
	List<int> currentTradeDeals = new List<int>();

	/// <summary>
	/// Holds one entry per item. The counting methods tally entries with a given ID, and the
	/// removal methods take the earliest match, so list order decides which copy goes first.
	/// </summary>
	List<Item> itemsInInventory = new List<Item>();
	List<CharacterStats> listOfCharacters = new List<CharacterStats>();

	int[] damageToTakeEachChar = new int[20];

	void GiveRandomFactoryResource()
    {
		List<Item> possibleItems = new List<Item>();

		possibleItems.Add(new Item(1002));
		possibleItems.Add(new Item(1003));
		possibleItems.Add(new Item(1004));
		possibleItems.Add(new Item(1005));

		// Repeating 1002–1005 four times gives each of them 4 of the 25 entries, against 1 of 25
		// for each of 1100–1108, so the pick leans heavily toward the first four IDs.
		possibleItems.Add(new Item(1002));
		possibleItems.Add(new Item(1003));
		possibleItems.Add(new Item(1004));
		possibleItems.Add(new Item(1005));

		possibleItems.Add(new Item(1002));
		possibleItems.Add(new Item(1003));
		possibleItems.Add(new Item(1004));
		possibleItems.Add(new Item(1005));

		possibleItems.Add(new Item(1002));
		possibleItems.Add(new Item(1003));
		possibleItems.Add(new Item(1004));
		possibleItems.Add(new Item(1005));

		possibleItems.Add(new Item(1100));
		possibleItems.Add(new Item(1101));
		possibleItems.Add(new Item(1102));
		possibleItems.Add(new Item(1103));
		possibleItems.Add(new Item(1104));
		possibleItems.Add(new Item(1105));
		possibleItems.Add(new Item(1106));
		possibleItems.Add(new Item(1107));
		possibleItems.Add(new Item(1108));

		itemsInInventory.Add(possibleItems.RandomItem());
	}
	void GiveRandomFactoryAccessory()
	{
		List<Item> possibleItems = new List<Item>();

		possibleItems.Add(new Item(5000));
		possibleItems.Add(new Item(5001));
		possibleItems.Add(new Item(5002));
		possibleItems.Add(new Item(5003));
		possibleItems.Add(new Item(5004));
		possibleItems.Add(new Item(5005));
		possibleItems.Add(new Item(5006));
		possibleItems.Add(new Item(5007));
		possibleItems.Add(new Item(5008));
		possibleItems.Add(new Item(5009));
		possibleItems.Add(new Item(5010));
		possibleItems.Add(new Item(5011));
		possibleItems.Add(new Item(5012));
		possibleItems.Add(new Item(5016));
		possibleItems.Add(new Item(5017));
		possibleItems.Add(new Item(5028));

		itemsInInventory.Add(possibleItems.RandomItem());
	}
    public void GiveMilitaryGradeWeapon()
    {
		List<Item> possibleItems = new List<Item>();

		// Unity's int Range excludes the upper bound, so this is 0 or 1, an even split between the
		// two branches.
		int randomZero2 = Random.Range(0, 2);

		if (randomZero2 == 0)
		{
			possibleItems.Add(new Item(101));
			possibleItems.Add(new Item(104));

			// The same chosen item is added up to three times. The first add has no capacity
			// check, and each further copy goes in only while InventoryIsFull reports room.
			Item chosenOne = possibleItems.RandomItem();
			itemsInInventory.Add(chosenOne);

			if (!InventoryIsFull())
			{
				itemsInInventory.Add(chosenOne);

				if (!InventoryIsFull())
				{
					itemsInInventory.Add(chosenOne);
				}
			}
		}
		else
		{
			possibleItems.Add(new Item(3003));
			possibleItems.Add(new Item(3004));
			possibleItems.Add(new Item(3005));
			possibleItems.Add(new Item(3006));

			Item milGrade = possibleItems.RandomItem();
			itemsInInventory.Add(milGrade);

			// A firearm from this list comes with one ID 100 item set to quantity 100 and passed
			// through InsertAmmo, but only if the weapon didn't fill the inventory.
			if (!InventoryIsFull())
			{
				Item newClip100 = new Item(100);
				newClip100.NewQuantiy(100);
				InsertAmmo(newClip100);
			}
		}

		// The notification, the sound and 10 XP for every alive character follow whichever branch
		// was taken.
		gameManager.SetNotificationGroupFoundMilitaryGradeWeapon(gameObject, 6);
		gameManager.itemFoundSound.Play();

		GiveGroupXP(10);

	}
	/// <summary>
	/// Follows the second branch of GiveMilitaryGradeWeapon with a three-ID list, but raises the
	/// general item notification with code 1.
	/// </summary>
	public void GivePoliceArmoryWeapon()
	{
		List<Item> possibleItems = new List<Item>();

		possibleItems.Add(new Item(3000));
		possibleItems.Add(new Item(3001));
		possibleItems.Add(new Item(3002));

		Item riotItem = possibleItems.RandomItem();
		itemsInInventory.Add(riotItem);

		if (!InventoryIsFull())
		{
			Item newClip100 = new Item(100);
			newClip100.NewQuantiy(100);
			InsertAmmo(newClip100);
		}
		gameManager.SetNotificationGroupFoundItem(gameObject, 1);
		gameManager.itemFoundSound.Play();

		GiveGroupXP(10);
	}

	/// <summary>
	/// Adds one new item with the given ID and doesn't consult InventoryIsFull.
	/// </summary>
	public void GiveItemToGroupAccordingToID(int itemID)
    {
		Item newItem = new Item(itemID);
		itemsInInventory.Add(newItem);
	}

	public void GiveGroupXP(int xpToGive)
    {
		// ListOfAliveCharacters is called again on every pass, for both the bound and the element,
		// so the loop works on whatever it returns at that moment.
		for (int chars = 0; chars < ListOfAliveCharacters().Count; chars++)
		{
			ListOfAliveCharacters()[chars].IncreaseXP(xpToGive);
		}
	}

    public void GiveItemToGroupAccordingToLocation(int indexOfCharacterThatGotTheLoot)
    {
		// The looter gets 3 XP before any roll, so XP is granted even when the zone type matches
		// no case and nothing is added.
		listOfCharacters[indexOfCharacterThatGotTheLoot].IncreaseXP(3);
		int randomZero100;
		int specialFood = 0;
		int locationZoneType = listOfCharacters[indexOfCharacterThatGotTheLoot].GetLocationZoneType();

		// A character with perk 14 gets an extra 1-in-4 roll for item 6003, announced at once with
		// code 3. specialFood is then overwritten by the switch, so the closing notification
		// reports the zone loot separately.
		if (listOfCharacters[indexOfCharacterThatGotTheLoot].GetPerkList().Contains(14))
		{
			int randomZero4 = Random.Range(0, 4);

			if(randomZero4 == 0)
            {
				Item thirtyYears = new Item(6003);
				itemsInInventory.Add(thirtyYears);
				specialFood = 3;
				gameManager.SetNotificationFoundNewItem(gameObject, indexOfCharacterThatGotTheLoot, listOfCharacters[indexOfCharacterThatGotTheLoot].CharacterName, specialFood);
			}			
		}

		// specialFood carries a category code to SetNotificationFoundNewItem. In these cases 1
		// goes with clothing, 2 with accessories, 3 with medical or consumable items, 4 with
		// resources and 5 with food, while the weapon givers return their own code.
		switch (locationZoneType)
		{
			case 0: //city

				// Range(0, 9) yields 0–8, so each of the three branches gets 3 of the 9 values,
				// one third apiece.
				randomZero100 = Random.Range(0, 9);

				if (randomZero100 < 3)
				{
					GivePossibleApartmentCloths();
					specialFood = 1;
				}
				else if (randomZero100 >= 3 && randomZero100 < 6)
				{
					GivePossibleApartmentAcessory();
					specialFood = 2;
				}
				else
				{
					GiveRandomFood();
					specialFood = 5;
				}
			break;
			case 1: //medical

				GivePossibleMedicItemForMedicalFacilities();
				specialFood = 3;
				break;

			case 2: //survivor shelter

				randomZero100 = Random.Range(0, 9);

				if (randomZero100 < 3)
				{
					GivePossibleApartmentCloths();
					specialFood = 1;
				}
				else if (randomZero100 >= 3 && randomZero100 < 6)
				{
					GiveRandomLimitedResources();
					specialFood = 4;
				}
				else
				{
					GiveRandomFood();
					specialFood = 5;
				}
			break;
			case 3: //research center	

					randomZero100 = Random.Range(0, 9);

					if (randomZero100 < 3)
					{
						GivePossibleApartmentAcessory();
						specialFood = 2;
					}
					else if (randomZero100 >= 3 && randomZero100 < 6)
					{
						specialFood = GivePossibleWeaponsUtilityBuildings();
					}
					else
					{
						GivePossibleUtilityBuildingsCloth();
						specialFood = 1;
					}

				break;

			case 4: //military encampment

				// Range(0, 10) splits as 0–1 for accessories (20%), 2–5 for resources (40%) and
				// 6–9 for food (40%).
				randomZero100 = Random.Range(0, 10);

				if (randomZero100 < 2)
				{
					GivePossibleApartmentAcessory();
					specialFood = 2;
				}
				else if (randomZero100 >= 2 && randomZero100 < 6)
				{
					GiveRandomLimitedResources();
					specialFood = 4;
				}
				else
				{
					GiveRandomFood();
					specialFood = 5;
				}
				break;
			case 5: //community center

				randomZero100 = Random.Range(0, 10);

				if (randomZero100 < 2)
				{
					GivePossibleApartmentAcessory();
					specialFood = 2;

				}
				else if (randomZero100 >= 2 && randomZero100 < 6)
				{
					GivePossibleApartmentCloths();
					specialFood = 1;
				}
				else
				{
					GiveRandomFood();
					specialFood = 5;
				}
				break; 
			case 6: //police station

					// Only 0 gives a melee weapon (10%); clothing, accessory and food get three
					// values each (30% apiece).
					randomZero100 = Random.Range(0, 10);
				if (randomZero100 < 1)
				{
					specialFood = GiveRandomMeleeWeapon();
				}
				else if (randomZero100 >= 1 && randomZero100 < 4)
				{
					GivePossibleApartmentCloths();
					specialFood = 1;
				}
				else if (randomZero100 >= 4 && randomZero100 < 7)
				{
					GivePossibleApartmentAcessory();
					specialFood = 2;
				}
				else
				{
					GiveRandomFood();
					specialFood = 5;
				}


				break;
			case 7: //weapon store

				specialFood = GiveRandomWeaponToGroup();
				break;
			case 8: //camping

				// randomZero1 is declared here but is in scope for the whole switch block, so
				// cases 12, 13, 15 and 18 reuse it by plain assignment. Moving or deleting this
				// case would leave them without a declaration.
				int randomZero1 = Random.Range(0, 2);
				if (randomZero1 == 0)
				{
					GivePossibleMilitaryClothing();
					specialFood = 1;

				}
				else
				{
					GivePossibleMilitaryAcessories();
					specialFood = 2;
				}
				break; 

			case 9: //hospital

				// 0–1 gives a medical facility item (20%); 2–9 gives research resources (80%).
				randomZero100 = Random.Range(0, 10);
				if (randomZero100 < 2)
				{
					GivePossibleMedicItemForMedicalFacilities();
					specialFood = 3;
				}
				else 
				{
					GivePossiblResearchResources();
					specialFood = 4;
				}
				break; 
			case 10: //pharmacie or medical center

				GiveRandomMedical();
				specialFood = 3;
				break; //pharmacie is now medical center

			case 11: //nuclear plant

				GiveRandomPowerPlantResource();
				specialFood = 4;
				break;

			case 12: //power plant

				randomZero1 = Random.Range(0, 2);
				if(randomZero1 == 0)
                {
					GiveRandomPowerPlantCloth();
					specialFood = 1;
				}
				else
                {
					GiveRandomPowerPlantAcessory();
					specialFood = 2;
				}
			break;

			case 13: //prison

				randomZero1 = Random.Range(0, 2);
				if (randomZero1 == 0)
				{
					GiveRandomPrisonCloth();
					specialFood = 1;
				}
				else
				{
					GiveRandomPrisonConsumable();
					specialFood = 3;
				}
			break;

			case 14: //admin

				GiveRandomPrisonAccessory();
				specialFood = 2;
			break;
			case 15: //factory

				randomZero1 = Random.Range(0, 2);
				if (randomZero1 == 0)
				{
					GiveRandomFactoryCloth();
					specialFood = 1;
				}
				else
				{
					GiveRandomFactoryResource();
					specialFood = 4;
				}
				break;

			case 16: //fire station

				GiveRandomFactoryAccessory();
				specialFood = 2;
				break;


			case 17: //clinic

				// 0–3 gives clothing (40%), 4–6 an accessory (30%) and 7–9 food (30%).
				randomZero100 = Random.Range(0, 10);

				if (randomZero100 < 4)
				{
					GivePossibleApartmentCloths();
					specialFood = 1;
				}
				else if (randomZero100 >= 4 && randomZero100 < 7)
				{
					GivePossibleApartmentAcessory();
					specialFood = 2;
				}
				else
				{
					GiveRandomFood();
					specialFood = 5;
				}
				break;
			case 18: //crime lab

				randomZero1 = Random.Range(0, 2);
				if (randomZero1 == 0)
				{
					specialFood = GivePossibleWeaponsUtilityBuildings();
				}
				else
				{
					GiveRandomPowerPlantResource();
					specialFood = 4;
				}
				break;
		}

		// No case assigns 0 or 6 directly. These values come either from an unmatched zone type
		// with no perk find or from a weapon giver's return value, and either way they get a
		// 1-in-20 chance of character dialogue.
		if(specialFood == 0 || specialFood == 6)
        {
			if (Random.Range(0, 20) == 0)
			{
				gameManager.SetCharacterTalkFoundWeapon(specialFood);
			}
		}
		// This runs on every call, including an unmatched zone type where nothing was added.
		gameManager.SetNotificationFoundNewItem(gameObject, indexOfCharacterThatGotTheLoot, listOfCharacters[indexOfCharacterThatGotTheLoot].CharacterName, specialFood);
		gameManager.itemFoundSound.Play();

	}
    /// <summary>
    /// Reads GetTypeOfLocationExploring, not the GetLocationZoneType used for loot, so the two can
    /// disagree for one character. Types 0, 2, 3, 6, 7 and 8 return true; any other value,
    /// including out-of-range codes, returns false.
    /// </summary>
    public bool IsCharacterInPossibleEventLocations(int indexOfCharacter)
    {
		int typeOfLocation = listOfCharacters[indexOfCharacter].GetTypeOfLocationExploring();

		switch (typeOfLocation)
        {
			case 0: //CITY
			case 2: //SURVIVOR SHELTER
			case 3: //RESEARCH CENTER
			case 6: //POLICE STATION
			case 7: //WEAPON STORE
			case 8: //CAMPING
				return true;
        }

		return false;
    }

	/// <summary>
	/// Checks type 4 only; IsCharacterExploringCity and IsCharacterExploringResearchCenter make the
	/// same check for 0 and 3.
	/// </summary>
	public bool IsCharacterExploringMilitaryBase(int indexOfCharacter)
	{
		int typeOfLocation = listOfCharacters[indexOfCharacter].GetTypeOfLocationExploring();

		if(typeOfLocation == 4)
        {
			return true;
		}


		return false;
	}

	public bool IsCharacterExploringCity(int indexOfCharacter)
	{
		int typeOfLocation = listOfCharacters[indexOfCharacter].GetTypeOfLocationExploring();

		if (typeOfLocation == 0)
		{
			return true;
		}


		return false;
	}

	public bool IsCharacterExploringResearchCenter(int indexOfCharacter)
	{
		int typeOfLocation = listOfCharacters[indexOfCharacter].GetTypeOfLocationExploring();

		if (typeOfLocation == 3)
		{
			return true;
		}


		return false;
	}

	public void RemoveEncampmentItemFromInventory()
    {
		// Removes only the first entry with ID 1000. The break ends the loop right after RemoveAt,
		// so the shifted indices are never walked.
		for (int items = 0; items < itemsInInventory.Count; items++)
		{
			if (itemsInInventory[items].GetItemID() == 1000)
			{
				itemsInInventory.RemoveAt(items);
				break;
			}
		}
	}

	/// <summary>
	/// Counts characters in listOfCharacters assigned to the given building, and perk 52 counts as
	/// two. For example, three builders with one perk holder return 4.
	/// </summary>
	public int GetNumberOfCharactersBuildBuilding(int indexOfBuilding)
	{

		int numberOfCharactersBuilding = 0;
		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (listOfCharacters[chars].currentBuildingWorking == indexOfBuilding)
			{
				numberOfCharactersBuilding += 1;
				if (listOfCharacters[chars].GetPerkList().Contains(52))
				{
					numberOfCharactersBuilding += 1; //smart
				}
			}
		}
		

		return numberOfCharactersBuilding;
	}
	/// <summary>
	/// This is a weighted count in which perk 12 doubles a crafter, while
	/// GetNumberOfCraftingWorkersReal gives the plain head count. Two crafters with one perk holder
	/// give 3 here and 2 from the Real version.
	/// </summary>
	public int GetNumberOfCraftingWorkers()
	{

		int numberOfWorkers = 0;
		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (listOfCharacters[chars].currentJob == CharacterStats.Job.crafting)
			{
				numberOfWorkers += 1;
				if (listOfCharacters[chars].GetPerkList().Contains(12))
				{
					numberOfWorkers += 1; //No Nonsense
				}
			}
		}


		return numberOfWorkers;
	}
	public int GetNumberOfCraftingWorkersReal()
	{

		int numberOfWorkers = 0;
		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (listOfCharacters[chars].currentJob == CharacterStats.Job.crafting)
			{
				numberOfWorkers += 1;

			}
		}


		return numberOfWorkers;
	}
	/// <summary>
	/// Same weighting as GetNumberOfCraftingWorkers, applied to the producing job.
	/// </summary>
	public int GetNumberOfMedCraftingWorkers()
	{

		int numberOfWorkers = 0;
		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (listOfCharacters[chars].currentJob == CharacterStats.Job.producing)
			{
				numberOfWorkers += 1;
				if (listOfCharacters[chars].GetPerkList().Contains(12))
				{
					numberOfWorkers += 1; //No Nonsense
				}
			}
		}


		return numberOfWorkers;
	}
	public int GetNumberOfMedCraftingWorkersReal()
	{

		int numberOfWorkers = 0;
		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (listOfCharacters[chars].currentJob == CharacterStats.Job.producing)
			{
				numberOfWorkers += 1;

			}
		}


		return numberOfWorkers;
	}

	/// <summary>
	/// Plain head counts with no perk bonus, for the watching job here and the resting job below.
	/// </summary>
	public int GetNumberOfWatcherTower()
	{

		int numberOfWorkers = 0;
		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (listOfCharacters[chars].currentJob == CharacterStats.Job.watching)
			{
				numberOfWorkers += 1;

			}
		}


		return numberOfWorkers;
	}
	public int GetNumberOfSurvivorsRecovering()
	{

		int numberOfWorkers = 0;
		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (listOfCharacters[chars].currentJob == CharacterStats.Job.resting)
			{
				numberOfWorkers += 1;

			}
		}


		return numberOfWorkers;
	}
	/// <summary>
	/// True when some neighbor of the current cell is accessible and isn't a location cell. A group
	/// whose only open neighbors are locations gets false.
	/// </summary>
	public bool hasAtLeastOneClearPointNearby()
    {
		foreach (PointyHexPoint neighbor in mapGenerator.GetGrid().GetNeighbors(currentPositionCell))
        {
			if(mapGenerator.IsCellAccessible(mapGenerator.GetGrid()[neighbor]) && !mapGenerator.GetGrid()[neighbor].GetComponent<WalkableNodeCell>().IsLocation)
            {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Hides the world visuals plus the overlay for the group's faction. A zombie group with
	/// typeOfZombieGroupValue 5 uses characterBossUI instead of characterGroupInfoUI, and a
	/// survivor group has no faction overlay to hide.
	/// </summary>
	public void OutOfSight()
	{

		characterBase.SetActive(false);
		characterSprite.SetActive(false);
		characterShadow.SetActive(false);
		characterGroupSelection.SetActive(false);

		if (SupportFaction == Faction.zombie)
		{
			if (typeOfZombieGroupValue == 5)
			{
				characterBossUI.SetActive(false);
			}
            else
            {
				characterGroupInfoUI.SetActive(false);
			}
		}
		if (SupportFaction == Faction.npcSurvivor)
		{
			characterNpcSurvivorUI.SetActive(false);
		}
	}

	/// <summary>
	/// Mirrors OutOfSight but doesn't reactivate characterGroupSelection, so the selection object
	/// stays as OutOfSight left it.
	/// </summary>
	public void InSight()
	{

		characterBase.SetActive(true);
		characterSprite.SetActive(true);
		characterShadow.SetActive(true);

		if (SupportFaction == Faction.zombie)
		{
			if (typeOfZombieGroupValue == 5)
			{
				characterBossUI.SetActive(true);
			}
			else
			{
				characterGroupInfoUI.SetActive(true);
			}
		}

		if (SupportFaction == Faction.npcSurvivor)
		{
			characterNpcSurvivorUI.SetActive(true);
		}
	}

	public void CharactersTakeRandomDamage()
	{
		// Range(1, 3) gives 1 or 2 damage. The hit applies only when current health is strictly
		// greater, so this never brings anyone to zero: at health 2 a roll of 2 does nothing. The
		// group needs at least one character for the index pick to land inside the list.
		int howMuchDamage = Random.Range(1, 3);
		int randomOneToTakeDamage = Random.Range(0, listOfCharacters.Count);

		if (listOfCharacters[randomOneToTakeDamage].currentHealth > howMuchDamage)
		{
			listOfCharacters[randomOneToTakeDamage].GetHit(howMuchDamage);
		}
	}

	/// <summary>
	/// True if any entry has ID 6001; HasMedicBag does the same for 6010.
	/// </summary>
	public bool HasFirstAidKit()
	{
		for (int items = 0; items < itemsInInventory.Count; items++)
		{
			if (itemsInInventory[items].GetItemID() == 6001)
			{
				return true;
			}
		}
		return false;
	}
	public bool HasMedicBag()
    {
		for (int items = 0; items < itemsInInventory.Count; items++)
		{
			if (itemsInInventory[items].GetItemID() == 6010)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Removes only the first matching entry and breaks at once so the shifted list isn't scanned
	/// further. RemoveAMedicBag does the same for 6010.
	/// </summary>
	public void RemoveFirstAidKit()
	{
		for (int items = 0; items < itemsInInventory.Count; items++)
		{
			if (itemsInInventory[items].GetItemID() == 6001)
			{
				itemsInInventory.RemoveAt(items);
				break;
			}
		}
	}
	public void RemoveAMedicBag()
	{
		for (int items = 0; items < itemsInInventory.Count; items++)
		{
			if (itemsInInventory[items].GetItemID() == 6010)
			{
				itemsInInventory.RemoveAt(items);
				break;
			}
		}
	}

	/// <summary>
	/// Spends one action point and writes the new value into the corner UI container at child path
	/// 2 then 1, which must hold a Text component. It then puts every alive character on the
	/// lumberer job.
	/// </summary>
	public void SetCollectingWood()
	{
		isChoppingWood = true;
		characterWoodAxe.SetActive(true);
		actionPoints -= 1;
		gameManager.CharacterUI_ContainerCorner.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = actionPoints+"";

		for (int chars = 0; chars < ListOfAliveCharacters().Count; chars++)
		{
			ListOfAliveCharacters()[chars].currentJob = CharacterStats.Job.lumberer;
		}
		
		RefreshActionPointsUI();
	}

	/// <summary>
	/// Restores the axe visual and the lumberer jobs without touching isChoppingWood or
	/// actionPoints, both of which GetGroupInfoInSaveFormat writes into the save string.
	/// </summary>
	public void SetCollectWoodFromLoad()
    {
		characterWoodAxe.SetActive(true);


		for (int chars = 0; chars < ListOfAliveCharacters().Count; chars++)
		{
			ListOfAliveCharacters()[chars].currentJob = CharacterStats.Job.lumberer;
		}

		RefreshActionPointsUI();
	}

	/// <summary>
	/// Each character in listOfCharacters has a 1-in-3 chance of adding one item 1001, skipped once
	/// the inventory is full. Three characters average one item per call.
	/// </summary>
	public void CollectWoodAccordingToNumberOfCharacters()
	{
		int amountOfWoodCollected = 0;
		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			int chanceCharacterGetWood = Random.Range(0, 3);

			if (chanceCharacterGetWood == 0 && !InventoryIsFull())
			{
				itemsInInventory.Add(new Item(1001));
				amountOfWoodCollected += 1;
			}
		}

		gameManager.AddCountToTotalWoodCollected(amountOfWoodCollected);
		gameManager.SetMessageCollectNumberOfWood(amountOfWoodCollected);

		// The cell records the amount taken, and once its usefullValue reaches the map's forest
		// maximum, the group's job is cleared through mapGenerator.
		mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().IncreaseWoodCuttingHere(amountOfWoodCollected);
		if (mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().usefullValue >= mapGenerator.GetMaxWoodInForests())
        {
			mapGenerator.RemoveAnyCharacterJob(gameObject);
		}

	}

	public void PlayHordeAttackSound()
    {

		// Range(0, 6) yields 0–5, one value per clip, so every roll maps to a sound. The pickers
		// below follow the same rule with 3, 2 and 4 clips.
		int randomNumberZeroFive = Random.Range(0, 6);
		switch (randomNumberZeroFive)
		{
			case 0:
				sound_hordeSmallAttack1.Play();
				break;
			case 1:
				sound_hordeSmallAttack2.Play();
				break;
			case 2:
				sound_hordeSmallAttack3.Play();
				break;
			case 3:
				sound_hordeSmallAttack4.Play();
				break;
			case 4:
				sound_hordeSmallAttack5.Play();
				break;
			case 5:
				sound_hordeSmallAttack6.Play();
				break;

			default:
				break;
		}
	}
	public void PlayZombieBruteAttackSound()
	{

		int randomNumberZeroFive = Random.Range(0, 3);
		switch (randomNumberZeroFive)
		{
			case 0:
				sound_zombieBruteAttack1.Play();
				break;
			case 1:
				sound_zombieBruteAttack2.Play();
				break;
			case 2:
				sound_zombieBruteAttack3.Play();
				break;
			
			default:
				break;
		}
	}


	public void PlayZombieDeathByFire()
	{

		int randomNumberZeroFive = Random.Range(0, 2);
		switch (randomNumberZeroFive)
		{
			case 0:
				sound_hordeDeadByFire1.Play();
				break;
			case 1:
				sound_hordeDeadByFire2.Play();
				break;
			

			default:
				break;
		}
	}

	public void PlayMoveForestSound()
	{

		int randomNumberZeroFour = Random.Range(0, 4);

		switch (randomNumberZeroFour)
		{
			case 0:
				sound_moveForest1.Play();
				break;
			case 1:
				sound_moveForest2.Play();
				break;
			case 2:
				sound_moveForest3.Play();
				break;
			case 3:
				sound_moveForest4.Play();
				break;


			default:
				break;
		}
	}

	/// <summary>
	/// Averages intelligence with integer division, so fractions are dropped: 5, 6 and 6 give 17 /
	/// 3 = 5. An empty listOfCharacters makes the division throw DivideByZeroException.
	/// </summary>
	public int GetGroupIntelligence()
	{
		int groupIntelligenceNumber = 0;

		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			groupIntelligenceNumber += listOfCharacters[chars].GetIntelligence();
		}
		return groupIntelligenceNumber / listOfCharacters.Count;

	}

	/// <summary>
	/// Resets only crafters to Job.none and leaves other jobs alone; RemoveAllCraftingMedJob does
	/// the same for producing.
	/// </summary>
	public void RemoveAllCraftingJob()
	{

		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (listOfCharacters[chars].currentJob == CharacterStats.Job.crafting)
			{
				listOfCharacters[chars].currentJob = CharacterStats.Job.none;
			}
		}
		
	}

	public void RemoveAllCraftingMedJob()
	{
		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (listOfCharacters[chars].currentJob == CharacterStats.Job.producing)
			{
				listOfCharacters[chars].currentJob = CharacterStats.Job.none;
			}
		}
		
	}

	/// <summary>
	/// True if any entry has ID 104, one of the two IDs the first branch of GiveMilitaryGradeWeapon
	/// can add.
	/// </summary>
	public bool HasAnyProxMine()
    {
		for (int items = 0; items < itemsInInventory.Count; items++)
		{
			if (itemsInInventory[items].GetItemID() == 104)
			{
				return true;
			}
		}

		return false;

	}
	/// <summary>
	/// Returns at the first character whose intelligence meets the threshold; the comparison is
	/// inclusive.
	/// </summary>
	public bool HasAtLeastOneCharWithIntelligence(int atLeastThisValue)
	{


		for (int chars = 0; chars < GetListOfCharacters().Count; chars++)
		{
			if(GetListOfCharacters()[chars].GetIntelligence() >= atLeastThisValue)
            {
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Counts ID 1002, the same ID as GetConstructionMaterialsNumber, and HasAtLeastCircuits does
	/// the same for 1003. A numberOf of zero or less is always met.
	/// </summary>
	public bool HasAtLeastMaterials(int numberOf)
    {
		int counter = 0;
		for (int items = 0; items < itemsInInventory.Count; items++)
		{
			if (itemsInInventory[items].GetItemID() == 1002)
			{
				counter++;
			}
		}
		return counter >= numberOf;

	}
	public bool HasAtLeastCircuits(int numberOf)
	{
		int counter = 0;
		for (int items = 0; items < itemsInInventory.Count; items++)
		{
			if (itemsInInventory[items].GetItemID() == 1003)
			{
				counter++;
			}
		}
		return counter >= numberOf;

	}
	public bool HasTheResearchInformation()
	{

		for (int items = 0; items < itemsInInventory.Count; items++)
		{
			if (itemsInInventory[items].GetItemID() == 1010)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Each getter in this run counts entries of one ID: 1001 wood, 1002 construction materials,
	/// 1005 tools, 1004 mechanic pieces, 1003 circuits and 1006 advanced tools. SpendResources uses
	/// the same pairings.
	/// </summary>
	public int GetWoodInNumber()
	{
		int woodInNumber = 0;
		for (int item = 0; item < itemsInInventory.Count; item++)
		{
			if (itemsInInventory[item].GetItemID() == 1001)
			{
				woodInNumber += 1;
			}
		}
		return woodInNumber;
	}
	public int GetConstructionMaterialsNumber()
	{
		int materialsInNumber = 0;
		for (int item = 0; item < itemsInInventory.Count; item++)
		{
			if (itemsInInventory[item].GetItemID() == 1002)
			{
				materialsInNumber += 1;
			}
		}
		return materialsInNumber;
	}
	public int GetToolsNumber()
	{
		int materialsInNumber = 0;
		for (int item = 0; item < itemsInInventory.Count; item++)
		{
			if (itemsInInventory[item].GetItemID() == 1005)
			{
				materialsInNumber += 1;
			}
		}
		return materialsInNumber;
	}
	public int GetMechanicPiecesNumber()
	{
		int materialsInNumber = 0;
		for (int item = 0; item < itemsInInventory.Count; item++)
		{
			if (itemsInInventory[item].GetItemID() == 1004)
			{
				materialsInNumber += 1;
			}
		}
		return materialsInNumber;
	}
	public int GetCircuitsNumber()
	{
		int materialsInNumber = 0;
		for (int item = 0; item < itemsInInventory.Count; item++)
		{
			if (itemsInInventory[item].GetItemID() == 1003)
			{
				materialsInNumber += 1;
			}
		}
		return materialsInNumber;
	}
	public int GetAdvancedToolsNumber()
	{
		int materialsInNumber = 0;
		for (int item = 0; item < itemsInInventory.Count; item++)
		{
			if (itemsInInventory[item].GetItemID() == 1006)
			{
				materialsInNumber += 1;
			}
		}
		return materialsInNumber;
	}
	/// <summary>
	/// Builds a new list of every entry not consumed, dropping the earliest matches of each ID
	/// until its counter reaches zero. Each entry matches at most one ID, so it lowers at most one
	/// counter. Asking for more than the group holds removes what is there without error. For
	/// example, woodToTake 2 on [1001, 1002, 1001, 1001] leaves [1002, 1001].
	/// </summary>
	public void SpendResources(int woodToTake, int materialsToTake, int toolsToTake, int mechanicPiecesToTake, int circuitsToTake, int advancedToolsToTake)
    {
		int woodToModify = woodToTake;
		int materialsToModify = materialsToTake;
		int toolsToModify = toolsToTake;
		int mechanicPiecesModify = mechanicPiecesToTake;
		int circuitsToModify = circuitsToTake;
		int advancedToolsModify = advancedToolsToTake;

		List<Item> newList = new List<Item>();

		for (int item = 0; item < itemsInInventory.Count; item++)
		{
			bool itemToKeep = true;

			if (woodToModify > 0 && itemsInInventory[item].GetItemID() == 1001)
			{
				itemToKeep = false;
				woodToModify -= 1;
			}
			if (materialsToModify > 0 && itemsInInventory[item].GetItemID() == 1002)
			{
				itemToKeep = false;
				materialsToModify--;
			}
			if (toolsToModify > 0 && itemsInInventory[item].GetItemID() == 1005)
			{
				itemToKeep = false;
				toolsToModify--;
			}
			if (mechanicPiecesModify > 0 && itemsInInventory[item].GetItemID() == 1004)
			{
				itemToKeep = false;
				mechanicPiecesModify--;
			}
			if (circuitsToModify > 0 && itemsInInventory[item].GetItemID() == 1003)
			{
				itemToKeep = false;
				circuitsToModify--;
			}
			if (advancedToolsModify > 0 && itemsInInventory[item].GetItemID() == 1006)
			{
				itemToKeep = false;
				advancedToolsModify -= 1;
			}
			if (itemToKeep)
			{
				newList.Add(itemsInInventory[item]);
			}

		}

		// The field now refers to a fresh list, so a reference held to the old list no longer
		// tracks the group.
		itemsInInventory = newList;
	}
	

	/// <summary>
	/// Writes 17 ';'-separated fields in a fixed order, which any reader of this string has to
	/// follow. The three cells are stored as grid numbers, isChoppingWood as True or False, and the
	/// last field is the ':'-joined trade deals. An empty deals list leaves the string ending in
	/// ';'.
	/// </summary>
	public string GetGroupInfoInSaveFormat()
	{
		int thisCellNumberInGrid = mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().numberInGrid;
		int goingToCellNumberInGrid = mapGenerator.GetGrid()[currentPositionToGo].GetComponent<WalkableNodeCell>().numberInGrid;
		int homeCellNumberInGrid = mapGenerator.GetGrid()[currentHomePoint].GetComponent<WalkableNodeCell>().numberInGrid;
		return GetFactionSupportNumber() + ";" + numberOfZombies + ";" + GetCharacterGroupBehavior() + ";" + actionPoints + ";" + isChoppingWood+ ";" + thisCellNumberInGrid + ";" + goingToCellNumberInGrid + ";" + currentIndexOfFrontCharacter + ";" + currentBehaviourNPC + ";" + homeCellNumberInGrid + ";" + currentGroupState + ";" + currentBehaviourController + ";" + maxBehaviourController + ";" + currentReputation + ";" + counterUntilTurnHostile + ";" + turnsUntilNewDeal + ";" + GetCurrentTradeDealsInSaveFormat();
	}
	/// <summary>
	/// Puts ':' only between IDs: [4, 7] gives 4:7, and an empty list gives an empty string.
	/// </summary>
	public string GetCurrentTradeDealsInSaveFormat()
	{

		string idInString = "";
		for (int deals = 0; deals < currentTradeDeals.Count; deals++)
		{
			if (deals == 0)
			{
				idInString += currentTradeDeals[deals];
			}
			else
			{
				idInString += ":";
				idInString += currentTradeDeals[deals];
			}

		}
		return idInString;
	}

	/// <summary>
	/// Joins entries with ';'. A firearm saves as its ID plus three mods separated by ',', an ammo
	/// entry with ID 100 as ID and quantity, and anything else as the bare ID, so other ammo IDs
	/// lose their quantity. For example, [1001, ammo 100 holding 40] becomes 1001;100,40.
	/// </summary>
	public string GetGroupInventoryInfoSaveFormat()
	{

		string idInString = "";
		for (int items = 0; items < itemsInInventory.Count; items++)
		{
			if (items == 0)
			{
				// Same branches as the else part below, except that the first entry gets no
				// leading ';'.
				if (itemsInInventory[items].GetTypeOfItem() == Item.TypeOfItem.isFireArm || (itemsInInventory[items].GetTypeOfItem() == Item.TypeOfItem.isAmmo && itemsInInventory[items].GetItemID() == 100))
				{
					if (itemsInInventory[items].GetTypeOfItem() == Item.TypeOfItem.isAmmo && itemsInInventory[items].GetItemID() == 100)
					{
						idInString += itemsInInventory[items].GetItemID();
						idInString += ",";
						idInString += itemsInInventory[items].GetQuantity();
					}
					else
					{
						idInString += itemsInInventory[items].GetItemID();
						idInString += ",";
						// The firearm branch reads mods 0, 1 and 2, so every firearm in the list
						// needs at least three.
						idInString += itemsInInventory[items].GetMods()[0];
						idInString += ",";
						idInString += itemsInInventory[items].GetMods()[1];
						idInString += ",";
						idInString += itemsInInventory[items].GetMods()[2];
					}
				}
				else
				{
					idInString += itemsInInventory[items].GetItemID();
				}

			}
			else
			{
				if (itemsInInventory[items].GetTypeOfItem() == Item.TypeOfItem.isFireArm || (itemsInInventory[items].GetTypeOfItem() == Item.TypeOfItem.isAmmo && itemsInInventory[items].GetItemID() == 100))
				{
					if (itemsInInventory[items].GetTypeOfItem() == Item.TypeOfItem.isAmmo && itemsInInventory[items].GetItemID() == 100)
					{
						idInString += ";";
						idInString += itemsInInventory[items].GetItemID();
						idInString += ",";
						idInString += itemsInInventory[items].GetQuantity();
					}
					else
					{
						idInString += ";";
						idInString += itemsInInventory[items].GetItemID();
						idInString += ",";
						idInString += itemsInInventory[items].GetMods()[0];
						idInString += ",";
						idInString += itemsInInventory[items].GetMods()[1];
						idInString += ",";
						idInString += itemsInInventory[items].GetMods()[2];
					}
				}
				else
				{
					idInString += ";";
					idInString += itemsInInventory[items].GetItemID();
				}
			}

		}
		return idInString;
	}

	/// <summary>
	/// Joins each character's own save string with ':'; GetGroupZombieCharSaveFormat does the same
	/// with the zombie format.
	/// </summary>
	public string GetGroupListOfCharsSaveFormat()
	{
		string charInfo = "";

		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (chars == 0)
			{
				charInfo = charInfo + listOfCharacters[chars].GetCharInfoInSaveFormat();
			}
			else
			{
				charInfo = charInfo + ":" + listOfCharacters[chars].GetCharInfoInSaveFormat();
			}
		}
		return charInfo;
	}

	public string GetGroupZombieCharSaveFormat()
	{
		string charInfo = "";

		for (int chars = 0; chars < listOfCharacters.Count; chars++)
		{
			if (chars == 0)
			{
				charInfo = charInfo + listOfCharacters[chars].GetCharZombieInSaveFormat();
			}
			else
			{
				charInfo = charInfo + ":" + listOfCharacters[chars].GetCharZombieInSaveFormat();
			}
		}
		return charInfo;
	}

	/// <summary>
	/// The saved numbers are 0, 2 and 3, not the enum positions 0, 1 and 2, so this switch can't be
	/// replaced by a cast.
	/// </summary>
	int GetFactionSupportNumber()
	{
		switch (SupportFaction)
		{
			case Faction.survivor:

				return 0;
			case Faction.npcSurvivor:

				return 2;


			case Faction.zombie:

				return 3;


			default:
				return 0;

		}
	}

	public enum Faction
	{
		survivor,
		npcSurvivor,
		zombie
	}
	/// <summary>
	/// An npcSurvivor group saves its behavior as 6–9, and every other faction saves
	/// typeOfZombieGroupValue instead. The codes match the GroupBehavior positions for defender,
	/// raider and guard, but scavange is position 5 and saves as 9.
	/// </summary>
	int GetCharacterGroupBehavior()
	{
		if (SupportFaction == Faction.npcSurvivor)
		{
			switch (CharacterGroupBehavior)
			{
				case GroupBehavior.defender:

					return 6;
				case GroupBehavior.raider:

					return 7;


				case GroupBehavior.guard:

					return 8;

				case GroupBehavior.scavange:

					return 9;

				default:
					return 6;

			}
		}
		else
		{
			return typeOfZombieGroupValue;
		}
	}
	public enum GroupBehavior
	{
		migration,
		explorer,
		attacker,
		patrol,
		brute,
		scavange,
		defender,
		raider,
		guard
	}
}
