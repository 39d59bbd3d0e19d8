/*
 * Handles confirming a merge of character groups on the map and filling the location panel when
 * the selected group enters a location. On a merge, ConfirmAction_Movejoin moves the staged
 * characters and items, then AcceptCurrentSplitJoinConfiguration empties and disables the source
 * group, adds the staged lists (aux_destinyListOfChars, aux_itemsOnDestinyListOfChars) to the
 * survivor group at aux_pointClicked, and recomputes line of sight. OnClick_EnterLocation hides
 * the location subpanels, stores the current location in auxCurrentLocation and then calls
 * RefreshLocationExploreAreasAndQuests. That refresh sets the title, up to four area tiles, loot
 * icons and pending quest events from the location type and the language index (0, 1 or 2). The
 * methods share mapGenerator.selectedCharacterGroup, aux_pointClicked and auxCurrentLocation, so
 * the order of calls between them matters.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

using Gamelogic.Grids;
using TMPro;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Finishes a join. The source group, which is the selected group, ends empty with zero action
	/// points and is disabled. The staged characters and items go to the player survivor group
	/// standing on aux_pointClicked, and line of sight is then rebuilt for every player group.
	/// </summary>
	public void AcceptCurrentSplitJoinConfiguration()
	{
		// Runs first, while selectedCharacterGroup is still set, because the location lookup reads
		// that group's cell and the group may be deselected a few lines below.
		if( mapGenerator.IsCharacterInLocationButNotPlayerEncampment(mapGenerator.selectedCharacterGroup )
		 || mapGenerator.IsInLocationPlayerEncampment(mapGenerator.selectedCharacterGroup)
		 )
		{
			mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().HideGroupInsideIn();
		}

		// The source group keeps no action points and no characters. From here on, the moved
		// characters exist only in the staged destination list.
		mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetActionPoints(0);
		mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Clear();

		if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count == 0)
		{
			// The group object is held in a local because DeselectAnyCharacterGroup changes the
			// selection. Without the local, the object to disable could not be reached through
			// selectedCharacterGroup any more.
			GameObject objectToBeHidden = mapGenerator.selectedCharacterGroup;

			mapGenerator.DeselectAnyCharacterGroup();
			objectToBeHidden.GetComponent<CharacterGroup>().DisableCharacterGroup();	
		}

		// Staged characters and items are added to a group only when a player survivor group
		// occupies aux_pointClicked. Otherwise this method attaches them to no group.
		if(mapGenerator.HasPlayerSurvivorGroup(aux_pointClicked))
		{
			// Every incoming character has its exploring type, location index, zone, job and
			// building reset to -1 or none. The joined character then carries no assignment from
			// the place it came from.
			foreach(CharacterStats char_aux in aux_destinyListOfChars)
			{
				char_aux.SetTypeOfLocationExploring(-1);
				char_aux.SetTypeOfLocationExploring(-1);

				char_aux.SetIndexOfCurrentLocation(-1);
				char_aux.SetCurrentLocationZoneExploring(-1);
				char_aux.currentJob = CharacterStats.Job.none;
				char_aux.SetCurrentBuildingWorking(-1);
				// ReturnCharacterGroupIn is looked up again for each character, each item and each
				// final call. Each of these lookups expects the same group to be found at
				// aux_pointClicked.
				mapGenerator.ReturnCharacterGroupIn(aux_pointClicked).GetComponent<CharacterGroup>().GetListOfCharacters().Add(char_aux);
			}

			foreach(Item item_aux in aux_itemsOnDestinyListOfChars)
			{
				mapGenerator.ReturnCharacterGroupIn(aux_pointClicked).GetComponent<CharacterGroup>().GetItemsInInventory().Add(item_aux);
			}

			// After the merge, the destination group recomputes its own sight, drops to zero
			// action points like the source group, and refreshes its characters.
			mapGenerator.ReturnCharacterGroupIn(aux_pointClicked).GetComponent<CharacterGroup>().SetLineOfSight();
			mapGenerator.ReturnCharacterGroupIn(aux_pointClicked).GetComponent<CharacterGroup>().SetActionPoints(0);
			mapGenerator.ReturnCharacterGroupIn(aux_pointClicked).GetComponent<CharacterGroup>().UpdateCharacterAfterMove();
		}

		// Runs last, after the source group is disabled and the destination group is updated, so
		// visibility is computed from the new layout of groups.
		mapGenerator.SetLineOfSightForPlayerGroups();
	}

	public void ConfirmAction_OpenSplitJoin()
	{
		// Opens the split/join panel for the cell stored in aux_pointClicked, then closes the
		// two-choice confirmation dialog.
		OpenSplitJoinGroupPanel(aux_pointClicked);
		ConfirmActionForDouble.SetActive(false);
	}

	public void ConfirmAction_Movejoin()
	{	
		// AcceptCurrentSplitJoinConfiguration reads the staged destination lists, so both moves
		// must run before it does.
		MoveAllAuxCharactersToDestiny();
		MoveAllItemToDestiny();
		AcceptCurrentSplitJoinConfiguration();
		ConfirmActionForDouble.SetActive(false);
	}

	public void ConfirmAction_Cancel()
	{
		// Cancelling only hides the dialog. The staged lists and aux_pointClicked are left as they
		// are.
		ConfirmActionForDouble.SetActive(false);
	}

	//*** ACTION WHEN PRESS A BUTTON FUNCTIONS >>>

	public void PressCollectWood()
    {
        soundClickSelect.Play();
        // Apart from the click sound, nothing happens when no group is selected. The checks run in
        // order: already chopping, then action points above zero, then question panel 3 is opened.
        if(mapGenerator.selectedCharacterGroup != null)
		{
			if(!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isChoppingWood)
			{
				if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints>0)
				{
					// Opens question panel 3 only. Chopping itself is not started here.
					SetQuestionPanel(3);
				}
				else
					SetMessageNotEnoughActionPoints();
			}else
				SetMessageAlreadyChoppingWood();
		}
    
    }



	/// <summary>
	/// A value from 0 to 3 marks which tutorial tooltip the player dismissed. Any other value marks
	/// none, but all four tooltips are still hidden below.
	/// </summary>
	public void CloseTutorialTooltips(int value)
	{
		if(value == 0)
		{
			hasClosedTooltipsTutorialLocation = true;
		}else if(value == 1)
		{
			hasClosedTooltipsTutorialAssignJob = true;
		}else if(value == 2)
		{
			hasClosedTutorialTooltipEncampment = true;
		}else if(value == 3)
		{
			hasClosedTooltipsTutorialAfterAmputation = true;
		}
		
		

		soundClickSelect.Play();
		TooltipsTutorialLocation.SetActive(false);
		TooltipsTutorialAssignJob.SetActive(false);
		TooltipsTutorialEncampment.SetActive(false);
		TooltipsTutorialAfterAmputation.SetActive(false);
	}

	//*** ACTION WHEN ENTER LOCATION >>>

	public void OnClick_EnterLocation()
	{
		// Entering a location starts with no drop zone selected (-1), and the action, attack and
		// pending-events panels hidden.
		selectedLocationDropZone = -1;

		LocationAreaAction.SetActive(false);

		AttackDialogPanelChoice.SetActive(false);

		// Child index 5 of each area tile and of the action area is hidden on entry. This depends
		// on the order of children in the UI hierarchy.
		LocationAreaType1.transform.GetChild(5).gameObject.SetActive(false);
		LocationAreaType2.transform.GetChild(5).gameObject.SetActive(false);
		LocationAreaType3.transform.GetChild(5).gameObject.SetActive(false);
		LocationAreaType4.transform.GetChild(5).gameObject.SetActive(false);
		LocationAreaAction.transform.GetChild(5).gameObject.SetActive(false);

		LocationPendingEventsPanel.SetActive(false);
			
		// auxCurrentLocation must be set before the refresh calls below, because
		// RefreshLocationActionArea reads its Location component.
		auxCurrentLocation = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

        // When tutorial step 12 is done and step 13 is not, entering a location advances the
        // tutorial through PressContinueTutorial(12).
        if(completedTutorial12 && !completedTutorial13)
        {
            PressContinueTutorial(12);
        }

		// The location tooltip appears only while tooltips are enabled and the player has not
		// dismissed it through CloseTutorialTooltips(0).
		if(hasShowTooltips && hasClosedTooltipsTutorialLocation == false)
		{
			TooltipsTutorialLocation.SetActive(true);
		}else
			TooltipsTutorialLocation.SetActive(false);

		soundClickSelect.Play();
		InventoryUI.SetActive(false);
		LocationPanel.SetActive(true);

		// Area tiles and quest events are filled first. The last explore layout is then pressed,
		// and the panel is refreshed last.
		RefreshLocationExploreAreasAndQuests();
		PressLastLayoutExplore();
		RefreshLocationPanel();
	}

    /// <summary>
    /// Switches on the location type from mapGenerator. Types with no case, such as 5 or 9, leave
    /// the title, tiles and loot as they were last shown. A language index other than 0, 1 or 2
    /// leaves every text unchanged.
    /// </summary>
    public void RefreshLocationExploreAreasAndQuests() 
    {
        switch(mapGenerator.ReturnTypeOfLocation())
		{
			// The city uses all four tiles, with sprites 0 to 3 and loot types 0 to 3 in the same
			// order.
			case 0: //*** CITY
				if(language==0)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "CITY";
				}
                if(language==1)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "CIUDAD";
				}
                if(language==2) //PORTUGUES
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "CIDADE";
				}

				LocationAreaType1.gameObject.SetActive(true);
				LocationAreaType2.gameObject.SetActive(true);
				LocationAreaType3.gameObject.SetActive(true);
				LocationAreaType4.gameObject.SetActive(true);

				if(language==0)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Apartments and Houses";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Medical Facilities";
					LocationAreaType3.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Commercial Stores";
					LocationAreaType4.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Utility Services";
				}
                if(language==1)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Apartamentos y Casas";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Instalaciones Medicas";
					LocationAreaType3.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Tiendas comerciales";
					LocationAreaType4.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Servicios de utilidad";
				}
                 if(language==2)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Apartamentos e Casas";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Instalações Médicas";
					LocationAreaType3.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Lojas Comerciais";
					LocationAreaType4.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Serviços Utilitários";
				   
				}
                
				LocationAreaType1.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[0];
				LocationAreaType2.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[1];
				LocationAreaType3.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[2];
				LocationAreaType4.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[3];

				SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject,0);
				SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject,1);
				SetLootTypeLocation(LocationAreaType3.transform.GetChild(3).gameObject,2);
				SetLootTypeLocation(LocationAreaType4.transform.GetChild(3).gameObject,3);

				// Quest slot 6 maps to pending events as 1→53, 2→54, 3→55 and 5→56. The values
				// exclude each other, so at most one event is set, and a value of 4 sets none.
				if(GetQuests()[6] == 1)
				{
					SetPendingEventQuest(53);
				}
				if(GetQuests()[6] == 2)
				{
					SetPendingEventQuest(54);
				}

				if(GetQuests()[6] == 3)
				{
					SetPendingEventQuest(55);
				}

				if(GetQuests()[6] == 5)
				{
					SetPendingEventQuest(56);
				}
			break;

			// The gas station shows only the first tile, with sprite 4 and loot type 4. The other
			// three tiles are hidden.
			case 1: //*** GAS STATION
				if(language==0)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "GAS STATION";
				}
                if(language==1)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "GASOLINERA";
				}
                if(language==2) //PORTUGUES
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "POSTO DE GASOLINA";
				}
				LocationAreaType1.gameObject.SetActive(true);
				LocationAreaType1.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[4];

				LocationAreaType2.gameObject.SetActive(false);
				LocationAreaType3.gameObject.SetActive(false);
				LocationAreaType4.gameObject.SetActive(false);
				
				if(language==0)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Gas Station";
				}
                if(language==1)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "GASOLINERA";
				}
                 if(language==2)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "POSTO DE GASOLINA";
				}
				SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject,4);
			break;

			// For the town's third tile, sprite 3 and loot type 3 are reused, the same as the
			// city's fourth tile.
			case 2: //*** TOWN
                if(language==0)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "TOWN";
				}
                if(language==1)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "PUEBLO";
				}
                if(language==2) //PORTUGUES
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "VILA";
				}

				LocationAreaType1.gameObject.SetActive(true);
				LocationAreaType1.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[5];
				
				LocationAreaType2.gameObject.SetActive(true);
				LocationAreaType2.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[6];
				
				LocationAreaType3.gameObject.SetActive(true);
				LocationAreaType3.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[3];

				LocationAreaType4.gameObject.SetActive(false);
				
				if(language==0)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Houses";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Commercial Stores";
					LocationAreaType3.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Utility Services";
				}
                if(language==1)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Casas";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Tiendas Comerciales";
					LocationAreaType3.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Servicios de Utilidad";
				}
                 if(language==2)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Casas";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Lojas Comerciais";
					LocationAreaType3.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Serviços Utilitários";
				}

				SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject,5);
				SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject,6);
				SetLootTypeLocation(LocationAreaType3.transform.GetChild(3).gameObject,3);
			break;	

			// Sprite indices and loot indices are separate numberings. The research center shows
			// sprites 7 and 8 but uses loot types 9 and 10.
			case 3: //****RESEARCH CENTER
                if(language==0)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "RESEARCH CENTER";
				}
                if(language==1)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "CENTRO DE INVESTIGACIÓN";
				}
                if(language==2) //PORTUGUES
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "CENTRO DE PESQUISA";
				}
				LocationAreaType1.gameObject.SetActive(true);
				LocationAreaType2.gameObject.SetActive(true);
				LocationAreaType3.gameObject.SetActive(false);
				LocationAreaType4.gameObject.SetActive(false);

				if(language==0)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Advanced Diseases Research wing";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Medical wing";
				}
                if(language==1)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Ala Avanzada de la investigación de las Enfermedades";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Ala médica";
				}
                 if(language==2)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Ala de pesquisa de Doenças Avançadas";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Ala Médica";
				    
				}
				
				LocationAreaType1.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[7];
				LocationAreaType2.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[8];

				SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject,9);
				SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject,10);

				// Pending event 57 is set only while quest slot 8 equals 1.
				if(GetQuests()[8] == 1)
				{
					SetPendingEventQuest(57);
				}
			break;

			// The military base reverses the research center's pairing: it shows sprites 9 and 10
			// with loot types 7 and 8.
			case 4: //****MILITARY BASE
                if(language==0)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "MILITARY BASE";
				}
                if(language==1)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "BASE MILITAR";
				}
                if(language==2) //PORTUGUES
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "BASE MILITAR";
				}
				LocationAreaType1.gameObject.SetActive(true);
				LocationAreaType2.gameObject.SetActive(true);
				LocationAreaType3.gameObject.SetActive(false);
				LocationAreaType4.gameObject.SetActive(false);
				
				if(language==0)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Weapons Depot";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Common Area";
				}
                if(language==1)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Depósito de Armas";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Área común";
				}
                if(language==2)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Depósito de armas";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Área comum";
				}
				
				LocationAreaType1.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[9];
				LocationAreaType2.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[10];

				SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject,7);
				SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject,8);
            
                // Pending event 50 is set only while quest slot 0 equals 1.
                if(GetQuests()[0] == 1)
				{
					SetPendingEventQuest(50);
				}
			break;

			// The power plant uses index 11 for the sprite and loot of the first tile, and 12 for
			// the second.
			case 6: //*** POWER PLANT
                if(language==0)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "POWER PLANT";
				}
                if(language==1)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Usina de Energía";
				}
                if(language==2) //PORTUGUES
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Usina Elétrica";
				}

				LocationAreaType1.gameObject.SetActive(true);
				LocationAreaType2.gameObject.SetActive(true);
				LocationAreaType3.gameObject.SetActive(false);
				LocationAreaType4.gameObject.SetActive(false);

				if(language==0)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Work Area";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Control Room";
				}
                if(language==1)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Área de Trabajo";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Sala de Control";
				}
                if(language==2)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Área de Trabalho";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Sala de Controle";
				}

				LocationAreaType1.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[11];
				LocationAreaType2.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[12];

				SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject,11);
				SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject,12);

			break;

			// The prison uses index 13 for the sprite and loot of the first tile, and 14 for the
			// second.
			case 7: //*** PRISON
                if(language==0)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Prison";
				}
                if(language==1)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Prisión";
				}
                if(language==2) //PORTUGUES
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Prisão";
				}
				LocationAreaType1.gameObject.SetActive(true);
				LocationAreaType2.gameObject.SetActive(true);
				LocationAreaType3.gameObject.SetActive(false);
				LocationAreaType4.gameObject.SetActive(false);
				
				if(language==0)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Prison Cells";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Administrative Offices";
				}
                if(language==1)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Células de Prisión";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Oficinas Administrativas";
				}
                if(language==2)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Celas da Prisão";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Escritórios Administrativos";
				}
				
				LocationAreaType1.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[13];
				LocationAreaType2.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[14];

				SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject,13);
				SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject,14);
			break;

			// The factory uses index 15 for the sprite and loot of the first tile, and 16 for the
			// second.
			case 8: //*** FACTORY
                if(language==0)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Industrial Factory";
				}
                if(language==1)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Fábrica Industrial";
				}
                if(language==2) //PORTUGUES
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Fábrica Industrial";
				}

				LocationAreaType1.gameObject.SetActive(true);
				LocationAreaType2.gameObject.SetActive(true);
				LocationAreaType3.gameObject.SetActive(false);
				LocationAreaType4.gameObject.SetActive(false);

				if(language==0)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Production area";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Offices";
				}
                if(language==1)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Área de producción";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Oficinas";
				}
                if(language==2)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Área de produção";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Escritórios";
				}

				LocationAreaType1.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[15];
				LocationAreaType2.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[16];

				SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject,15);
				SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject,16);
			break;

			// The airport reuses sprites 2 and 16 from the city and the factory, but has its own
			// loot types, 17 and 18.
			case 10: //*** AIRPORT
                if(language==0)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Airport";
				}
                if(language==1)
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Aeropuerto";
				}
                if(language==2) //PORTUGUES
				{
					LocationPanel.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Aeroporto";
				}
				LocationAreaType1.gameObject.SetActive(true);
				LocationAreaType2.gameObject.SetActive(true);
				LocationAreaType3.gameObject.SetActive(false);
				LocationAreaType4.gameObject.SetActive(false);

				if(language==0)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Terminals & Shopping Area";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Administrative Area";
				}
                if(language==1)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Terminales y área de compras";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Área administrativa";
				}
                if(language==2)
				{
					LocationAreaType1.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Terminais e Área comercial";
					LocationAreaType2.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Área administrativa";
				}
                
				LocationAreaType1.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[2];
				LocationAreaType2.GetComponent<UnityEngine.UI.Image>().sprite = locationsExploreSprites[16];

				SetLootTypeLocation(LocationAreaType1.transform.GetChild(3).gameObject,17);
				SetLootTypeLocation(LocationAreaType2.transform.GetChild(3).gameObject,18);
			
                // The action area is shown only while quest slot 2 is 100 and slot 3 is still 0.
                // For example, slots {2:100, 3:0} show it with action 0, while {2:100, 3:1} hide
                // it.
                if(GetQuests()[2] == 100 && GetQuests()[3] == 0)
				{
					LocationAreaAction.gameObject.SetActive(true);
					RefreshLocationActionArea(0); 
				}else
					LocationAreaAction.gameObject.SetActive(false);

                // Once quest slot 3 reaches 2 or 4, event 51 or 52 is set, but only while quest
                // slot 5 is still 0.
                if(GetQuests()[3] == 2 && GetQuests()[5] == 0)
				{		
					SetPendingEventQuest(51);
				}

				if(GetQuests()[3] == 4 && GetQuests()[5] == 0)
				{		
					SetPendingEventQuest(52);
				}
				
			break;

		}
    }

	/// <summary>
	/// Fills the action tile with the location's cleared percentage for the given action number.
	/// Only action 0 writes anything. The runway line stays in English whatever the language.
	/// </summary>
	void RefreshLocationActionArea(int setActionNumber)
	{
		// The percentage comes from auxCurrentLocation, so that field must already point at the
		// current location.
		float percentage = auxCurrentLocation.GetComponent<Location>().GetLocationActionPercentage();

		// English is the starting text, so a language index outside 0 to 2 still gets a label.
		string text="Cleared: ";

		if(GetLanguage()==0)
		{
			text="Cleared: ";
		}

		if(GetLanguage()==1)
		{
			text="Limpio: ";
		}

		if(GetLanguage()==2) //PORTUGUES
		{
			text="Limpo: ";
		}

		// Values above 100 are capped before formatting. For example, 104.37 shows as "Cleared:
		// 100.0%", and 37.46 formats with F1 as "37.5%".
		if(percentage>100)
		{
			percentage=100;
		}

		if(setActionNumber == 0) //***SECURE AIRPORT ****
		{
			LocationAreaAction.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = text +percentage.ToString("F1")+"%";
			LocationAreaAction.transform.GetChild(2).GetComponent<UnityEngine.UI.Image>().sprite =locationEventActionSprite[0];
			LocationAreaAction.transform.GetChild(3).GetComponent<UnityEngine.UI.Text>().text = "Clear the runway for a safe landing";
		}

	}

} //GameManager
