/*
 * Represents one special location on a hex map cell, such as a lootable site, farm, crash site or
 * small town. The type code set in SetTypeOfTempLocation decides which child visuals appear and
 * how refresh, sight changes and sorting treat the location. One counter, readyToBeLooted, serves
 * both cases: lootable types count up by one per refresh and IsReadyToBeLoot consumes that count,
 * while farms grow and hand food to a player group standing on the cell. GetObjectInSaveFormat
 * writes the state as a semicolon-separated string.
 */
using UnityEngine;
using UnityEngine.UI;
using Gamelogic.Grids;
using System;

public class TempLocation : MonoBehaviour
{
	/// <summary>
	/// The shack (type 4) is the hunter cabin that quests are given to.
	/// </summary>
	public enum TempLocationType
	{
		HunterCabin = 4
	}

	public GameObject TempLocationObject;
	public GameObject TempLocationShadow;
	public GameObject TempLocationFarm;
	public GameObject TempLocationPlaneCrash;
	public GameObject TempChopperCrash;
	public GameObject TempTinyHouse;
    public GameObject warningIconQuest;
	/// <summary>
	/// Grid coordinate used to find a player group standing on this location when a farm harvests.
	/// </summary>
	public PointyHexPoint myPointyHexPoint;

	public Sprite[] TempLocationSprites;
	public Sprite[] TempLocationFarmSprites;

	/// <summary>
	/// Starts true; SetTypeOfTempLocation clears it for types 5 to 9 and sets it for type 10, and
	/// it picks which branch IncrementReadyToBeLooted takes.
	/// </summary>
	private bool canBeLooted = true;
	private bool isEncampmentExtension;
	private int questNumber;
	private bool asRetriveSpecial;

	/// <summary>
	/// Type codes 0 to 10 drive every switch below; 5 is the farm and 4 matches
	/// TempLocationType.HunterCabin. Values not listed pass through every switch with no effect.
	/// </summary>
	private int typeOfTempLocation;
	/// <summary>
	/// Farm progress needed for a harvest. It is also the top of the sprite bands, whose bounds
	/// under integer division are 400 / 3 = 133 and 133 * 2 = 266.
	/// </summary>
	private int farmReadyInValue = 400;
	/// <summary>
	/// Base growth a farm adds per refresh, plus one for each farm the map generator reports as
	/// working this object.
	/// </summary>
	private int farmRatePerTurn = 10;
	/// <summary>
	/// Shared counter: looting progress for lootable types, growth for farms, and the sprite flag
	/// for type 7. Its starting value of 200 makes a new lootable location ready at once.
	/// </summary>
	private int readyToBeLooted = 200;

	private MapGenerator mapGenerator;
	private GameManager gameManager;

	/// <summary>
	/// Child index of this location's cell under the map generator's transform. SetFarms and
	/// SetTinyTown read it, so it must be set before SetTypeOfTempLocation is called with type 5 or
	/// 10.
	/// </summary>
	public int locationPosition {get;set;}
	
	public void SetIsEncampmentExtension(bool value){isEncampmentExtension = value;}

	public bool CanBeLooted(){return canBeLooted;}

	public int GetFarmReadyValue(){return farmReadyInValue;}

	public int GetFarmRatePerTurnValue(){return farmRatePerTurn;}

	public int GetQuestNumber(){return questNumber;}

	public void SetReadyToBeLooted(int value){readyToBeLooted = value;}

	public int GetReadyToBeLootedValue(){return readyToBeLooted;}

    /// <summary>
    /// Consuming check: when the counter is at least 200 and the location is lootable, it resets
    /// the counter to 0 and returns true. A second call right after returns false until 200 more
    /// increments have passed. Farms never pass, because their canBeLooted is false.
    /// </summary>
    public bool IsReadyToBeLoot()
    {
        if (readyToBeLooted >= 200 && canBeLooted)
        {
            readyToBeLooted = 0;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Only compares the counter with farmReadyInValue; unlike IsReadyToBeLoot it never resets the
    /// counter.
    /// </summary>
    public bool ReadyToBeHarvested()
    {
        if(readyToBeLooted >= farmReadyInValue)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Lootable types gain one point per call. Farms take the else branch: below the threshold they
    /// grow and may harvest at once; at or past it they only retry the harvest. A harvest needs a
    /// player group on myPointyHexPoint with room in its inventory. It gives random food, resets
    /// progress to 0 and plays the message, animation and sound. A full inventory only shows a
    /// message and leaves progress as it was.
    /// </summary>
    public void IncrementReadyToBeLooted()
    {
        if (canBeLooted)
        {
            readyToBeLooted++;
        }
        else
        {
            if (readyToBeLooted < farmReadyInValue)
            {
                // Example: with two farms working here, each call adds 10 + 2 = 12, so starting
                // from 0 the value passes 400 on the 34th call, reaching 408.
                this.readyToBeLooted = this.readyToBeLooted + this.farmRatePerTurn + mapGenerator.GetNumberOfFarmsWorkingHere(this.gameObject);
                if (readyToBeLooted >= farmReadyInValue && mapGenerator.HasPlayerSurvivorGroup(myPointyHexPoint))
                {
                    if (!mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        int foodValue = mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().GiveRandomFarmedFood();
                        readyToBeLooted = 0;
                        gameManager.SetMessageFarmProducedFood();
                        mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().GrabFarmedFoodAnimation(foodValue);
                        gameManager.itemFoundSound.Play();
                    }
                    else
                    {
                        gameManager.SetMessageInventoryIsFullCantHarvest();
                    }
                }
            }
            else
            {
                // Progress at or above the threshold, for example after a full inventory or with
                // no group present, stops growing and waits here for a group with free space.
                if (mapGenerator.HasPlayerSurvivorGroup(myPointyHexPoint))
                {
                    if (!mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        int foodValue = mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().GiveRandomFarmedFood();
                        readyToBeLooted = 0;
                        gameManager.SetMessageFarmProducedFood();
                        mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().GrabFarmedFoodAnimation(foodValue);
                        gameManager.itemFoundSound.Play();
                    }
                    else
                    {
                        gameManager.SetMessageInventoryIsFullCantHarvest();
                    }
                }
            }

            // Picks the farm sprite by band: 0 to 133, 134 to 265, 266 to 399, then 400 or more.
            // Right after a harvest the value is 0, so stage 0 shows.
            if (readyToBeLooted <= farmReadyInValue / 3)
            {
                TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[0];
            }
            if (readyToBeLooted > farmReadyInValue / 3 && readyToBeLooted < (farmReadyInValue / 3) * 2)
            {
                TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[1];
            }
            if (readyToBeLooted >= (farmReadyInValue / 3) * 2 && readyToBeLooted < farmReadyInValue)
            {
                TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[2];
            }
            if (readyToBeLooted >= farmReadyInValue)
            {
                TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[3];
            }
        }
    }
	
	public bool IsFarm()
	{
		if(typeOfTempLocation == 5) return true; else return false;
	}

	public int GetTypeOfTempLocation()
	{
		return typeOfTempLocation;
	}

	/// <summary>
	/// Finds the map generator and game manager by tag; both must be active in the scene when this
	/// object wakes, since refresh and farm steps use them.
	/// </summary>
	void Awake()
	{
		mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
		gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
	}

	/// <summary>
	/// Only types 0 to 5 and 10 advance the counter. Types 6 to 9 have canBeLooted false, so
	/// calling IncrementReadyToBeLooted for them would run the farm branch and its farm sprites.
	/// </summary>
	public void RefreshTempLocation()
	{
		switch(typeOfTempLocation) 
		{
			case 0 : 
			IncrementReadyToBeLooted();
			break;
			case 1 : 
			IncrementReadyToBeLooted();
			break;
			case 2 : 
			IncrementReadyToBeLooted();
			break;
			case 3 : 
			IncrementReadyToBeLooted();
			break;
			case 4 : 
			IncrementReadyToBeLooted();
			break;
			case 5: 
			IncrementReadyToBeLooted();
			break;
			case 6: 
			break;
			case 7: 
			break;
			case 8: 
			break;
			case 9: 
			break;
			case 10 : 
			IncrementReadyToBeLooted();
			break;
		}
	}

	/// <summary>
	/// Layers the renderers around the given order: the shadow one below, the farm six below, and
	/// the six tiny-house children alternating between the order and one above. TempTinyHouse needs
	/// at least six children.
	/// </summary>
	public void SetSortingOrder(int sortingOrder)
	{
		TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
		TempLocationShadow.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder - 1;
		TempLocationFarm.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder - 6;
		TempTinyHouse.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
		TempTinyHouse.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + 1;
		TempTinyHouse.transform.GetChild(2).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
		TempTinyHouse.transform.GetChild(3).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + 1;
		TempTinyHouse.transform.GetChild(4).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
		TempTinyHouse.transform.GetChild(5).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + 1;
	}

    /// <summary>
    /// Stores the type, then shows and places the matching visuals. For types 5 and 7 the sprite
    /// depends on readyToBeLooted, so a loaded counter must be set with SetReadyToBeLooted first.
    /// </summary>
    public void SetTypeOfTempLocation(int typeToSet)
    {
		typeOfTempLocation = typeToSet;
        switch (typeOfTempLocation) 
		{
			case 0 : 
			// Types 0 to 4 use the sprite whose index equals the type, and types 7 and 8 use
			// indices 5 to 7, so TempLocationSprites needs at least eight entries.
			TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[typeOfTempLocation];
			// Random.Range with int arguments excludes the maximum, so the sprite lands at x from
			// -30 to 29 and y from -10 to 39, with its shadow 8 units below.
			TempLocationObject.transform.localPosition = new Vector3(UnityEngine.Random.Range(-30,30),UnityEngine.Random.Range(-10,40),0);
			TempLocationShadow.transform.localPosition = TempLocationObject.transform.localPosition + new Vector3(0, -8, 0);
			break;
			case 1 : 
			TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[typeOfTempLocation];
			TempLocationObject.transform.localPosition = new Vector3(UnityEngine.Random.Range(-30,30), UnityEngine.Random.Range(-10,40), 0);
			TempLocationShadow.transform.localPosition = TempLocationObject.transform.localPosition + new Vector3(0, -8, 0);
			break;
			case 2 : 
			TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[typeOfTempLocation];
			TempLocationObject.transform.localPosition = new Vector3(UnityEngine.Random.Range(-30,30),UnityEngine.Random.Range(-10,40),0);
			TempLocationShadow.transform.localPosition = TempLocationObject.transform.localPosition + new Vector3(0, -8, 0);
			break;
			case 3 : 
			TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[typeOfTempLocation];
			TempLocationObject.transform.localPosition = new Vector3(UnityEngine.Random.Range(-30,30),UnityEngine.Random.Range(-10,40),0);
			TempLocationShadow.transform.localPosition = TempLocationObject.transform.localPosition + new Vector3(0, -8, 0);
			break;
			case 4 : 
			TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[typeOfTempLocation];
			TempLocationObject.transform.localPosition = new Vector3(0,17.5f,0);
			TempLocationShadow.SetActive(false);
			break;
			case 5: 
			SetFarms();
			TempLocationObject.SetActive(false);
			TempLocationShadow.SetActive(false);
			canBeLooted = false;
			break;
			case 6: 
			SetPlaneCrash();
			TempLocationObject.SetActive(false);
			TempLocationShadow.SetActive(false);
			canBeLooted = false;
			break;
			case 7: 
			TempLocationObject.transform.localPosition = new Vector3(0,20,0);
			// Same rule as UpdateSateliteTower: a counter of exactly 1 shows sprite 5, and any
			// other value shows sprite 6.
			if(readyToBeLooted == 1)
			{
				TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[5];
			}
			else
			{
				TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[6];
			}
			TempLocationShadow.SetActive(false);
			canBeLooted = false;
			break;
			case 8: 
			TempLocationObject.transform.localPosition = new Vector3(0,20,0);
			TempLocationShadow.transform.localPosition = TempLocationObject.transform.localPosition + new Vector3(0, -8, 0);
			TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[7];
			canBeLooted = false;
			break;
			case 9: 
			SetChopperCrash();
			TempLocationObject.SetActive(false);
			TempLocationShadow.SetActive(false);
			canBeLooted = false;
			break;
			case 10: 
			SetTinyTown();
			TempLocationObject.SetActive(false);
			TempLocationShadow.SetActive(false);
			// Type 10 is the only type from 5 up that stays lootable, so RefreshTempLocation also
			// counts it up one per call.
			canBeLooted = true;
			break;
		}

		// Random.Range(0, 2) returns 0 or 1, giving an even chance of a mirrored sprite. This runs
		// for every type, including those whose object was just hidden.
		int randomValue = UnityEngine.Random.Range(0,2);
		if(randomValue == 0)
		{
			TempLocationObject.GetComponent<SpriteRenderer>().flipX = true;
		}
		else
		{
			TempLocationObject.GetComponent<SpriteRenderer>().flipX = false;
		}
    }

	/// <summary>
	/// Updates the type 7 sprite after the counter changes, using the same rule as
	/// SetTypeOfTempLocation.
	/// </summary>
	public void UpdateSateliteTower()
	{
		if(readyToBeLooted == 1)
		{
			TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[5];
		}
		else
		{
			TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[6];
		}
	}
		
	/// <summary>
	/// Tints whichever renderer each type shows with the map generator's out-of-sight colour, and
	/// hides the shadow for types 0 to 4 and 8; type 9 is left untouched. Type 10 tints its parent
	/// and all six children.
	/// </summary>
	public void LocationOutOfSight()
	{
		switch(typeOfTempLocation) 
		{
			case 0 : 
			TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempLocationShadow.SetActive(false);
			break;
			case 1 : 
			TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempLocationShadow.SetActive(false);
			break;
			case 2 : 
			TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempLocationShadow.SetActive(false);
			break;
			case 3 : 
			TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempLocationShadow.SetActive(false);
			break;
			case 4 : 
			TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempLocationShadow.SetActive(false);
			break;
			case 5: 
			TempLocationFarm.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			break;
			case 6: 
			TempLocationPlaneCrash.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			break;
			case 7: 
			TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			break;
			case 8: 
			TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempLocationShadow.SetActive(false);
			break;
			case 9:
			break;
			case 10: 
			TempTinyHouse.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempTinyHouse.transform.GetChild(0).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempTinyHouse.transform.GetChild(1).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempTinyHouse.transform.GetChild(2).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempTinyHouse.transform.GetChild(3).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempTinyHouse.transform.GetChild(4).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
			TempTinyHouse.transform.GetChild(5).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;

			break;
		}
	}

	/// <summary>
	/// Undoes LocationOutOfSight: restores white and turns the shadow back on for types 0 to 4 and
	/// 8.
	/// </summary>
	public void LocationInSight()
	{

		switch(typeOfTempLocation) 
		{
			case 0 : 
			TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempLocationShadow.SetActive(true);
			break;
			case 1 : 
			TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempLocationShadow.SetActive(true);
			break;
			case 2 : 
			TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempLocationShadow.SetActive(true);
			break;
			case 3 : 
			TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempLocationShadow.SetActive(true);
			break;
			case 4 : 
			TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempLocationShadow.SetActive(true);
			break;
			case 5: 
			TempLocationFarm.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			break;
			case 6: 
			TempLocationPlaneCrash.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			break;
			case 7: 
			TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			break;
			case 8: 
			TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempLocationShadow.SetActive(true);
			break;
			case 9:
			break;
			case 10: 
			TempTinyHouse.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempTinyHouse.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempTinyHouse.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempTinyHouse.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempTinyHouse.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempTinyHouse.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			TempTinyHouse.transform.GetChild(5).GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f);
			break;
		}
	}

	/// <summary>
	/// Writes type;position;counter;quest. For example, a farm on child cell 12 with progress 150
	/// and no quest gives "5;12;150;0".
	/// </summary>
	public string GetObjectInSaveFormat()
	{
		return this.typeOfTempLocation + ";" + this.locationPosition + ";" + this.readyToBeLooted + ";" + this.questNumber;
	}
	
	/// <summary>
	/// Hides the cell's own hex object and that object's child at index 7, then shows the farm. The
	/// first sprite set here is replaced by whichever progress band below matches.
	/// </summary>
	public void SetFarms()
	{
		this.mapGenerator.transform.GetChild(this.locationPosition).GetComponent<WalkableNodeCell>().hexObject.SetActive(false);
		this.mapGenerator.transform.GetChild(this.locationPosition).GetComponent<WalkableNodeCell>().hexObject.transform.GetChild(7).gameObject.SetActive(false);
		TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[0];
		TempLocationFarm.SetActive(true);

		if(readyToBeLooted <= farmReadyInValue / 3)
		{
			TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[0];
		}
		if(readyToBeLooted > farmReadyInValue / 3 && readyToBeLooted < (farmReadyInValue / 3) * 2)
		{
			TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[1];
		}
		if(readyToBeLooted >= (farmReadyInValue / 3) * 2 && readyToBeLooted < farmReadyInValue)
		{
			TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[2];
		}
		if(readyToBeLooted >= farmReadyInValue)
		{
			TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[3];
		}
	}

	/// <summary>
	/// Gives the crash sprite the same sorting order as the main object and draws its first child
	/// one order above, so the main object's order must already be set.
	/// </summary>
	private void SetPlaneCrash()
	{
		TempLocationPlaneCrash.SetActive(true);
		TempLocationPlaneCrash.GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder;
		TempLocationPlaneCrash.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;
		
	}

	private void SetChopperCrash()
	{
		TempChopperCrash.SetActive(true);
		TempChopperCrash.GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder;
		TempChopperCrash.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;
		
	}

	/// <summary>
	/// Chooses which house pair to show from this cell's road sprite: roadsSprites 0, 1 and 2 turn
	/// on children 0-1, 2-3 and 4-5. If the road matches none of them, only the parent shows.
	/// </summary>
	private void SetTinyTown()
	{
		TempTinyHouse.SetActive(true);
		if(this.mapGenerator.transform.GetChild(this.locationPosition).GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite == this.mapGenerator.roadsSprites[0])
		{
			TempTinyHouse.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder;
			TempTinyHouse.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;
			// Only the first pair has a nested child that also needs the raised order.
			TempTinyHouse.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;
			TempTinyHouse.transform.GetChild(0).gameObject.SetActive(true);
			TempTinyHouse.transform.GetChild(1).gameObject.SetActive(true);
		}
		if(this.mapGenerator.transform.GetChild(this.locationPosition).GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite == this.mapGenerator.roadsSprites[1])
		{
			TempTinyHouse.transform.GetChild(2).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder;
			TempTinyHouse.transform.GetChild(3).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;
			TempTinyHouse.transform.GetChild(2).gameObject.SetActive(true);
			TempTinyHouse.transform.GetChild(3).gameObject.SetActive(true);
		}
		if(this.mapGenerator.transform.GetChild(this.locationPosition).GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite == this.mapGenerator.roadsSprites[2])
		{
			TempTinyHouse.transform.GetChild(4).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder;
			TempTinyHouse.transform.GetChild(5).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;
			TempTinyHouse.transform.GetChild(4).gameObject.SetActive(true);
			TempTinyHouse.transform.GetChild(5).gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// A quest number of 0 records no quest and leaves the warning icon as it was; RemoveQuest
	/// clears it.
	/// </summary>
	public void SetQuest(int questNumberNew)
	{
		questNumber = questNumberNew;
        if(questNumber != 0)
        {
            warningIconQuest.SetActive(true);
        }
	}
		public void RemoveQuest()
	{
		questNumber = 0;
        warningIconQuest.SetActive(false);
	}

	/// <summary>
	/// Quests 1 to 4 map to events 21 to 24, so quest 3 gives 23; 0 and any other value fall back
	/// to 21.
	/// </summary>
	public int ReturnEventAccordingToQuest()
	{
		switch(this.questNumber)
		{
			case 1: return 21;
			case 2: return 22;
			case 3: return 23;
			case 4: return 24;
			default: return 21;
		}
	}

}
