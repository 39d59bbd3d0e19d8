/*
 * Handles one hex tile of the map: its terrain flags and decoration, how it is tinted in or out of
 * sight, short visual effects, and the player's mouse input aimed at it. Map generation calls the
 * Generate methods to set terrain and sprites. ShowForest/HideForest and ShowMountain/HideMountain
 * tint it in or out of sight, and GetObjectInSaveFormat turns its state into a text record. Input
 * arrives through Unity's OnMouse callbacks: OnMouseOver sets the cursor icon and move preview
 * every frame and runs right-button actions on release, while OnMouseUpAsButton handles left
 * clicks for selection, split/join and throwables. Game decisions are passed to the MapGenerator
 * and GameManager found in Awake, using this cell's grid point as the key; shared state such as
 * the selected group, timeMouseDown and numberOfClicks lives on those objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Derives from the grid library's SpriteCell, so each instance is one cell of the hex grid and is
/// addressed elsewhere by myPointyHexPoint and numberInGrid.
/// </summary>
public class WalkableNodeCell : SpriteCell
{
	/// <summary>
	/// Zone types a survivor works in (CharacterStats.GetLocationZoneType): 19 is the cleaning of
	/// a temporary place.
	/// </summary>
	public enum LocationsTypes
	{
		TempLocation = 19
	}

	/// <summary>
	/// Starts true, is cleared by GenerateStone and set back by ResetCellValues; it is written as
	/// the first field of the save record.
	/// </summary>
	public bool IsWalkable = true;

	public bool IsOcupied;

	/// <summary>
	/// Makes CanSetUpEncampment return false and maps to terrain code 1 on save; neither
	/// IsNormalGround check looks at it.
	/// </summary>
	public bool IsWater {get;set;}

	/// <summary>
	/// Excluded by both IsNormalGround checks and by CanSetUpEncampment; saved as the fourth field
	/// of the record.
	/// </summary>
	public bool IsLocation {get;set;}

	/// <summary>
	/// Excluded by both IsNormalGround checks; ResetCellValues leaves this flag as it is.
	/// </summary>
	public bool IsTempLocation {get;set;}
	
	/// <summary>
	/// Set by GenerateStone together with IsWalkable = false; maps to terrain code 2 on save.
	/// </summary>
	public bool IsMountain {get;set;}

	/// <summary>
	/// Maps to terrain code 3 on save, which outranks forest, water and mountain codes.
	/// </summary>
	public bool IsHighGround {get;set;}

	/// <summary>
	/// Saved as the second field; ResetCellValues also hides the road object when clearing it.
	/// </summary>
	public bool IsRoad;

	public bool IsRoadEnd;
	
	/// <summary>
	/// Set when wood cutting uses up the forest; on save it outranks every other terrain flag and
	/// gives code 4.
	/// </summary>
	public bool wasForest;
	
	/// <summary>
	/// Set by GenerateForest and cleared by IncreaseWoodCuttingHere once the wood limit is reached;
	/// gives terrain code 0 unless a later flag overrides it.
	/// </summary>
	public bool IsForest;

	public bool hasProxMine;

	/// <summary>
	/// True from the moment a crate starts falling until GrabSupplyCrate; saved as the last field
	/// of the record.
	/// </summary>
	public bool hasSupplyCrate;

	/// <summary>
	/// Holds two meanings depending on terrain: for a mountain it is the stone sprite index 0 to 2
	/// chosen by GenerateStone, for a forest it is the wood cut so far, added to by
	/// IncreaseWoodCuttingHere. It is saved either way, so a reload can restore the same stone
	/// sprite.
	/// </summary>
	public int usefullValue;
	
	/// <summary>
	/// UI image taken from the main camera's CameraRTS and used as a custom cursor; OnMouseOver
	/// swaps its sprite and hides the system cursor while it is shown.
	/// </summary>
	GameObject targetMouse;

	#region GameObjects

	/// <summary>
	/// Found by the "manager" tag in Awake; holds UI panels, tutorial flags and the shared click
	/// and mouse-hold counters.
	/// </summary>
	GameManager gameManager;

	/// <summary>
	/// Found by the "generator" tag in Awake; answers every question about what stands on a grid
	/// point and carries the selected group and sprite tables.
	/// </summary>
	MapGenerator mapGenerator;
	
	public GameObject fog;
	
	public GameObject hexTile;

	public GameObject hexVegetation;
	
	public GameObject hexOnTile;

	public GameObject selectionHex;

	public GameObject road;

	public GameObject roadCrack;

	/// <summary>
	/// Forest container: children 1 to 6 are individual trees placed by GenerateForest, child 7
	/// carries the ancient forest sprite, and its own renderer shows a pine sprite.
	/// </summary>
	public GameObject hexObject;

	/// <summary>
	/// Mountain sprite, chosen from mapGenerator.stoneSprites by usefullValue and tinted by
	/// ShowMountain/HideMountain.
	/// </summary>
	public GameObject stone;

	public GameObject proxMine;

	/// <summary>
	/// Its active state drives the fog field of the save record: inactive is saved as True.
	/// </summary>
	public GameObject fogHex;

	public GameObject grass1;
	public GameObject grass2;
	public GameObject grass3;
	public GameObject grass4;

	/// <summary>
	/// Highlight shown in split/join mode (green tint) and throw mode (red tint);
	/// DisableSelectableForSplitJoin hides it in either case.
	/// </summary>
	public GameObject selectableTile;

	public GameObject greenArrow;

	public GameObject gridDisplay;

	/// <summary>
	/// Red overlay flashed by NoiseOnCell.
	/// </summary>
	public GameObject noiseGroundEffect;

	public GameObject possibleWay;

	public GameObject TargetHexPosition;

	/// <summary>
	/// Animated crate used only during CrateFallingAnimation; it is hidden again once it has faded
	/// out.
	/// </summary>
	public GameObject SupplyCrateFalling;

	/// <summary>
	/// Crate resting on the ground, shown when the falling one lands and hidden by GrabSupplyCrate.
	/// </summary>
	public GameObject SupplyCrate;

	/// <summary>
	/// This and MolotovExplosionEffect are polled by SetExplodingZombies; the blood effect waits
	/// until one of them is active.
	/// </summary>
	public GameObject GrenadeExplosionEffect;

	public GameObject MolotovExplosionEffect;

	/// <summary>
	/// The four blood effects below are chosen by the type argument of ExplosionCharacter: 0, 1, 2
	/// and 3 in declaration order.
	/// </summary>
	public GameObject bloodExplosionEffectZombie;

	public GameObject bloodExplosionEffectScreamer;

	public GameObject bloodExplosioniEffectBrute;

	public GameObject bloodExplosioniEffectHuman;

	public GameObject bloodPuddle;
    #endregion

    /// <summary>
    /// Grid coordinate of this cell, passed to every MapGenerator query and stored on GameManager
    /// as the target of deferred attacks and moves.
    /// </summary>
    public PointyHexPoint myPointyHexPoint;

	/// <summary>
	/// Index passed to mapGenerator.SaveTileObject whenever the crate or wood state of this cell
	/// changes.
	/// </summary>
	public int numberInGrid;

	/// <summary>
	/// Set only when the right button goes down while the cursor is over this cell, so a
	/// right-button release here acts only on a press that began here; cleared on exit and when the
	/// UI blocks input.
	/// </summary>
	bool hasPressedDown;
	
	/// <summary>
	/// Copied from CameraRTS in OnMouseOver each frame; OnMouseUpAsButton reads the last copied
	/// value.
	/// </summary>
	bool isSwipping;

    /// <summary>
    /// Runs as a coroutine so the blood effect can wait for the grenade or molotov effect on this
    /// cell to be switched on.
    /// </summary>
    public void ExplosionCharacter(int typeOfZombie)
    {
	    StartCoroutine(SetExplodingZombies(typeOfZombie));
    }
    
    /// <summary>
    /// Each run waits one frame, then either shows the blood effect for the given type or starts a
    /// new run of itself, so it keeps polling once per frame until an explosion effect is active. A
    /// type outside 0 to 3 ends the polling without showing anything.
    /// </summary>
    IEnumerator SetExplodingZombies (int typeOfZombie)
    {
	    yield return null;
	    if (GrenadeExplosionEffect.activeSelf || MolotovExplosionEffect.activeSelf)
	    {
		    switch (typeOfZombie)
		    {
			    case 0:
				    bloodExplosionEffectZombie.SetActive(true);
				    break;
			    case 1:
				    bloodExplosionEffectScreamer.SetActive(true);
				    break;
			    case 2:
				    bloodExplosioniEffectBrute.SetActive(true);
				    break;
			    case 3:
				    bloodExplosioniEffectHuman.SetActive(true);
				    break;
		    }
		 
	    }
	    else
	    {
		    // Starting a new coroutine, not looping, means each frame's check is a separate
		    // coroutine on this component.
		    StartCoroutine(SetExplodingZombies(typeOfZombie));
	    }
    }

	/// <summary>
	/// The tag and camera lookups chain GetComponent on their results, so the tagged objects and a
	/// main camera with CameraRTS must exist when this cell wakes.
	/// </summary>
	void Awake()
	{
		mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();

		gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();

		targetMouse = Camera.main.GetComponent<CameraRTS>().targetMouse;
	}

    void Start()
    {

    }

	/// <summary>
	/// True only when none of location, forest, mountain, high ground or temporary location is set;
	/// water and road flags are not considered.
	/// </summary>
	public bool IsNormalGround()
	{
		if (!IsLocation && !IsForest && !IsMountain && !IsHighGround && !IsTempLocation)
		{
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// Same test as IsNormalGround but ignores IsForest, so a forest cell still counts as ground
	/// that can carry forest.
	/// </summary>
	public bool IsNormalGroundCanBeForest()
	{
		if (!IsLocation && !IsMountain && !IsHighGround && !IsTempLocation)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Restores walkability and clears the main terrain flags and the road and forest objects;
	/// IsTempLocation, IsRoadEnd, wasForest, usefullValue and the stone object are left as they
	/// are.
	/// </summary>
	public void ResetCellValues()
	{
		IsWalkable = true;

		IsLocation = false;

		IsForest = false;

		IsRoad = false;

		IsWater = false;

		IsMountain = false;

		IsHighGround = false;

		road.SetActive(false);

		hexObject.SetActive(false);
	}

	public void SetWasHeardFromNoise()
	{
		// Started by name, so it can also be stopped by name with StopCoroutine.
		StartCoroutine("NoiseOnCell");
	}

	/// <summary>
	/// Flashes the red noise overlay: fades in from alpha 0 to 0.25 over half a second, fades back
	/// to 0 over half a second, then hides it, about one second in all.
	/// </summary>
	IEnumerator NoiseOnCell()
	{
		// Resets to fully transparent red first, so a flash that was cut short does not start from
		// a visible alpha.
		noiseGroundEffect.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 0f/255f, 0f/255f, 0f/255f);

		noiseGroundEffect.SetActive(true);
		
		LeanTween.alpha(noiseGroundEffect, 0.25f, 0.5f);
		
		// isTweening covers every LeanTween tween on the object, so the fade-out starts only when
		// the fade-in has fully ended.
		yield return new WaitUntil(() => !LeanTween.isTweening(noiseGroundEffect));
		
		LeanTween.alpha(noiseGroundEffect, 0f, 0.5f);
		
		yield return new WaitUntil(() => !LeanTween.isTweening(noiseGroundEffect));
		
		noiseGroundEffect.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 0f/255f, 0f/255f, 0f/255f);
		
		noiseGroundEffect.SetActive(false);
	}

	/// <summary>
	/// Shows the forest object and randomly lays out its trees in one of three fixed patterns, then
	/// picks a pine sprite and the forest vegetation sprite.
	/// </summary>
	public void GenerateForest()
	{
		hexObject.SetActive(true);
		
		// The integer Random.Range excludes its upper bound, so forestStyle is 0, 1 or 2 with
		// equal chance.
		int forestStyle = UnityEngine.Random.Range(0, 3);
		
		// Pattern 0 places four trees (children 1 to 4) and turns off children 5 and 6; ShowForest
		// and HideForest rely on those two being inactive to skip them.
		if (forestStyle == 0)
		{
			hexObject.transform.GetChild(1).gameObject.SetActive(true);
			hexObject.transform.GetChild(1).transform.localPosition = new Vector3(5.699609f, 23.5f, 0);
			hexObject.transform.GetChild(2).gameObject.SetActive(true);
			hexObject.transform.GetChild(2).transform.localPosition = new Vector3(-29.60019f, 5.5f, 0);
			hexObject.transform.GetChild(3).gameObject.SetActive(true);
			hexObject.transform.GetChild(3).transform.localPosition = new Vector3(-8.500391f, -17.2f, 0);
			hexObject.transform.GetChild(4).gameObject.SetActive(true);
			hexObject.transform.GetChild(4).transform.localPosition = new Vector3(31.8f, -2.8f, 0);
			hexObject.transform.GetChild(5).gameObject.SetActive(false);
			hexObject.transform.GetChild(6).gameObject.SetActive(false);
		}
		
		// Patterns 1 and 2 place all six trees at different positions.
		if (forestStyle == 1)
		{
			hexObject.transform.GetChild(1).gameObject.SetActive(true);
			hexObject.transform.GetChild(1).transform.localPosition = new Vector3(17.8f, 37.8f, 0);
			hexObject.transform.GetChild(2).gameObject.SetActive(true);
			hexObject.transform.GetChild(2).transform.localPosition = new Vector3(-18.9f, 30.3f, 0);
			hexObject.transform.GetChild(3).gameObject.SetActive(true);
			hexObject.transform.GetChild(3).transform.localPosition = new Vector3(6.7f, 1.6f, 0);
			hexObject.transform.GetChild(4).gameObject.SetActive(true);
			hexObject.transform.GetChild(4).transform.localPosition = new Vector3(32.4f, -3f, 0);
			hexObject.transform.GetChild(5).gameObject.SetActive(true);
			hexObject.transform.GetChild(5).transform.localPosition = new Vector3(-30.4f, -9.5f, 0);
			hexObject.transform.GetChild(6).gameObject.SetActive(true);
			hexObject.transform.GetChild(6).transform.localPosition = new Vector3(1.4f, -21.4f, 0);
		}
		
		if (forestStyle == 2)
		{
			hexObject.transform.GetChild(1).gameObject.SetActive(true);
			hexObject.transform.GetChild(1).transform.localPosition = new Vector3(9.8f, 41.1f, 0);
			hexObject.transform.GetChild(2).gameObject.SetActive(true);
			hexObject.transform.GetChild(2).transform.localPosition = new Vector3(-10.1f, 30.9f, 0);
			hexObject.transform.GetChild(3).gameObject.SetActive(true);
			hexObject.transform.GetChild(3).transform.localPosition = new Vector3(25.6f, 10.7f, 0);
			hexObject.transform.GetChild(4).gameObject.SetActive(true);
			hexObject.transform.GetChild(4).transform.localPosition = new Vector3(-31.2f, -2.7f, 0);
			hexObject.transform.GetChild(5).gameObject.SetActive(true);
			hexObject.transform.GetChild(5).transform.localPosition = new Vector3(5.6f, -10.1f, 0);
			hexObject.transform.GetChild(6).gameObject.SetActive(true);
			hexObject.transform.GetChild(6).transform.localPosition = new Vector3(-9f, -21.1f, 0);
		}
		
		// Picks one of the first three pine sprites, index 0 to 2.
		hexObject.GetComponent<SpriteRenderer>().sprite = mapGenerator.pineTreeSprites[UnityEngine.Random.Range(0, 3)];
		
		IsForest = true;
		
		// Vegetation sprite 2 with sorting order 61 is what GenerateAncientForest sets too, so the
		// ground looks the same after a forest is cut.
		hexVegetation.GetComponent<SpriteRenderer>().sprite = mapGenerator.vegetationSprites[2];
		hexVegetation.GetComponent<SpriteRenderer>().sortingOrder = 61; 
	}
	
	/// <summary>
	/// Shows the ancient forest sprite on child 7, unless MapGenerator reports a temporary location
	/// at this point, in which case the whole forest object stays hidden.
	/// </summary>
	public void GenerateAncientForest()
	{
		hexObject.SetActive(true);
		
		// Random.Range(0, 2) gives 0 or 1, so only the first two ancient forest sprites are used.
		hexObject.transform.GetChild(7).GetComponent<SpriteRenderer>().sprite = 
			mapGenerator.ancientForestSprites[UnityEngine.Random.Range(0, 2)];

		// The forest object is switched on above and may be switched off again here; the sprite is
		// assigned before this check either way.
		if (mapGenerator.HasAnyTempLocation(myPointyHexPoint))
		{
			hexObject.SetActive(false);
			hexObject.transform.GetChild(7).gameObject.SetActive(false);
		}
		else
		{
			hexObject.SetActive(true);
			hexObject.transform.GetChild(7).gameObject.SetActive(true);
		}
		
		hexVegetation.GetComponent<SpriteRenderer>().sprite = mapGenerator.vegetationSprites[2];
		hexVegetation.GetComponent<SpriteRenderer>().sortingOrder = 61; 
	}

	/// <summary>
	/// Hides the six placed trees but leaves the forest object, its own sprite and child 7
	/// untouched, so GenerateAncientForest can reuse the container.
	/// </summary>
	public void TakeForestsAway()
	{
		hexObject.transform.GetChild(1).gameObject.SetActive(false);
		hexObject.transform.GetChild(2).gameObject.SetActive(false);
		hexObject.transform.GetChild(3).gameObject.SetActive(false);
		hexObject.transform.GetChild(4).gameObject.SetActive(false);
		hexObject.transform.GetChild(5).gameObject.SetActive(false);
		hexObject.transform.GetChild(6).gameObject.SetActive(false);
	}

	/// <summary>
	/// With firstTime false the sprite is rebuilt from the stored usefullValue, as when restoring a
	/// saved map; otherwise a new index 0 to 2 is rolled and stored.
	/// </summary>
	public void GenerateStone(bool firstTime)
	{
		if (!firstTime)
		{
			stone.GetComponent<SpriteRenderer>().sprite = mapGenerator.stoneSprites[usefullValue];
		}
		else
		{
			usefullValue = UnityEngine.Random.Range(0, 3);
			
			stone.GetComponent<SpriteRenderer>().sprite = mapGenerator.stoneSprites[usefullValue];
		}

		// Any stone cell becomes a mountain and unwalkable, whichever branch ran.
		stone.SetActive(true);
		
		IsMountain = true;
		
		IsWalkable = false;
	}
	
	/// <summary>
	/// Brings each placed tree to full white and starts its wind animation; trees 1 to 4 are always
	/// touched, 5 and 6 only when the chosen pattern turned them on.
	/// </summary>
	public void ShowForest()
	{
		hexObject.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f);
		hexObject.transform.GetChild(1).GetComponent<TreeWind>().StartAnimation();

		hexObject.transform.GetChild(2).GetComponent<SpriteRenderer>().color =  new Color(255f/255f, 255f/255f, 255f/255f);
		hexObject.transform.GetChild(2).GetComponent<TreeWind>().StartAnimation();

		hexObject.transform.GetChild(3).GetComponent<SpriteRenderer>().color =  new Color(255f/255f, 255f/255f, 255f/255f);
		hexObject.transform.GetChild(3).GetComponent<TreeWind>().StartAnimation();

		hexObject.transform.GetChild(4).GetComponent<SpriteRenderer>().color =  new Color(255f/255f, 255f/255f, 255f/255f);
		hexObject.transform.GetChild(4).GetComponent<TreeWind>().StartAnimation();
		
		if (hexObject.transform.GetChild(5).gameObject.activeSelf)
		{
			hexObject.transform.GetChild(5).GetComponent<SpriteRenderer>().color =  new Color(255f/255f, 255f/255f, 255f/255f);
			hexObject.transform.GetChild(5).GetComponent<TreeWind>().StartAnimation();
		}
		
		if (hexObject.transform.GetChild(6).gameObject.activeSelf)
		{
			hexObject.transform.GetChild(6).GetComponent<SpriteRenderer>().color =  new Color(255f/255f, 255f/255f, 255f/255f);
			hexObject.transform.GetChild(6).GetComponent<TreeWind>().StartAnimation();
		}
	}

	public void ShowMountain()
	{
		stone.GetComponent<SpriteRenderer>().color = new Color(255f/255f, 255f/255f, 255f/255f);
	}

	public void HideMountain()
	{
		// Uses the map-wide outOfSightValue tint, the same one HideForest applies to trees.
		stone.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
	}
	
	/// <summary>
	/// Reverse of ShowForest: tints each placed tree with outOfSightValue and stops its wind
	/// animation, again skipping inactive trees 5 and 6.
	/// </summary>
	public void HideForest()
	{
		hexObject.transform.GetChild(1).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
		hexObject.transform.GetChild(1).GetComponent<TreeWind>().StopAnimation();

		hexObject.transform.GetChild(2).GetComponent<SpriteRenderer>().color =  mapGenerator.outOfSightValue;
		hexObject.transform.GetChild(2).GetComponent<TreeWind>().StopAnimation();

		hexObject.transform.GetChild(3).GetComponent<SpriteRenderer>().color =  mapGenerator.outOfSightValue; 
		hexObject.transform.GetChild(3).GetComponent<TreeWind>().StopAnimation();

		hexObject.transform.GetChild(4).GetComponent<SpriteRenderer>().color =  mapGenerator.outOfSightValue; 
		hexObject.transform.GetChild(4).GetComponent<TreeWind>().StopAnimation();
		
		if (hexObject.transform.GetChild(5).gameObject.activeSelf)
		{
			hexObject.transform.GetChild(5).GetComponent<SpriteRenderer>().color =  mapGenerator.outOfSightValue;
			hexObject.transform.GetChild(5).GetComponent<TreeWind>().StopAnimation();
		}
		
		if (hexObject.transform.GetChild(6).gameObject.activeSelf)
		{
			hexObject.transform.GetChild(6).GetComponent<SpriteRenderer>().color =  mapGenerator.outOfSightValue;
			hexObject.transform.GetChild(6).GetComponent<TreeWind>().StopAnimation();
		}
	}
	
	public void SetPlayerEncampmentLevel(int encampmentLevel)
	{
		
	}

	void UpdateEncampmentStats()
	{
		
	}

	/// <summary>
	/// Only water and location cells refuse an encampment; forests, mountains and high ground all
	/// return true.
	/// </summary>
	public bool CanSetUpEncampment()
	{

		if (IsWater || IsLocation)
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Unity calls this every frame while the cursor is over the cell's collider, so everything
	/// here runs per frame. The first part picks a cursor icon and tint and may preview a move
	/// path; the right-button part at the end performs the chosen action on release.
	/// </summary>
	public void OnMouseOver()
	{
		// All hover and right-button handling is skipped while the game's main canvas is inactive.
		if (gameManager.canvas.activeSelf == true)
		{
			isSwipping = Camera.main.GetComponent<CameraRTS>().isSwipping;
				
			// When the pointer is over a UI element, something in the UI is selected, or the
			// camera is being swiped, the else branches clear the press flag, the highlight and
			// the move preview instead.
			if (!EventSystem.current.IsPointerOverGameObject())
			{
				if (EventSystem.current.currentSelectedGameObject == null && isSwipping == false)
				{
					// The hover highlight is shown for every cell under the cursor, selected group
					// or not.
					selectionHex.SetActive(true);

					if (mapGenerator.selectedCharacterGroup)
					{
						//Attack zombie
						bool HasActionHappenned = false;

						// The cursor checks below run in order, and HasActionHappenned makes the
						// first match win for this frame: a zombie in reach, a long-range target
						// for a sniper on a tower, a survivor group, a zombie with no action left,
						// then no zombie at all.
						if (mapGenerator.HasZombieCharacterNextTo(mapGenerator.selectedCharacterGroup, myPointyHexPoint) || 
						    mapGenerator.HasZombieAt2Range(mapGenerator.selectedCharacterGroup, myPointyHexPoint))
						{
							if (!HasActionHappenned)
							{
								// A red channel above 0.5 in the vegetation tint is required
								// before any targeting cursor is shown; every targeting action in
								// this class uses the same test.
								if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0 &&
								    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().canAction && 
								    this.hexVegetation.GetComponent<SpriteRenderer>().color.r > 0.5f)
								{
									targetMouse.GetComponent<Image>().sprite = gameManager.targetMouseSprites[0];

									targetMouse.SetActive(true);

									Cursor.visible = false;

									// Dark red half-transparent tint on the highlight marks a cell
									// that can be targeted.
									selectionHex.GetComponent<SpriteRenderer>().color = new Color(0.25f, 0f, 0f, 0.5f);

									mapGenerator.HideAllAvailableMovePoints();
									
									// The first argument tells GameManager whether the zombie is
									// adjacent rather than two cells away.
									gameManager.SetCharactersThatCanAttack(mapGenerator.HasZombieCharacterNextTo(mapGenerator.selectedCharacterGroup, myPointyHexPoint),
										mapGenerator.selectedCharacterGroup, mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint));

									HasActionHappenned = true;
								}
							}
						}

						// Long-range targeting needs both a zombie beyond two cells and within the
						// maximum range and a sniper on a tower in the selected group; it shows
						// cursor sprite 2.
						if (mapGenerator.HasZombieMoreThan2DistanceAndLessThanMax(mapGenerator.selectedCharacterGroup, myPointyHexPoint) &&
						    mapGenerator.SelectedGroupHasASniperOnTower())
						{
							if (!HasActionHappenned && this.hexVegetation.GetComponent<SpriteRenderer>().color.r > 0.5f)
							{
								targetMouse.GetComponent<Image>().sprite = gameManager.targetMouseSprites[2];

								targetMouse.SetActive(true);

								Cursor.visible = false;

								selectionHex.GetComponent<SpriteRenderer>().color = new Color(0.25f, 0f, 0f, 0.5f);

								mapGenerator.HideAllAvailableMovePoints();

								HasActionHappenned = true;
							}
						}
						
						//Attack npc survivor
						if (mapGenerator.HasNPCSurvivorGroupNextTo(mapGenerator.selectedCharacterGroup, myPointyHexPoint) || 
						    mapGenerator.HasNPCSurvivorAt2Range(mapGenerator.selectedCharacterGroup, myPointyHexPoint))
						{
							if (!HasActionHappenned)
							{
								if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0 &&
								    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().canAction && 
								    this.hexVegetation.GetComponent<SpriteRenderer>().color.r > 0.5f)
								{
									// Hostile groups get the attack cursor, sprite 0; other
									// survivor groups get sprite 3, without the red highlight
									// tint.
									if (mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint)))
									{
										targetMouse.GetComponent<Image>().sprite = gameManager.targetMouseSprites[0];

										targetMouse.SetActive(true);

										Cursor.visible = false;

										selectionHex.GetComponent<SpriteRenderer>().color = new Color(0.25f, 0f, 0f, 0.5f);

										mapGenerator.HideAllAvailableMovePoints();

										gameManager.SetCharactersThatCanAttack(mapGenerator.HasNPCSurvivorGroupNextTo(mapGenerator.selectedCharacterGroup, myPointyHexPoint),
											mapGenerator.selectedCharacterGroup, mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint));
	
										HasActionHappenned = true;
									}
									else
									{
										targetMouse.GetComponent<Image>().sprite = gameManager.targetMouseSprites[3];

										targetMouse.SetActive(true);

										Cursor.visible = false;

										mapGenerator.HideAllAvailableMovePoints();

										HasActionHappenned = true;
									}
								}
							}
						}

						// Shows cursor sprite 1 when a zombie is in reach but the group has no
						// action points or cannot act, and hides the attack signals.
						if (this.hexVegetation.GetComponent<SpriteRenderer>().color.r > 0.5f)
						{
							if (!HasActionHappenned)
							{
								if (mapGenerator.HasZombieCharacterNextTo(mapGenerator.selectedCharacterGroup, myPointyHexPoint) || 
								    mapGenerator.HasZombieAt2Range(mapGenerator.selectedCharacterGroup, myPointyHexPoint))
								{
									if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints <= 0 ||
									    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().canAction == false)
									{
										targetMouse.GetComponent<Image>().sprite = gameManager.targetMouseSprites[1];

										targetMouse.SetActive(true);

										Cursor.visible = false;

										selectionHex.GetComponent<SpriteRenderer>().color = new Color(0.25f, 0f, 0f, 0.5f);

										if (mapGenerator.selectedCharacterGroup)
										{
											gameManager.HideAllCharactersThatCanAttackSignal();
										}

										mapGenerator.HideAllAvailableMovePoints();

										HasActionHappenned = true;
									}
								}
							}
						}

						// With no zombie adjacent or at two cells and nothing matched, the normal
						// cursor and a white highlight are restored. Survivor-group matches set
						// HasActionHappenned, so they keep their cursor.
						if (!mapGenerator.HasZombieCharacterNextTo(mapGenerator.selectedCharacterGroup, myPointyHexPoint) && !HasActionHappenned &&
						    !mapGenerator.HasZombieAt2Range(mapGenerator.selectedCharacterGroup, myPointyHexPoint))
						{
							Cursor.visible = true;

							selectionHex.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 0.5f);
							
							targetMouse.SetActive(false);

							HasActionHappenned = true;
							
							if (mapGenerator.selectedCharacterGroup)
							{
								gameManager.HideAllCharactersThatCanAttackSignal();
							}
						}

						//Move to area
						if (!mapGenerator.HasAnyCharacterGroup(myPointyHexPoint) )
						{
							// Shows a move preview only after the right button has been held over
							// this frame's cell for at least 0.3 seconds (timeMouseDown is added
							// to below), and only for a controllable group with actions left
							// outside split/join mode and menus; every other case clears the
							// preview.
							if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().IsControllable && gameManager.timeMouseDown >= 0.3f)
							{
								if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0 &&
								    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().canAction)
								{
									if (gameManager.isSplitJoinEnable == false && gameManager.HasAnyMenuOpen() == false)
									{
										mapGenerator.HideAllAvailableMovePoints();

										mapGenerator.ShowAvailableMovesTo(mapGenerator.selectedCharacterGroup, myPointyHexPoint);
									}
									else
									{
										mapGenerator.HideAllAvailableMovePoints();
									}
								}
								else
								{
									mapGenerator.HideAllAvailableMovePoints();
								}
							}
							else
							{
								mapGenerator.HideAllAvailableMovePoints();
							}
						}
						else
						{
							mapGenerator.HideAllAvailableMovePoints();
						}
					}
					else
					{
						// With no group selected the cell only gets the plain white highlight and
						// system cursor.
						Cursor.visible = true;

						selectionHex.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 0.5f);

						targetMouse.SetActive(false);
					}

					// Unity's OnMouse callbacks react to the left button only, so the right button
					// is read directly from Input. This first release check resets the hold timer
					// and preview before the release action below.
					if (Input.GetMouseButtonUp(1))
					{
						gameManager.timeMouseDown = 0f;
						
						mapGenerator.HideAllAvailableMovePoints();
					}
					
					if (Input.GetMouseButtonDown(1))
					{
						hasPressedDown = true;
					}
					
					// Adds this frame's time while the right button is held; with 60 frames per
					// second about 18 frames pass before the 0.3 second preview threshold.
					if (Input.GetMouseButton(1))
					{
						gameManager.timeMouseDown += Time.deltaTime;
					}
					
					// Right-button release runs at most one action, tried in this order: ranged
					// attack on a zombie, melee on an adjacent zombie, ranged or melee on a
					// survivor group, move to an empty cell, join a neighbouring own group. Each
					// taken branch returns.
					if (Input.GetMouseButtonUp(1))
					{
						if (hasPressedDown == true)
						{
							// Actions need no menu open and the next-turn button visible.
							if (gameManager.HasAnyMenuOpen() == false && gameManager.Button_NextTurn.activeSelf)
							{
								// Any open attack dialog is closed before a new action is chosen.
								gameManager.AttackDialogPanelChoice.SetActive(false);
								
								//Ranged attack on zombie character
								if (mapGenerator.selectedCharacterGroup && 
										mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
								{
									// The && binds tighter than ||, so a zombie at two cells is
									// always in range, while a farther one also needs a sniper on
									// a tower.
									if (mapGenerator.HasZombieAt2Range(mapGenerator.selectedCharacterGroup, myPointyHexPoint) ||
									    mapGenerator.HasZombieMoreThan2DistanceAndLessThanMax(mapGenerator.selectedCharacterGroup, myPointyHexPoint) && mapGenerator.SelectedGroupHasASniperOnTower())
									{
										// Once the group has actions and can act, this branch
										// returns even if no shot is fired, so a zombie in range
										// never falls through to the melee or move checks.
										if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0 &&
										    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().canAction)
										{
											// When some members are exploring and the group could
											// fire, question panel 0 is shown, and the group and
											// target point are stored on GameManager so the attack
											// can be carried out after the answer.
											if (mapGenerator.ThisCharacterGroupHasExploringChars(mapGenerator.selectedCharacterGroup) && 
											    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == true && 
											    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == true &&
											    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable())
											{
												//question if he wants to leave others behind
												gameManager.SetQuestionPanel(0);

												gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

												gameManager.auxPointToAttackOrMove = myPointyHexPoint;

												gameManager.DisableSplitJoinMode();
												
												gameManager.DisableThrowItemMode();
											}
											else
											{
												// Fires only with armed members, ammo, at least one
												// enabled firearm user and a target bright enough to
												// see; otherwise the messages below explain the
												// first missing part.
												if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == true && 
												    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == true &&
												    this.hexVegetation.GetComponent<SpriteRenderer>().color.r > 0.5f && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable())
												{
													gameManager.DisableSplitJoinMode();
													
													gameManager.DisableThrowItemMode();

													mapGenerator.AttackRangedEnemyCharacterZombie(mapGenerator.selectedCharacterGroup,
														myPointyHexPoint);
												}
												else
												{
													// The checks go from no enabled firearm user, to no
													// firearms at all, to no ammo; only the last plays
													// the out-of-ammo sound. A dark target with
													// everything else in place gets no message.
													if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable() == false)
													{
														gameManager.SetMessageNoCharsWithFirearms();
													}
													else
													{
														if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == false)
														{
															gameManager.SetMessageNoCharsWithFirearms();
														}
														else
														{
															if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == false)
															{
																gameManager.SetMessageNotEnoughAmmo();
																gameManager.outOfAmmoSound.Play();
															}
														}
													}
												}
											}

											return;
										}
									}
								}
								
								//Attack zombie
								if (mapGenerator.selectedCharacterGroup && mapGenerator.HasZombieCharacterNextTo(mapGenerator.selectedCharacterGroup, myPointyHexPoint) 
								                  && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
								{
									// Adjacent melee on a zombie, with the same exploring-members
									// question as the ranged case; with no actions left it falls
									// through to the move and join checks.
									if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0 &&
									    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().canAction)
									{
										if (mapGenerator.ThisCharacterGroupHasExploringChars(mapGenerator.selectedCharacterGroup))
										{
											//question if he wants to leave others behind
											gameManager.SetQuestionPanel(0);

											gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

											gameManager.auxPointToAttackOrMove = myPointyHexPoint;

											gameManager.DisableSplitJoinMode();
											
											gameManager.DisableThrowItemMode();
										}
										else
										{
											gameManager.DisableSplitJoinMode();
											
											gameManager.DisableThrowItemMode();

											mapGenerator.AttackEnemyCharacterZombie(mapGenerator.selectedCharacterGroup, myPointyHexPoint);
										}

										return;
									}
								}
								else
								{
									//Ranged attack on NPCSurvivor character
									if (mapGenerator.selectedCharacterGroup &&
									    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
									{
										// Survivor groups are tried only when no adjacent zombie
										// was found; the same two-cell or sniper-on-tower range
										// rule applies as for zombies.
										if (mapGenerator.HasNPCSurvivorAt2Range(mapGenerator.selectedCharacterGroup, myPointyHexPoint) ||
										    mapGenerator.HasNPCSurvivorMoreThan2DistanceAndLessThanMax(mapGenerator.selectedCharacterGroup, myPointyHexPoint) && mapGenerator.SelectedGroupHasASniperOnTower())
										{
											if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0 &&
											    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().canAction)
											{
												// Exploring members trigger question panel 0, just
												// as for zombies.
												if (mapGenerator.ThisCharacterGroupHasExploringChars(mapGenerator.selectedCharacterGroup) && 
												    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == true && 
												    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == true && 
												    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable())
												{
													//question if he wants to leave others behind
													gameManager.SetQuestionPanel(0);

													gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

													gameManager.auxPointToAttackOrMove = myPointyHexPoint;

													gameManager.DisableSplitJoinMode();
													
													gameManager.DisableThrowItemMode();
												}
												else
												{
													// A direct ranged shot also requires the target
													// group to be hostile.
													if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == true &&
													    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == true && 
													    this.hexVegetation.GetComponent<SpriteRenderer>().color.r > 0.5f && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable() && mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint)))
													{
														gameManager.DisableSplitJoinMode();
														
														gameManager.DisableThrowItemMode();

														mapGenerator.AttackRangedEnemyNPCSurvivor(mapGenerator.selectedCharacterGroup, myPointyHexPoint);
													}
													else
													{
														gameManager.DisableSplitJoinMode();
														
														gameManager.DisableThrowItemMode();

														// Each message branch also requires a hostile
														// target; a non-hostile group at range skips all of
														// them and opens the attack dialog at 820 instead.
														if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable() == false && mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint)))
														{
															gameManager.SetMessageNoCharsWithFirearms();
														}
														else
														{
															if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == false && mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint)))
															{
																gameManager.SetMessageNoCharsWithFirearms();
															}
															else
															{
																if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == false && mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint)))
																{
																	gameManager.SetMessageNotEnoughAmmo();
																	gameManager.outOfAmmoSound.Play();
																}
																else
																{
																	// The dialog is given the target point and marked as
																	// ranged, so the answer can start the right kind of
																	// attack.
																	gameManager.SetAuxPointOfAttackDialogOption(myPointyHexPoint);

																	gameManager.SetIsRangedAttack(true);

																	gameManager.AttackDialogPanelChoice.SetActive(true);
																}
															}
														}
													}
												}

												return;
											}
										}
									}
								}
								
								//Attack NPCSurvivor
								if (mapGenerator.selectedCharacterGroup && mapGenerator.HasNPCSurvivorGroupNextTo(mapGenerator.selectedCharacterGroup, myPointyHexPoint) 
								                  && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
								{
									// Adjacent survivor group: exploring members get question
									// panel 0, a hostile group is attacked at once, and any other
									// group opens the attack dialog marked as melee.
									if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0 &&
									    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().canAction)
									{
										if (mapGenerator.ThisCharacterGroupHasExploringChars(mapGenerator.selectedCharacterGroup))
										{
											//question if he wants to leave others behind
											gameManager.SetQuestionPanel(0);

											gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

											gameManager.auxPointToAttackOrMove = myPointyHexPoint;

											gameManager.DisableSplitJoinMode();
											
											gameManager.DisableThrowItemMode();
										}
										else
										{
											if (mapGenerator.HasNPCSurvivorGroupIsHostile(mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint)) == true)
											{
												gameManager.DisableSplitJoinMode();
												
												gameManager.DisableThrowItemMode();

												mapGenerator.AttackEnemyNPCSurvivor(mapGenerator.selectedCharacterGroup, myPointyHexPoint);
											}
											else
											{
												gameManager.DisableSplitJoinMode();
												
												gameManager.DisableThrowItemMode();

												gameManager.SetAuxPointOfAttackDialogOption(myPointyHexPoint);

												gameManager.SetIsRangedAttack(false);

												gameManager.AttackDialogPanelChoice.SetActive(true);
											}
										}

										return;
									}
								}
								//Move on
								if (mapGenerator.selectedCharacterGroup && mapGenerator.HasAnyCharacterGroup(myPointyHexPoint) == false && 
										mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0 &&
								    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().canAction &&
										mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor)
								{
									// A move needs an empty target cell, action points, the
									// ability to act and the survivor faction. Exploring members
									// ask with panel 1; a group chopping wood asks with panel 4;
									// both store group and point for the answer.
									if (mapGenerator.ThisCharacterGroupHasExploringChars(mapGenerator.selectedCharacterGroup) ||
									    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isChoppingWood)
									{
										if (mapGenerator.ThisCharacterGroupHasExploringChars(mapGenerator.selectedCharacterGroup))
										{
											//question if he wants to leave others behind
											gameManager.SetQuestionPanel(1);

											gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

											gameManager.auxPointToAttackOrMove = myPointyHexPoint;

											gameManager.DisableSplitJoinMode();
											
											gameManager.DisableThrowItemMode();
										}
										else
										{
											if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isChoppingWood)
											{
												gameManager.SetQuestionPanel(4);

												gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

												gameManager.auxPointToAttackOrMove = myPointyHexPoint;

												gameManager.DisableSplitJoinMode();
												
												gameManager.DisableThrowItemMode();
											}
										}
									}
									else
									{
										// During the tutorial, after step 6 and before step 7 is
										// completed, the first move unblocks the buttons and
										// advances the tutorial.
										if (!gameManager.skipedTutorial && gameManager.completedTutorial6 && !gameManager.completedTutorial7)
										{
											gameManager.TutBlockButtons.SetActive(false);
											
											gameManager.PressContinueTutorial(6);
										}
										
										gameManager.DisableSplitJoinMode();
										
										gameManager.DisableThrowItemMode();
										
										// The move itself is left to MapGenerator, which receives
										// the group and this cell's point.
										mapGenerator.MovePlayerCharacterGroupTo(mapGenerator.selectedCharacterGroup, myPointyHexPoint);

									}

									// Returns after any move branch, so a cell cannot be both
									// moved to and joined in one release.
									return;
								}

								//Join Characters
								if (mapGenerator.selectedCharacterGroup && mapGenerator.HasPlayerSurvivorGroup(myPointyHexPoint) &&
								    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.survivor &&
								    !mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).Equals(mapGenerator.selectedCharacterGroup) && mapGenerator.PointIsNeighbour(mapGenerator.selectedCharacterGroup, myPointyHexPoint))
								{
									// Joining only checks action points, not canAction; the
									// clicked point is stored and the confirm panel shown instead
									// of joining at once.
									if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
									{
										gameManager.aux_pointClicked = myPointyHexPoint;

										gameManager.ConfirmActionForDouble.SetActive(true);
									}
									else
									{
										gameManager.SetMessageNotEnoughActionPoints();
									}
								}
							}
						}
					}
				}
				else
				{
					// Clearing hasPressedDown here means a right-button press that passed over UI
					// cannot act on this cell when it is released.
					hasPressedDown = false;
					
					selectionHex.SetActive(false);
					
					mapGenerator.HideAllAvailableMovePoints();
				}
			}
			else
			{
				hasPressedDown = false;
				
				selectionHex.SetActive(false);
				
				mapGenerator.HideAllAvailableMovePoints();
			}
		}
	}

	/// <summary>
	/// Resets the cursor, press flag and highlight when the pointer leaves, so a targeting cursor
	/// does not stay on after moving away.
	/// </summary>
	public void OnMouseExit()
	{
		Cursor.visible = true;

		hasPressedDown = false;

		selectionHex.SetActive(false);

		targetMouse.SetActive(false);
	}

	/// <summary>
	/// Unity calls this on left-button release even outside the cell, so the hold timer and preview
	/// are always reset.
	/// </summary>
	public void OnMouseUp()
	{
		gameManager.timeMouseDown = 0f;
		mapGenerator.HideAllAvailableMovePoints();
	}
	
	/// <summary>
	/// Clears the shared click counter half a real-time second after a click, unaffected by
	/// timeScale. Since each click starts its own timer, the first timer sets the window: clicks at
	/// 0.0 and 0.3 seconds count as two, the reset comes at 0.5.
	/// </summary>
	IEnumerator StopNumberOfClicks()
	{
		yield return new WaitForSecondsRealtime(0.5f);
		
		gameManager.numberOfClicks = 0;
	}

	/// <summary>
	/// Started by name, like NoiseOnCell, so it can be stopped by name.
	/// </summary>
	public void SetSupplyCrateFalling()
	{
		StartCoroutine("CrateFallingAnimation");
	}

	/// <summary>
	/// Registers the crate and saves the tile before animating, so the saved state already holds
	/// the crate while it is still falling. The crate then drops from local y 405 to 65, a fall of
	/// 340 units over 4.25 seconds, while swinging, then fades out as the ground crate appears.
	/// </summary>
	IEnumerator CrateFallingAnimation()
	{
		hasSupplyCrate = true;
		
		gameManager.SetNotificationSupplies(gameObject);
		mapGenerator.IncreaseSuppliesDropped();

		mapGenerator.SaveTileObject(numberInGrid);
		
		// Starts tilted by -10 degrees; the rotation tween swings it toward +10 degrees and back.
		Quaternion startAngle = Quaternion.Euler(0f, 0f, -10f);
		
		SupplyCrateFalling.SetActive(true);
		
		SupplyCrateFalling.transform.localPosition = new Vector3(-5f, 405f, 0);

		SupplyCrateFalling.transform.localRotation = startAngle;

		// Full opacity for the crate and its first child, since the fade at the end leaves them at
		// alpha 0 after a previous drop.
		SupplyCrateFalling.gameObject.GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 255f/255);

		SupplyCrateFalling.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(255f/255, 255f/255, 255f/255, 255f/255);
		
		LeanTween.rotateLocal(SupplyCrateFalling, new Vector3(0f, 0f, 10f), 0.5f).setLoopPingPong(4)
			.setOnComplete(() =>
			{
				LeanTween.rotateLocal(SupplyCrateFalling, new Vector3(0f, 0f, 0f), 0.25f);
			}).setOnCompleteOnStart(true);
			
		LeanTween.moveLocal(SupplyCrateFalling, new Vector3(-5f, 65f, 0f), 4.25f);
		
		// Waits for every tween on the crate, the rotation as well as the fall, before fading it
		// out.
		yield return new WaitUntil(() => !LeanTween.isTweening(SupplyCrateFalling));

		LeanTween.alpha(SupplyCrateFalling, 0f, 0.5f);
		SupplyCrate.SetActive(true);
		
		yield return new WaitUntil(() => !LeanTween.isTweening(SupplyCrateFalling));
		
		SupplyCrateFalling.SetActive(false);
	}

	/// <summary>
	/// Reverses the crate drop: clears the flag, lowers the dropped-supplies count, hides the
	/// ground crate and saves the tile.
	/// </summary>
	public void GrabSupplyCrate()
	{
		hasSupplyCrate = false;

		mapGenerator.DecreaseSuppliesDropped();
		
		SupplyCrate.SetActive(false);
		
		mapGenerator.SaveTileObject(numberInGrid);
	}

	/// <summary>
	/// Unity calls this only when the left button is released over the same collider it was pressed
	/// on. The four blocks below are separate ifs on what the cell holds: an empty non-location
	/// cell, the player's group, a zombie, or a survivor group.
	/// </summary>
	public void OnMouseUpAsButton()
	{
		if (gameManager.canvas.activeSelf == true)
		{
			// The hold timer and move preview are reset on every left click, whatever follows.
			gameManager.timeMouseDown = 0f;
			
			mapGenerator.HideAllAvailableMovePoints();
			
			// Empty-cell clicks need no location and no character group at this point.
			if (mapGenerator.HasAnyLocation(myPointyHexPoint) == false && 
			    mapGenerator.HasAnyCharacterGroup(myPointyHexPoint) == false)
			{
				if (EventSystem.current.IsPointerOverGameObject() == false)
				{
					if (EventSystem.current.currentSelectedGameObject == null && isSwipping == false)
					{
						if (gameManager.HasAnyMenuOpen() == false)
						{
							gameManager.AttackDialogPanelChoice.SetActive(false);
							
							// In split/join mode a highlighted point opens the split/join panel;
							// other clicks fall through to the throwable check.
							if (gameManager.isSplitJoinEnable && mapGenerator.possiblePointsToUse.Contains(myPointyHexPoint))
							{
								gameManager.OpenSplitJoinGroupPanel(myPointyHexPoint);
							}
							else
							{
								// Currently selected throwable 1 needs at least one molotov and 0
								// at least one grenade; with a different selection or none left,
								// the click deselects instead.
								if (gameManager.isThrowableItem &&
								    (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMolotov() > 0 && gameManager.currentThrowableSelected == 1) ||
								    (gameManager.isThrowableItem && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfGrenades() > 0 && gameManager.currentThrowableSelected == 0))
									{
										// Exploring members ask with panel 8 and a group chopping
										// wood asks with panel 7 before any throw; both store
										// group and target point for the answer.
										if (mapGenerator.ThisCharacterGroupHasExploringChars(mapGenerator.selectedCharacterGroup))
										{
											//question if he wants to leave others behind
											gameManager.SetQuestionPanel(8);

											gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

											gameManager.auxPointToAttackOrMove = myPointyHexPoint;

											gameManager.DisableSplitJoinMode();
									
											gameManager.DisableThrowItemMode();
										}
										else
										{
											if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isChoppingWood)
											{
												gameManager.SetQuestionPanel(7);

												gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

												gameManager.auxPointToAttackOrMove = myPointyHexPoint;

												gameManager.DisableSplitJoinMode();
										
												gameManager.DisableThrowItemMode();
											}
											else
											{
												// A throw only happens at a point MapGenerator
												// marked as usable; clicking elsewhere just leaves
												// throw mode.
												if (mapGenerator.possiblePointsToUse.Contains(myPointyHexPoint))
												{
													// launch throwable!!!!!
													Debug.Log("Launch grenade!");
											
													gameManager.DisableSplitJoinMode();
										
													gameManager.DisableThrowItemMode();
											
													// The last argument is false for throws at empty
													// cells and at the player's own group, and true for
													// zombie and survivor targets.
													mapGenerator.AttackEnemyCharacterWithThrowable(mapGenerator.selectedCharacterGroup, myPointyHexPoint, false);
												}
												else
												{
													gameManager.DisableThrowItemMode();
												}
											}
										}
									}
									else
									{
										// A plain click on empty ground clears the selection and
										// both special modes.
										mapGenerator.DeselectAnyCharacterGroup();

										gameManager.DisableSplitJoinMode();
														
										gameManager.DisableThrowItemMode();
									}
								}
							}
						}
					}
				}
			
			// Clicking the player's own group follows the same split/join and throwable rules as
			// an empty cell, but without the darkness check.
			if (mapGenerator.HasPlayerSurvivorGroup(myPointyHexPoint))
			{
				if (EventSystem.current.IsPointerOverGameObject() == false)
				{
					if (EventSystem.current.currentSelectedGameObject == null && isSwipping == false)
					{
						if (gameManager.HasAnyMenuOpen() == false)
						{
							gameManager.AttackDialogPanelChoice.SetActive(false);
							
							if (gameManager.isSplitJoinEnable && mapGenerator.possiblePointsToUse.Contains(myPointyHexPoint))
							{
								gameManager.OpenSplitJoinGroupPanel(myPointyHexPoint);
							}
							else
							{
								if (gameManager.isThrowableItem &&
								(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMolotov() > 0 && gameManager.currentThrowableSelected == 1) ||
								(gameManager.isThrowableItem && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfGrenades() > 0 && gameManager.currentThrowableSelected == 0))
								{
									if (mapGenerator.ThisCharacterGroupHasExploringChars(mapGenerator.selectedCharacterGroup))
									{
										//question if he wants to leave others behind
										gameManager.SetQuestionPanel(8);

										gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

										gameManager.auxPointToAttackOrMove = myPointyHexPoint;

										gameManager.DisableSplitJoinMode();
									
										gameManager.DisableThrowItemMode();
									}
									else
									{
										if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isChoppingWood)
										{
											gameManager.SetQuestionPanel(7);

											gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

											gameManager.auxPointToAttackOrMove = myPointyHexPoint;

											gameManager.DisableSplitJoinMode();
										
											gameManager.DisableThrowItemMode();
										}
										else
										{
											if (mapGenerator.possiblePointsToUse.Contains(myPointyHexPoint))
											{
												// launch throwable!!!!!
												Debug.Log("Launch grenade!");
											
												gameManager.DisableSplitJoinMode();
										
												gameManager.DisableThrowItemMode();
											
												mapGenerator.AttackEnemyCharacterWithThrowable(mapGenerator.selectedCharacterGroup, myPointyHexPoint, false);
											}
											else
											{
												gameManager.DisableThrowItemMode();
											}
										}
									}
								}
								else
								{
									// Counts clicks for double-click detection; StopNumberOfClicks
									// clears the counter half a second after the first one.
									gameManager.numberOfClicks++;

									StartCoroutine("StopNumberOfClicks");
										
									// Both branches select the clicked group and refresh its info;
									// a second click within the window also opens the inventory.
									if (gameManager.numberOfClicks >= 2)
									{
										mapGenerator.DeselectAnyCharacterGroup();

									gameManager.DisableSplitJoinMode();
														
									gameManager.DisableThrowItemMode();
									
										GameObject GroupOfInterest = mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint);

										GroupOfInterest.GetComponent<CharacterGroup>().SetSelectCharacter();
											
										mapGenerator.selectedCharacterGroup = GroupOfInterest;

										mapGenerator.HasSelectedPlayerCharacterGroup = true;

										gameManager.HideAllCharactersThatCanAttackSignal();

										gameManager.ShowAndRefreshCharacterGroupInfo(GroupOfInterest);

										gameManager.OnClick_OpenInventory(false);
									}
									else
									{
										mapGenerator.DeselectAnyCharacterGroup();

									gameManager.DisableSplitJoinMode();
														
									gameManager.DisableThrowItemMode();
									
										GameObject GroupOfInterest = mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint);

										GroupOfInterest.GetComponent<CharacterGroup>().SetSelectCharacter();
											
										mapGenerator.selectedCharacterGroup = GroupOfInterest;

										mapGenerator.HasSelectedPlayerCharacterGroup = true;

										gameManager.HideAllCharactersThatCanAttackSignal();

										gameManager.ShowAndRefreshCharacterGroupInfo(GroupOfInterest);
									}
								}
							}
						}
					}
				}
			}

			
			// Zombie clicks need the cell bright enough to see (vegetation red above 0.5);
			// otherwise nothing happens.
			if (mapGenerator.HasZombieCharacter(myPointyHexPoint))
			{
				if (EventSystem.current.IsPointerOverGameObject() == false)
				{
					if (EventSystem.current.currentSelectedGameObject == null && isSwipping == false)
					{
						if (gameManager.HasAnyMenuOpen() == false)
						{
							if (this.hexVegetation.GetComponent<SpriteRenderer>().color.r > 0.5f)
							{
								gameManager.AttackDialogPanelChoice.SetActive(false);
								
								// Here the throwable test is fully bracketed, giving the same
								// molotov-or-grenade rule as above.
								if ((gameManager.isThrowableItem && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMolotov() > 0 && gameManager.currentThrowableSelected == 1) ||
								    (gameManager.isThrowableItem && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfGrenades() > 0 && gameManager.currentThrowableSelected == 0))
								{
									if (mapGenerator.ThisCharacterGroupHasExploringChars(mapGenerator.selectedCharacterGroup))
									{
										//question if he wants to leave others behind
										gameManager.SetQuestionPanel(8);

										gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

										gameManager.auxPointToAttackOrMove = myPointyHexPoint;

										gameManager.DisableSplitJoinMode();
									
										gameManager.DisableThrowItemMode();
									}
									else
									{
										if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isChoppingWood)
										{
											gameManager.SetQuestionPanel(7);

											gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

											gameManager.auxPointToAttackOrMove = myPointyHexPoint;

											gameManager.DisableSplitJoinMode();
										
											gameManager.DisableThrowItemMode();
										}
										else
										{
											if (mapGenerator.possiblePointsToUse.Contains(myPointyHexPoint))
											{
												// launch throwable!!!!!
												Debug.Log("Launch grenade!");
											
												gameManager.DisableSplitJoinMode();
										
												gameManager.DisableThrowItemMode();
											
												mapGenerator.AttackEnemyCharacterWithThrowable(mapGenerator.selectedCharacterGroup, myPointyHexPoint, true);
											}
											else
											{
												gameManager.DisableThrowItemMode();
											}
										}
									}
								}
								else
								{
									// Without a throwable the zombie group is selected only to
									// show its info; HasSelectedPlayerCharacterGroup is set false
									// so it is not treated as the player's group.
									mapGenerator.DeselectAnyCharacterGroup();
								
									GameObject GroupOfInterest = mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint);

									GroupOfInterest.GetComponent<CharacterGroup>().SetSelectCharacter();

									mapGenerator.selectedCharacterGroup = GroupOfInterest;

									mapGenerator.HasSelectedPlayerCharacterGroup = false;
							
									gameManager.SetShowZombieCharacterInfo(GroupOfInterest);

									gameManager.DisableSplitJoinMode();
									
									gameManager.DisableThrowItemMode();
								}
							}
						}
					}
				}
			}

			// Survivor group clicks mirror the zombie case: same darkness check, throwable rules
			// and info selection.
			if (mapGenerator.HasNPCSurvivorGroup(myPointyHexPoint))
			{
				if (EventSystem.current.IsPointerOverGameObject() == false)
				{
					if (EventSystem.current.currentSelectedGameObject == null && isSwipping == false)
					{
						if (gameManager.HasAnyMenuOpen() == false)
						{
							if (this.hexVegetation.GetComponent<SpriteRenderer>().color.r > 0.5f)
							{
								gameManager.AttackDialogPanelChoice.SetActive(false);
								
								if ((gameManager.isThrowableItem && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMolotov() > 0 && gameManager.currentThrowableSelected == 1) ||
								    (gameManager.isThrowableItem && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfGrenades() > 0 && gameManager.currentThrowableSelected == 0))
								{
									if (mapGenerator.ThisCharacterGroupHasExploringChars(mapGenerator.selectedCharacterGroup))
									{
										//question if he wants to leave others behind
										gameManager.SetQuestionPanel(8);

										gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

										gameManager.auxPointToAttackOrMove = myPointyHexPoint;

										gameManager.DisableSplitJoinMode();
								
										gameManager.DisableThrowItemMode();
									}
									else
									{
										if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isChoppingWood)
										{
											gameManager.SetQuestionPanel(7);

											gameManager.auxCharacterGroup = mapGenerator.selectedCharacterGroup;

											gameManager.auxPointToAttackOrMove = myPointyHexPoint;

											gameManager.DisableSplitJoinMode();
										
											gameManager.DisableThrowItemMode();
										}
										else
										{
											if (mapGenerator.possiblePointsToUse.Contains(myPointyHexPoint))
											{
												// launch throwable!!!!!
												Debug.Log("Launch grenade!");
											
												gameManager.DisableSplitJoinMode();
										
												gameManager.DisableThrowItemMode();
											
												// Survivor targets use the separate NPC throwable
												// attack, with the same true argument as zombie
												// targets.
												mapGenerator.AttackEnemyNPCCharacterWithThrowable(mapGenerator.selectedCharacterGroup, myPointyHexPoint, true);
											}
											else
											{
												gameManager.DisableThrowItemMode();
											}
										}
									}
								}
								else
								{
									mapGenerator.DeselectAnyCharacterGroup();
								
									GameObject GroupOfInterest = mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint);

									GroupOfInterest.GetComponent<CharacterGroup>().SetSelectCharacter();

									mapGenerator.selectedCharacterGroup = GroupOfInterest;

									mapGenerator.HasSelectedPlayerCharacterGroup = false;
							
									gameManager.SetShowNPCSurvivorCharacterInfo(GroupOfInterest);

									gameManager.DisableSplitJoinMode();
									
									gameManager.DisableThrowItemMode();
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Each of the four grass sprites is switched on independently with a one in six chance, about
	/// 0.67 tufts per cell on average, using one of the first five grass sprites. Grass that loses
	/// its roll is left as it was, not switched off.
	/// </summary>
	public void GenerateGrass()
	{
		int grassDensity = 6;
		
		// Random.Range(0, 6) returns 0 to 5, so comparing with 0 gives the 1/6 chance.
		if (UnityEngine.Random.Range(0, grassDensity) == 0)
		{
			grass1.SetActive(true);
			grass1.GetComponent<SpriteRenderer>().sprite = mapGenerator.grassSprites[UnityEngine.Random.Range(0, 5)];
		}
		
		if (UnityEngine.Random.Range(0, grassDensity) == 0)
		{
			grass2.SetActive(true);
			grass2.GetComponent<SpriteRenderer>().sprite = mapGenerator.grassSprites[UnityEngine.Random.Range(0, 5)];
		}
		
		if (UnityEngine.Random.Range(0, grassDensity) == 0)
		{
			grass3.SetActive(true);
			grass3.GetComponent<SpriteRenderer>().sprite = mapGenerator.grassSprites[UnityEngine.Random.Range(0, 5)];
		}
		
		if (UnityEngine.Random.Range(0, grassDensity) == 0)
		{
			grass4.SetActive(true);
			grass4.GetComponent<SpriteRenderer>().sprite = mapGenerator.grassSprites[UnityEngine.Random.Range(0, 5)];
		}
	}

	/// <summary>
	/// Green tints on the highlight and arrow mark a cell usable in split/join mode.
	/// </summary>
	public void SetSelectableForSplitJoin()
	{
		selectableTile.GetComponent<SpriteRenderer>().color = new Color(0.07099389f, 75f/255f, 0f/255f);
		
		selectableTile.SetActive(true);
		
		greenArrow.GetComponent<SpriteRenderer>().color = new Color(152f/255f, 186f/255f, 0f/255f);
		
		greenArrow.SetActive(true);
	}

	public void DisableSelectableForSplitJoin()
	{
		selectableTile.SetActive(false);
		greenArrow.SetActive(false);
	}
	
	/// <summary>
	/// Red tints on the same two objects mark a cell in range for a throw.
	/// </summary>
	public void SetSelectableForThrowItem()
	{
		selectableTile.GetComponent<SpriteRenderer>().color = new Color(0.3962264f, 0.01163825f, 0f);

		greenArrow.GetComponent<SpriteRenderer>().color = new Color(186f/255f, 0f/255f, 0.06907937f);
		
		selectableTile.SetActive(true);
		
		greenArrow.SetActive(true);
	}

	/// <summary>
	/// Adds cut wood and, once the total reaches the map's forest limit, turns the cell into an
	/// ancient forest: trees removed, forest flag cleared, wasForest set. For example, with a limit
	/// of 10, a stored 8 plus 3 gives 11 and converts the cell; the tile is saved either way.
	/// </summary>
	public void IncreaseWoodCuttingHere(int valueToIncrease)
	{
		usefullValue += valueToIncrease;

		if (usefullValue >= mapGenerator.GetMaxWoodInForests())
		{
			IsForest = false;
			wasForest = true;
			
			TakeForestsAway();

			GenerateAncientForest();
		}
		
		// Saving after every cut keeps partial progress as well as the conversion.
		mapGenerator.SaveTileObject(numberInGrid);
	}

	/// <summary>
	/// Builds a semicolon-separated record of ten fields: walkable, road, road end, location,
	/// temporary location, fog cleared, terrain code, usefullValue, mine and crate. Booleans appear
	/// as True or False, so a visible forest cell with 3 wood cut gives
	/// True;False;False;False;False;True;0;3;False;False.
	/// </summary>
	public string GetObjectInSaveFormat()
	{
		// The fog field is true when the fog object is inactive, meaning the cell has been
		// uncovered.
		bool isHexWithoutFog = !fogHex.activeSelf;
		
		// -1 means no special terrain; each later check overwrites an earlier one, so the priority
		// from lowest to highest is forest 0, water 1, mountain 2, high ground 3, former forest 4.
		int terrainType = -1;
		
		if (IsForest)
		{
			terrainType = 0;
		}
			
		if (IsWater)
		{
			terrainType = 1;
		}

		if (IsMountain)
		{
			terrainType = 2;
		}
		
		if (IsHighGround)
		{
			terrainType = 3;
		}

		// A former forest keeps code 4 even if another terrain flag is also set.
		if (wasForest)
		{
			terrainType = 4;
		}
			

		string answer = string.Concat(IsWalkable, ";", IsRoad, ";", IsRoadEnd, ";", IsLocation, ";", IsTempLocation, ";", isHexWithoutFog.ToString(), ";", terrainType.ToString(), ";", usefullValue.ToString(), ";", hasProxMine.ToString(), ";", hasSupplyCrate.ToString());

		return answer;
	}

}
