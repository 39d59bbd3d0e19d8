using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Redraws the camp manager for the location under the selected group. With
	/// isExecutingAfterBuilding false it also clears the selection and closes any open building, so
	/// only the summary and the building list stay. With true the open building and its panels are
	/// kept and redrawn, which is how RemoveCharacterFromBuildingThis refreshes without losing the
	/// player's place.
	/// </summary>
	public void RefreshEncampmentManager(bool isExecutingAfterBuilding)
	{
		soundClickSelect.Play();
		// Child 3 of the auto-feed button is its label. It is rewritten on every refresh, so it
		// follows autoFeed even when the flag was changed elsewhere.
		if (autoFeed)
		{
			ButtonAutoFeed.transform.GetChild(3).GetComponent<Text>().text = "ON";
		}
		else
		{
			ButtonAutoFeed.transform.GetChild(3).GetComponent<Text>().text = "OFF";
		}

		if (!isExecutingAfterBuilding)
		{
			DeselectAllAcampmentBuildings();
			// -1 means no building is open, and it skips the whole per-building block at the end
			// of this method.
			currentEncampmentBuildingOpen = -1;
			for (int i = 0; i < EncampmentBuildings.Length; i++)
			{
				// Child 0 is the selection highlight and child 1 the name label, and both go back
				// to the unselected look.
				EncampmentBuildings[i].transform.GetChild(0).gameObject.SetActive(false);
				EncampmentBuildings[i].transform.GetChild(1).GetComponent<Text>().color = new Color(1f, 1f, 1f);
			}
		}


		// auxCurrentLocation is set here and then read by the turn counters, the armoury and lab
		// panels and the resource buttons. Those need at least one refresh of this panel to have
		// run first.
		auxCurrentLocation = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

		// Only slot 14 is renamed, and only when the advanced tower exists. Nothing here writes
		// the basic name back, so the label keeps whatever text was last written to it.
		if (auxCurrentLocation.GetComponent<Location>().GetHasAdvancedRadioTower())
		{
			if (GetLanguage() == 0)
			{
				EncampmentBuildings[14].transform.GetChild(1).GetComponent<Text>().text = "Advanced Radio Tower";
			}
			if (GetLanguage() == 1)
			{
				EncampmentBuildings[14].transform.GetChild(1).GetComponent<Text>().text = "Torre de Radio Avanzada";
			}
			if (GetLanguage() == 2)
			{
				EncampmentBuildings[14].transform.GetChild(1).GetComponent<Text>().text = "Torre de Rádio Avançada";
			}

		}



		EncampmentManagerPanel.transform.GetChild(2).GetComponent<InputField>().text = auxCurrentLocation.GetComponent<Location>().GetCampName();
		EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
		EncampmentResourcesHolder.transform.GetChild(3).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
		EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
		EncampmentResourcesHolder.transform.GetChild(7).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
		EncampmentResourcesHolder.transform.GetChild(9).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
		EncampmentResourcesHolder.transform.GetChild(11).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();
		EncampmentManagerPanel.transform.GetChild(4).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetEncampmentDefense();
		// The defence text above is written before UpdateEncampmentDefense runs, so it shows the
		// value from before this call.
		auxCurrentLocation.GetComponent<Location>().UpdateEncampmentDefense();
		// The count is of living members only, not the whole group.
		EncampmentManagerPanel.transform.GetChild(8).GetComponent<Text>().text = "" + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count;


		for (int i = 0; i < EncampmentBuildings.Length; i++)
		{
			// 0 means the building is not under construction. The open-building block below treats
			// 1 as under construction.
			if (auxCurrentLocation.GetComponent<Location>().GetIsBuildingThisBuilding(i) == 0)
			{ //SI NO ESTA SIENDO CONSTRUIDO

				EncampmentBuildings[i].transform.GetChild(3).gameObject.SetActive(false);

				if (auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(i))
				{ //y si existe mostramos la barar de vida
					// These two are hidden as soon as any built building is found. This method
					// never shows the pack-up button again.
					EncampmentButtonPackUp.SetActive(false);
					EncampmentAssignWorkersBuild.SetActive(false);

					EncampmentBuildings[i].transform.GetChild(4).gameObject.SetActive(true);
					EncampmentBuildings[i].transform.GetChild(5).gameObject.SetActive(true);
					EncampmentBuildings[i].transform.GetChild(6).gameObject.SetActive(false);

					EncampmentBuildings[i].transform.GetChild(5).GetComponent<Image>().color = new Color(0.07450981f, 0.36862746f, 0f);
					// The bar shows the share of condition left. For example, 30 of 40 gives 0.75,
					// and the float cast keeps the division from rounding down to 0.
					EncampmentBuildings[i].transform.GetChild(5).GetComponent<Image>().fillAmount = auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(i) / (float)auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(i);
					// The colour bands are set by maximum condition. With 40, the bar is green at
					// 20 or more, yellow above 10 and below 20, and red at 10 or less. Child 6,
					// the warning mark, is shown only in the yellow and red bands.
					if (auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(i) < (auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(i) / 2) && auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(i) > (auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(i) / 4))
					{
						EncampmentBuildings[i].transform.GetChild(5).GetComponent<Image>().color = new Color(0.84705883f, 0.68235296f, 0f);
						EncampmentBuildings[i].transform.GetChild(6).gameObject.SetActive(true);
					}
					if (auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(i) <= (auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(i) / 4))
					{
						EncampmentBuildings[i].transform.GetChild(5).GetComponent<Image>().color = new Color(0.39607844f, 0f, 0f);
						EncampmentBuildings[i].transform.GetChild(6).gameObject.SetActive(true);
					}
				}
				else
				{ //y si no existe dejamos oculta la barra de vida
					EncampmentBuildings[i].transform.GetChild(4).gameObject.SetActive(false);
					EncampmentBuildings[i].transform.GetChild(5).gameObject.SetActive(false);
				}

			}
			else //********************SI SE ESTA CONSTRUIENDO
			{
				EncampmentBuildings[i].transform.GetChild(3).gameObject.SetActive(true); //mostramos el texto negro de construyendo
				EncampmentBuildings[i].transform.GetChild(4).gameObject.SetActive(true); //mostramos la linea de progrreso (de color BLANCO)
				EncampmentBuildings[i].transform.GetChild(5).gameObject.SetActive(true); //mostramos la linea de progreso (de color VERDE)

				if (auxCurrentLocation.GetComponent<Location>().GetTimesToFinishBuilding(i) == auxCurrentLocation.GetComponent<Location>().GetTimesToFinishBuilding(i) && !HasAtLeastOnePersonBuilding(i))
				{
					if (language == 0)
					{
						EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "Building\nAssign people To build";
					}
					if (language == 1)
					{
						EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "A Construir\nAsignar personas para construir";
					}
					if (language == 2)
					{
						EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "A Construir\nAtribua pessoas para construir";
					}

				}
				else
				{
					if (language == 0)
					{
						EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "" + "Building\n" + GetTurnsUntilContructionComplete(i) + " Turns left";
					}
					if (language == 1)
					{
						EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "" + "A Construir\n" + GetTurnsUntilContructionComplete(i) + " Turnos restantes";
					}
					if (language == 2)
					{
						EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "" + "A Construir\n" + GetTurnsUntilContructionComplete(i) + " Turnos restantes";
					}
				}

				// For example, 8 total with 6 still to go gives (8 - 6) / 8 = 0.25.
				EncampmentBuildings[i].transform.GetChild(5).GetComponent<Image>().fillAmount = (auxCurrentLocation.GetComponent<Location>().GetTimesToFinishBuilding(i) - (float)auxCurrentLocation.GetComponent<Location>().GetCurrentTimesBuildings(i)) / auxCurrentLocation.GetComponent<Location>().GetTimesToFinishBuilding(i); //la linea verde depende del progreso
			}
		}

		if (currentEncampmentBuildingOpen != -1)
		{
			if (auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
			{ //SI YA TIENE ESTA ESTRUCTURA SE QUITA EL BOTON DE CONSTRUIR
				EncampmentBuildingsBuildPanel.SetActive(false);
			}
			// The assign-workers panel shows only while the open building is under construction,
			// which is state 1.
			if (auxCurrentLocation.GetComponent<Location>().GetIsBuildingThisBuilding(currentEncampmentBuildingOpen) == 1)
			{
				EncampmentAssignWorkersBuild.SetActive(true);
			}
			else
			{
				EncampmentAssignWorkersBuild.SetActive(false);
			}

			// Building 6 also shows the electric fence panel and moves the kills panel down to y
			// -144 to sit below it. Buildings 4 and 7 put the kills panel at y 10. No branch here
			// hides the kills panel for other buildings. That is left to
			// DeselectAllAcampmentBuildings and the repair block below.
			if (currentEncampmentBuildingOpen == 6 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
			{
				EncampmentElectricFencePanel.SetActive(true);
				RefreshElectricFencePanel();
				EncampmentZombieKillsPanel.SetActive(true);
				EncampmentZombieKillsPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(197f, -144f);
				RefreshZombiesKilledCampPanel(currentEncampmentBuildingOpen);
			}
			else
			{
				EncampmentElectricFencePanel.SetActive(false);
			}
			if (currentEncampmentBuildingOpen == 4 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
			{
				EncampmentZombieKillsPanel.SetActive(true);
				EncampmentZombieKillsPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(197f, 10f);
				RefreshZombiesKilledCampPanel(currentEncampmentBuildingOpen);
			}

			if (currentEncampmentBuildingOpen == 7 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
			{
				EncampmentZombieKillsPanel.SetActive(true);
				EncampmentZombieKillsPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(197f, 10f);
				RefreshZombiesKilledCampPanel(currentEncampmentBuildingOpen);
			}

			// Buildings 12 and 13 share EncampmentArmouryPanel. 12 shows children 1 and 2, and 13
			// shows child 3. Children 4 and 5 stay hidden for both.
			if (currentEncampmentBuildingOpen == 12 || currentEncampmentBuildingOpen == 13)
			{
				if (auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
				{
					EncampmentArmouryPanel.SetActive(true);
					EncampmentArmouryPanel.transform.GetChild(5).gameObject.SetActive(false);
					EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(false);
					if (currentEncampmentBuildingOpen == 12)
					{
						EncampmentArmouryPanel.transform.GetChild(1).gameObject.SetActive(true);
						EncampmentArmouryPanel.transform.GetChild(2).gameObject.SetActive(true);
						EncampmentArmouryPanel.transform.GetChild(3).gameObject.SetActive(false);
						RefreshArmouryPanel();
					}
					if (currentEncampmentBuildingOpen == 13)
					{
						EncampmentArmouryPanel.transform.GetChild(1).gameObject.SetActive(false);
						EncampmentArmouryPanel.transform.GetChild(2).gameObject.SetActive(false);
						EncampmentArmouryPanel.transform.GetChild(3).gameObject.SetActive(true);
						RefreshLabPanel();
					}


				}
				else
				{
					EncampmentArmouryPanel.SetActive(false);
				}
			}
			else
			{
				EncampmentArmouryPanel.SetActive(false);
			}
			// Buildings 10 and 11 share the training panel and swap children 1, 2 and 4 against 3
			// and 5. The panel contents are refreshed before the swap.
			if (currentEncampmentBuildingOpen == 10 || currentEncampmentBuildingOpen == 11)
			{
				if (auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
				{
					EncampmentTrainStatPanel.SetActive(true);
					RefreshEncampmentTrainStatPanel();


					if (currentEncampmentBuildingOpen == 10)
					{
						EncampmentTrainStatPanel.transform.GetChild(1).gameObject.SetActive(true);
						EncampmentTrainStatPanel.transform.GetChild(2).gameObject.SetActive(true);
						EncampmentTrainStatPanel.transform.GetChild(3).gameObject.SetActive(false);
						EncampmentTrainStatPanel.transform.GetChild(4).gameObject.SetActive(true);
						EncampmentTrainStatPanel.transform.GetChild(5).gameObject.SetActive(false);
					}
					if (currentEncampmentBuildingOpen == 11)
					{
						EncampmentTrainStatPanel.transform.GetChild(1).gameObject.SetActive(false);
						EncampmentTrainStatPanel.transform.GetChild(2).gameObject.SetActive(false);
						EncampmentTrainStatPanel.transform.GetChild(3).gameObject.SetActive(true);
						EncampmentTrainStatPanel.transform.GetChild(4).gameObject.SetActive(false);
						EncampmentTrainStatPanel.transform.GetChild(5).gameObject.SetActive(true);
					}

				}
				else
				{
					EncampmentTrainStatPanel.SetActive(false);
				}
			}
			else
			{
				EncampmentTrainStatPanel.SetActive(false);
			}
			if (currentEncampmentBuildingOpen == 14 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
			{ //RADIO
				EncampmentRadioPanel.SetActive(true);
				RefreshRadioPanel();

			}
			else
			{
				EncampmentRadioPanel.SetActive(false);
			}

			if (currentEncampmentBuildingOpen == 1 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
			{ //WATCH TOWER
				EncampmentWatchTowerPanel.SetActive(true);
				RefreshWatchTowerPanel();

			}
			else
			{
				EncampmentWatchTowerPanel.SetActive(false);
			}

			if (currentEncampmentBuildingOpen == 8 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
			{ //WOOD HOUSES RECOVERY
				EncampmentWoodHousesRecoverPanel.SetActive(true);
				RefreshWoodHousesRecoverPanel();


			}
			else
			{
				EncampmentWoodHousesRecoverPanel.SetActive(false);
			}

			//En caso de tenerlo y tener menos de la mitad de la vida en ese edificio
			//deja si o si reparar, NO INFORMACION DEL EDIFICIO, NO FUNCIONALIDAD Y NO CONSTRUIR
			//(NO ticks verdes en el edificio que se esta seleccionando)
			if (auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(currentEncampmentBuildingOpen) < (auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(currentEncampmentBuildingOpen) / 2))
			{
				// This block runs last, so it overrides every panel switched on above and turns
				// the build panel back on even if it was hidden earlier in this method. With a
				// maximum of 40, anything below 20 forces repair, and exactly 20 does not.
				EncampmentRepairPanel.SetActive(true);
				EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(false);
				EncampmentAssignWorkersBuild.SetActive(false);
				EncampmentArmouryPanel.SetActive(false);
				EncampmentTrainStatPanel.SetActive(false);
				EncampmentRadioPanel.SetActive(false);
				EncampmentElectricFencePanel.SetActive(false);
				EncampmentWatchTowerPanel.SetActive(false);
				EncampmentWoodHousesRecoverPanel.SetActive(false);
				EncampmentBuildingsBuildPanel.SetActive(true);
				EncampmentZombieKillsPanel.SetActive(false);
				RefreshRepairCosts(currentEncampmentBuildingOpen);
			}

		}
	}

	/// <summary>
	/// Turns left is the remaining work divided by the builders, rounded up, and never below 1. For
	/// example, 7 with 3 builders gives 2 plus 1 for the remainder, so 3. A remaining count of 2
	/// with 5 builders gives 1.
	/// </summary>
	int GetTurnsUntilContructionComplete(int indexOfBuilding)
	{
		int people = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCharactersBuildBuilding(indexOfBuilding);
		int timesToConstruct = auxCurrentLocation.GetComponent<Location>().GetCurrentTimesBuildings(indexOfBuilding);
		int result = timesToConstruct / people;

		if (timesToConstruct % people != 0)
		{
			result++;
		}

		// This floor also turns a remaining count of 0 into 1.
		if (people >= timesToConstruct)
		{
			result = 1;
		}

		return result;
	}

	/// <summary>
	/// Same rounding as GetTurnsUntilContructionComplete, using the crafting workers and the
	/// location's remaining crafting time.
	/// </summary>
	int GetTurnsUntilCraftingIsCompleted()
	{
		int people = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkers();
		int timesToConstruct = auxCurrentLocation.GetComponent<Location>().GetCurrentTimeToFinishCrafting();
		int result = timesToConstruct / people;

		if (timesToConstruct % people != 0)
		{
			result++;
		}

		if (people >= timesToConstruct)
		{
			result = 1;
		}

		return result;
	}

	/// <summary>
	/// Same rounding, using the med crafting workers and the remaining med time.
	/// </summary>
	int GetTurnsUntilCraftingMedIsCompleted()
	{
		int people = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMedCraftingWorkers();
		int timesToConstruct = auxCurrentLocation.GetComponent<Location>().GetCurrentTimeToFinishMed();
		int result = timesToConstruct / people;

		if (timesToConstruct % people != 0)
		{
			result++;
		}

		if (people >= timesToConstruct)
		{
			result = 1;
		}

		return result;
	}

	/// <summary>
	/// Clearing currentEncampmentBuildingOpen means the next refresh starts with no building open.
	/// </summary>
	public void OnClick_CloseManageEncampment()
	{
		soundClickSelect.Play();

		currentEncampmentBuildingOpen = -1;
		EncampmentManagerPanel.SetActive(false);
		TooltipsTutorialEncampment.SetActive(false);
		TooltipsTutorialAssignJob.SetActive(false);
	}

	public void OnClick_PackUp()
	{

		// The request is refused before any question is asked, so the pack-up question only
		// appears while the inventory has room.
		if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InventoryIsFull())
		{
			SetMessageInventoryIsFullCantPack();
		}
		else
		{
			// Question 5 is the pack-up question, and the same value is passed to
			// SetQuestionPanel.
			questionType = 5;
			QuestionConfirmationPanel.SetActive(true);
			SetQuestionPanel(questionType);
		}
	}

	/// <summary>
	/// Removes the current camp from the map and gives the group an item in its place.
	/// </summary>
	void ConfirmPackUpEncampment()
	{

		for (int i = 0; i < mapGenerator.GetListOfLocations().Count; i++)
		{
			// The location is matched by GameObject instance ID. The list entry is removed before
			// Destroy, so the list never keeps the destroyed camp. The loop stops at the first
			// match because RemoveAt shifts the later entries.
			if (mapGenerator.GetListOfLocations()[i].gameObject.GetInstanceID().Equals(auxCurrentLocation.GetInstanceID()))
			{
				mapGenerator.GetListOfLocations().RemoveAt(i);
				// The map cell is the child of mapGenerator at locationPosition, and it must stop
				// reporting a location once the camp is gone.
				mapGenerator.transform.GetChild(auxCurrentLocation.GetComponent<Location>().locationPosition).GetComponent<WalkableNodeCell>().IsLocation = false;
				break;
			}
		}

		// Unity destroys the object at the end of the frame, so the calls below still run while
		// auxCurrentLocation exists.
		Destroy(auxCurrentLocation);
		mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterAfterMove();
		mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToID(1000);
		ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
		// Closing the manager last also clears the open building index.
		OnClick_CloseManageEncampment();
	}

	public void PressProximityMine()
	{
		putMineSound.Play();
		mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetMine();
		TooltipButton.SetActive(false);
	}


}
