/*
 * Drives the camp-extension build and management panels, throwable-item arming, guard mode and
 * raiding for the currently selected character group. Nearly every method starts from
 * mapGenerator.selectedCharacterGroup and its currentPositionCell, then looks up the nearby
 * encampment, location or temp location through mapGenerator. Results are written straight into UI
 * objects reached by fixed child indices, so the order of children in the prefab hierarchy is part
 * of what this code relies on. The build cards are repainted by
 * RefreshCostExtendionEncampmentBuildings, and PressBuyEncampmentExtension repeats the same
 * six-resource affordability rule before spending. Throwing shares the fields isThrowableItem and
 * currentThrowableSelected between OnClick_ThrowableItem, ChangeThrowItem and
 * DisableThrowItemMode.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Repaints every extension-build card. For each card i it reads row i of
    /// buildingExtensionCosts, shows an icon and a number only for resources whose cost is above
    /// zero, and turns a number red when the encampment's stock is below it. It shows the build
    /// control (child 5) when all six costs are met or isTestMode is on. For example, costs
    /// {3,0,0,0,0,0} with 2 wood show a single red "3" and hide the control. Cards and cost rows
    /// are paired purely by index.
    /// </summary>
    private void RefreshCostExtendionEncampmentBuildings()
    {
        GameObject EncampmentNearSelectedCharGroup;
        // The encampment is looked up once from the selected group's cell and reused for every
        // card, so a group must be selected before this runs.
        EncampmentNearSelectedCharGroup = mapGenerator.GetEncampmentNear(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

        for(int i = 0; i < EncampmentExtensionBuildBuildings.Length; i++)
        {
            // Child 4 holds six icon/count pairs: the even child 2k is the icon and the odd child
            // 2k+1 is the count for cost column k and resourceIconSprites[k]. All twelve are
            // hidden first so a slot left over from an earlier refresh doesn't stay visible.
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(0).gameObject.SetActive(false);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(4).gameObject.SetActive(false);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(6).gameObject.SetActive(false);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(8).gameObject.SetActive(false);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(10).gameObject.SetActive(false);

            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(3).gameObject.SetActive(false);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(5).gameObject.SetActive(false);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(7).gameObject.SetActive(false);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(9).gameObject.SetActive(false);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(11).gameObject.SetActive(false);

            // Counts are reset to white because red is only ever set below, per shortfall. Without
            // this reset, a number that was red once would stay red after the stock grows.
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(1).GetComponent<Text>().color = new Color(1,1,1);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(3).GetComponent<Text>().color = new Color(1, 1, 1);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(5).GetComponent<Text>().color = new Color(1, 1, 1);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(7).GetComponent<Text>().color = new Color(1, 1, 1);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(9).GetComponent<Text>().color = new Color(1, 1, 1);
            EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(11).GetComponent<Text>().color = new Color(1, 1, 1);

            // Hidden here and decided again after the affordability test below.
            EncampmentExtensionBuildBuildings[i].transform.GetChild(5).gameObject.SetActive(false);

            // Children 7 and 8 depend only on whether the encampment has building id 15, not on
            // the card index, so every card gets the same state from this test.
            if (EncampmentNearSelectedCharGroup.GetComponent<Location>().GetHasThisBuilding(15))
            {
                EncampmentExtensionBuildBuildings[i].transform.GetChild(7).gameObject.SetActive(false);
                EncampmentExtensionBuildBuildings[i].transform.GetChild(8).gameObject.SetActive(false);
            }
            else
            {
                EncampmentExtensionBuildBuildings[i].transform.GetChild(7).gameObject.SetActive(true);
                EncampmentExtensionBuildBuildings[i].transform.GetChild(8).gameObject.SetActive(true);
            }


            // Column 0 is checked against GetWoodInNumber. Columns 1 to 5 below repeat this
            // pattern with their own getter, icon slot and count slot. A zero cost leaves the pair
            // hidden and can never turn red.
            if (buildingExtensionCosts[i, 0] > 0)
            {
                    EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = resourceIconSprites[0];
                    EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(0).gameObject.SetActive(true);
                    EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(1).GetComponent<Text>().text = "" + buildingExtensionCosts[i, 0];
                    EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(1).gameObject.SetActive(true);
                if (EncampmentNearSelectedCharGroup.GetComponent<Location>().GetWoodInNumber() < buildingExtensionCosts[i, 0])
                    EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(1).GetComponent<Text>().color = new Color(1, 0, 0);
            }

            if (buildingExtensionCosts[i, 1] > 0)
            {
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(2).GetComponent<Image>().sprite = resourceIconSprites[1];
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(3).GetComponent<Text>().text = "" + buildingExtensionCosts[i, 1];
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(3).gameObject.SetActive(true);
                if (EncampmentNearSelectedCharGroup.GetComponent<Location>().GetConstructionMaterialsNumber() < buildingExtensionCosts[i, 1])
                    EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(3).GetComponent<Text>().color = new Color(1, 0, 0);
            }

            if (buildingExtensionCosts[i, 2] > 0)
            {
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(4).GetComponent<Image>().sprite = resourceIconSprites[2];
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(4).gameObject.SetActive(true);
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(5).GetComponent<Text>().text = "" + buildingExtensionCosts[i, 2];
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(5).gameObject.SetActive(true);
                if (EncampmentNearSelectedCharGroup.GetComponent<Location>().GetToolsNumber() < buildingExtensionCosts[i, 2])
                    EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(5).GetComponent<Text>().color = new Color(1, 0, 0);
            }

            if (buildingExtensionCosts[i, 3] > 0)
            {
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(6).GetComponent<Image>().sprite = resourceIconSprites[3];
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(6).gameObject.SetActive(true);
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(7).GetComponent<Text>().text = "" + buildingExtensionCosts[i, 3];
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(7).gameObject.SetActive(true);
                if (EncampmentNearSelectedCharGroup.GetComponent<Location>().GetMechanicPiecesNumber() < buildingExtensionCosts[i, 3])
                    EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(7).GetComponent<Text>().color = new Color(1, 0, 0);
            }

            if (buildingExtensionCosts[i, 4] > 0)
            {
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(8).GetComponent<Image>().sprite = resourceIconSprites[4];
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(8).gameObject.SetActive(true);
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(9).GetComponent<Text>().text = "" + buildingExtensionCosts[i, 4];
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(9).gameObject.SetActive(true);
                if (EncampmentNearSelectedCharGroup.GetComponent<Location>().GetCircuitsNumber() < buildingExtensionCosts[i, 4])
                    EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(9).GetComponent<Text>().color = new Color(1, 0, 0);
            }

            if (buildingExtensionCosts[i, 5] > 0)
            {
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(10).GetComponent<Image>().sprite = resourceIconSprites[5];
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(10).gameObject.SetActive(true);
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(11).GetComponent<Text>().text = "" + buildingExtensionCosts[i, 5];
                EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(11).gameObject.SetActive(true);
                if (EncampmentNearSelectedCharGroup.GetComponent<Location>().GetAdvancedToolsNumber() < buildingExtensionCosts[i, 5])
                    EncampmentExtensionBuildBuildings[i].transform.GetChild(4).GetChild(11).GetComponent<Text>().color = new Color(1, 0, 0);
            }

            // Same six comparisons as in PressBuyEncampmentExtension. A column with cost 0 passes
            // whenever its stock is not negative, and isTestMode skips the whole comparison.
            if ((EncampmentNearSelectedCharGroup.GetComponent<Location>().GetWoodInNumber() >= buildingExtensionCosts[i, 0] &&
                EncampmentNearSelectedCharGroup.GetComponent<Location>().GetConstructionMaterialsNumber() >= buildingExtensionCosts[i, 1] &&
                EncampmentNearSelectedCharGroup.GetComponent<Location>().GetToolsNumber() >= buildingExtensionCosts[i, 2] &&
                EncampmentNearSelectedCharGroup.GetComponent<Location>().GetMechanicPiecesNumber() >= buildingExtensionCosts[i, 3] &&
                EncampmentNearSelectedCharGroup.GetComponent<Location>().GetCircuitsNumber() >= buildingExtensionCosts[i, 4] &&
                EncampmentNearSelectedCharGroup.GetComponent<Location>().GetAdvancedToolsNumber() >= buildingExtensionCosts[i, 5]) ||
                isTestMode)
            {
                EncampmentExtensionBuildBuildings[i].transform.GetChild(5).gameObject.SetActive(true);
            }
            else
                EncampmentExtensionBuildBuildings[i].transform.GetChild(5).gameObject.SetActive(false);


            // Card 0 also needs HasWaterTower. Because this runs after the affordability test, it
            // hides card 0's control even in test mode.
            if(i == 0 && !EncampmentNearSelectedCharGroup.GetComponent<Location>().HasWaterTower())
                EncampmentExtensionBuildBuildings[i].transform.GetChild(5).gameObject.SetActive(false);

        }
    }


    /// <summary>
    /// Button handler for buying extension numberofExtension. The index is both the row in
    /// buildingExtensionCosts and, offset by 5, the temp location type placed on the group's cell;
    /// extension 0 becomes type 5, extension 2 becomes type 7. When the check fails, the method
    /// does nothing and shows no message.
    /// </summary>
    public void PressBuyEncampmentExtension(int numberofExtension)
    {
        GameObject EncampmentNearSelectedCharGroup;
        EncampmentNearSelectedCharGroup = mapGenerator.GetEncampmentNear(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
        // The check is repeated here rather than trusting the card's visible control, so a panel
        // that wasn't refreshed can't spend resources the encampment no longer has.
        if ((EncampmentNearSelectedCharGroup.GetComponent<Location>().GetWoodInNumber() >= buildingExtensionCosts[numberofExtension, 0] &&
                EncampmentNearSelectedCharGroup.GetComponent<Location>().GetConstructionMaterialsNumber() >= buildingExtensionCosts[numberofExtension, 1] &&
                EncampmentNearSelectedCharGroup.GetComponent<Location>().GetToolsNumber() >= buildingExtensionCosts[numberofExtension, 2] &&
                EncampmentNearSelectedCharGroup.GetComponent<Location>().GetMechanicPiecesNumber() >= buildingExtensionCosts[numberofExtension, 3] &&
                EncampmentNearSelectedCharGroup.GetComponent<Location>().GetCircuitsNumber() >= buildingExtensionCosts[numberofExtension, 4] &&
                EncampmentNearSelectedCharGroup.GetComponent<Location>().GetAdvancedToolsNumber() >= buildingExtensionCosts[numberofExtension, 5]) || 
                isTestMode)
        {
            // Costs are passed in the same column order used by the check: wood, construction
            // materials, tools, mechanic pieces, circuits, advanced tools.
            SpendResourcesByCost(EncampmentNearSelectedCharGroup, buildingExtensionCosts[numberofExtension, 0], buildingExtensionCosts[numberofExtension, 1], buildingExtensionCosts[numberofExtension, 2],
                buildingExtensionCosts[numberofExtension, 3], buildingExtensionCosts[numberofExtension, 4], buildingExtensionCosts[numberofExtension, 5]);
            mapGenerator.SetTempLocationType(numberofExtension + 5, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
            // Closing the build panel and refreshing the group info comes after spending and
            // placing, so the refreshed display already shows the reduced stock.
            PressClose_BuildStuff();
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
    }


    public void PressEncampmentExtensionBuilding(int buildingNumber)
    {
    }


    /// <summary>
    /// Toggles the extension manager panel. Opening it hides the inventory and the two sub-panels
    /// under child 12 (children 1 and 4), so they appear only after a building is pressed, then
    /// refreshes the building list. Closing goes through OnClick_CloseManageEncampmentExtension.
    /// </summary>
    public void OnClick_ManageEncampmentExtension()
    {
        soundClickSelect.Play();
        InventoryUI.SetActive(false);
        if(EncampmentExtensionManager.activeSelf)
        {
            OnClick_CloseManageEncampmentExtension();
        }
        else
        {
            EncampmentExtensionManager.SetActive(true);
            EncampmentExtensionManager.transform.GetChild(12).GetChild(1).gameObject.SetActive(false);
            EncampmentExtensionManager.transform.GetChild(12).GetChild(4).gameObject.SetActive(false);
            RefreshEncampmentExtensionManager();
        }
    }


    /// <summary>
    /// Resets currentEncampmentExtensionBuildingOpen to -1 before hiding the panel, so the next
    /// opening starts with no building marked open.
    /// </summary>
    public void OnClick_CloseManageEncampmentExtension()
    {
        soundClickSelect.Play();
        currentEncampmentExtensionBuildingOpen = -1;
        EncampmentExtensionManager.SetActive(false);
    }


    /// <summary>
    /// Only entry 0, the farm, is filled in; other entries are left as they are. For the farm it
    /// writes the turns-until-harvest text and sets the progress bar to ReadyToBeLooted /
    /// FarmReady, e.g. 30 / 120 = 0.25.
    /// </summary>
    public void RefreshEncampmentExtensionManager()
    {
        for (int i = 0; i < EncampmentExtensionManagerBuildingList.Length; i++)
        {
            if (i == 0) //Farm
            {
                EncampmentExtensionManagerBuildingList[i].transform.GetChild(0).gameObject.SetActive(false);
                // Looks up the temp location on the selected group's cell, which must hold the
                // farm for the values below to mean anything.
                int numberOfTurnsUntilFoodCompleted = GetNumberOfTurnsUntilFoodIsCompleted(mapGenerator.GetTempLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell));
                // Only language values 0, 1 and 2 write text. Any other value leaves the previous
                // text in child 3.
                switch (GetLanguage())
                {
                    case 0: //english
                        EncampmentExtensionManagerBuildingList[i].transform.GetChild(3).GetComponent<Text>().text = "Harvest ready in\n" + numberOfTurnsUntilFoodCompleted + " Turns";
                        break;
                    case 1: //spanish
                        EncampmentExtensionManagerBuildingList[i].transform.GetChild(3).GetComponent<Text>().text = "Cosecha lista en\n" + numberOfTurnsUntilFoodCompleted + " Turnos";
                        break;
                    case 2: //portuguese
                        EncampmentExtensionManagerBuildingList[i].transform.GetChild(3).GetComponent<Text>().text = "Colheita pronta em\n" + numberOfTurnsUntilFoodCompleted + " Turnos";
                        break;
                }
                EncampmentExtensionManagerBuildingList[i].transform.GetChild(4).gameObject.SetActive(true);
                EncampmentExtensionManagerBuildingList[i].transform.GetChild(5).gameObject.SetActive(true);
                // The float cast on the divisor keeps the division from being integer division;
                // without it, every value below FarmReady would give 0.
                EncampmentExtensionManagerBuildingList[i].transform.GetChild(5).GetComponent<Image>().fillAmount = mapGenerator.GetTempLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().GetReadyToBeLootedValue()
                / (float)mapGenerator.GetTempLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().GetFarmReadyValue();
            }
        }
    }

    /// <summary>
    /// Returns how many turns the farm needs to finish, rounding up. Each turn adds the farm's rate
    /// plus one per farming worker counted by GetNumberOfFarmsWorkingHere. Example: FarmReady 120,
    /// current 30, rate 4, 2 workers gives remaining 90 and 6 per turn, so 90 / 6 = 15 with no
    /// remainder, giving 15. With 91 remaining, the remainder is nonzero, giving 16.
    /// </summary>
    int GetNumberOfTurnsUntilFoodIsCompleted(GameObject FarmTempLocation)
    {
        int numberOfWorkers = mapGenerator.GetNumberOfFarmsWorkingHere(FarmTempLocation);
        int currentFoodProcessValue = FarmTempLocation.GetComponent<TempLocation>().GetReadyToBeLootedValue();
        float remainingFoodValue = FarmTempLocation.GetComponent<TempLocation>().GetFarmReadyValue() - currentFoodProcessValue;
        int numberOfTurns;

        // The cast applies to remainingFoodValue before dividing, so this is integer division that
        // truncates. The remainder test below then adds the missing partial turn.
        numberOfTurns = (int)remainingFoodValue / (FarmTempLocation.GetComponent<TempLocation>().GetFarmRatePerTurnValue() + numberOfWorkers);
        if (remainingFoodValue % (FarmTempLocation.GetComponent<TempLocation>().GetFarmRatePerTurnValue() + numberOfWorkers) != 0)
            numberOfTurns++;

        // Any remaining amount that one turn can cover gives exactly 1, including 0 or less. A
        // farm that is already full therefore still reports 1 turn.
        if (remainingFoodValue <= FarmTempLocation.GetComponent<TempLocation>().GetFarmRatePerTurnValue() + numberOfWorkers)
            numberOfTurns = 1;

        return numberOfTurns;
    }


    /// <summary>
    /// Shows the detail box (child 1 of child 12) and fills its title and description for building
    /// 0 in languages 0, 1 and 2. Unlike RefreshEncampmentExtensionManager, it reads the language
    /// field directly. Any other building number shows the box with whatever text it last held.
    /// </summary>
    public void PressEncampmentExtensionManagerBuilding(int buildingNumber)
    {
        soundClickSelect.Play();
        EncampmentExtensionManager.transform.GetChild(12).GetChild(1).gameObject.SetActive(true);
        if (buildingNumber == 0) //Farm building
        {
            if (language == 0)
            {
                EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(0).GetComponent<Text>().text = "FARM";
                EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(1).GetComponent<Text>().text = "Produces food.";
            }

            if (language == 1)
            {
                EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(0).GetComponent<Text>().text = "Campo de cultivo";
                EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(1).GetComponent<Text>().text = "Produce comida.";
            }
            if (language == 2)
            {
                EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(0).GetComponent<Text>().text = "Campo de cultivo";
                EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(1).GetComponent<Text>().text = "Produz comida.";
            }
        }
    }


    /// <summary>
    /// Rebuilds the farm worker list. It first hides every slot under child 12/4/1, then hands each
    /// living character whose job is farming to SetAssignToFarmCharacterCards. Slots are taken in
    /// order, so cards follow roster order. When farmers outnumber slots, the extra farmers get no
    /// card.
    /// </summary>
    public void RefreshEncampmentExtensionManagerWorkersPanel()
    {
        for (int i = 0; i < EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).childCount; i++)
        {
            EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            // Characters with currentHealth 0 or below are skipped even when their job is farming.
            if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.farming &&
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0)
            {
                SetAssignToFarmCharacterCards(i);
            }
        }
    }

    /// <summary>
    /// Fills the first hidden slot for one farmer and returns, so each call uses at most one slot
    /// and does nothing when all slots are shown. indexOfCharacterCard is the roster index, used
    /// both for the portrait in characterGroupListingList and for the group's character list. The
    /// card's own indexOfCharacterCard field receives the characterID, not that index.
    /// </summary>
    void SetAssignToFarmCharacterCards(int indexOfCharacterCard)
    {
        for (int i = 0; i < EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).childCount; i++)
        {
            if (!EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(i).gameObject.activeSelf)
            {
                EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite =
                    characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(i).gameObject.SetActive(true);
                EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("farming");
                return;
            }
        }
    }


    /// <summary>
    /// Click handler for the throwable button; both mouse buttons are checked on their own in the
    /// same call. The right button cycles the selected type. The left button arms or disarms throw
    /// mode, but only when the group holds at least one of the selected type; with none, nothing
    /// happens and no sound plays.
    /// </summary>
    public void OnClick_ThrowableItem()
    {
        //Changing the type of throwable item
        if (Input.GetMouseButtonDown(1))
        {
            ChangeThrowItem();
        }
        //Activating the throwing action
        if (Input.GetMouseButtonDown(0))
        {
            // Type 0 is grenades and type 1 is molotovs. The two branches differ only in which
            // count is checked, and any other value is ignored.
            if (currentThrowableSelected == 0)
			{
                if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfGrenades() > 0)
				{
                    soundClickSelect.Play();
                    InventoryUI.SetActive(false);
                    if (isThrowableItem)
                    {
                        // Disarming needs no action points. Only arming checks actionPoints.
                        DisableThrowItemMode();
                    }
                    else
                    {
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
                        {
                            // Arming sets the shared flag, asks the map to mark the points a throw
                            // can reach, and shows indicator child 6 on the throw button. No
                            // action points are spent here.
                            isThrowableItem = true;
                            mapGenerator.SetPossibleThrowItemPoints();
                            ButtonThrowAThrowable.transform.GetChild(6).gameObject.SetActive(true);
                        }
                        else
                        {
                            SetMessageNotEnoughActionPoints();
                        }
                    }
				}
			}
			else if(currentThrowableSelected == 1)
			{
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMolotov() > 0)
                {
                    soundClickSelect.Play();
                    InventoryUI.SetActive(false);
                    if (isThrowableItem)
                    {
                        DisableThrowItemMode();
                    }
                    else
                    {
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
                        {
                            isThrowableItem = true;
                            mapGenerator.SetPossibleThrowItemPoints();
                            ButtonThrowAThrowable.transform.GetChild(6).gameObject.SetActive(true);
                        }
                        else
                        {
                            SetMessageNotEnoughActionPoints();
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// Undoes arming. It clears isThrowableItem, calls DisablePossibleSplitJoinHexLocations on the
    /// map and hides indicator child 6. currentThrowableSelected is left unchanged, so the chosen
    /// type stays selected.
    /// </summary>
    public void DisableThrowItemMode()
    {
        isThrowableItem = false;
        mapGenerator.DisablePossibleSplitJoinHexLocations();
        ButtonThrowAThrowable.transform.GetChild(6).gameObject.SetActive(false);
    }


    /// <summary>
    /// Flips currentThrowableSelected between 0 and 1, setting the corner icon (child 3/3) from
    /// throwableSprites and the count text (child 3/5) to the new type's count. Any other value is
    /// left unchanged. It doesn't touch isThrowableItem, so an armed throw stays armed across the
    /// switch.
    /// </summary>
    void ChangeThrowItem()
    {
        switch(currentThrowableSelected)
		{
			case 0:
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(3).GetComponent<Image>().sprite = throwableSprites[1];
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(5).GetComponent<Text>().text = "" + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMolotov();
                currentThrowableSelected = 1;
				break;
			case 1:
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(3).GetComponent<Image>().sprite = throwableSprites[0];
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(5).GetComponent<Text>().text = "" + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfGrenades();
                currentThrowableSelected = 0;
				break;
        }
    }


    public void CancelThrowGrenade()
    {

    }


    /// <summary>
    /// Toggles guard mode on the selected group and does nothing when no group is selected. Turning
    /// it on lightens the button image to 0.75 grey and shows its child 1 plus children 3 and 5 of
    /// the group's info UI; turning it off restores 0.5 grey and hides them. The UI follows only
    /// the flag flipped here.
    /// </summary>
    public void PressGuardMode()
    {
        if (mapGenerator.selectedCharacterGroup != null)
        {
            if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isGuardMode)
            {
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isGuardMode = true;
                CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Image>().color = new Color(0.75f, 0.75f, 0.75f);
                CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).GetChild(1).gameObject.SetActive(true);

                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.transform.GetChild(3).gameObject.SetActive(true);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.transform.GetChild(5).gameObject.SetActive(true);

            }
            else
            {
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isGuardMode = false;
                CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
                CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).GetChild(1).gameObject.SetActive(false);

                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.transform.GetChild(3).gameObject.SetActive(false);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.transform.GetChild(5).gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Raids the location on the group's cell when its pillage counter is at least 200 and the
    /// group has an action point. On success the counter is reset to 0 and the raid reward is
    /// given. On failure, the action-point message takes precedence over the nothing-to-raid
    /// message. No action points are subtracted in this method.
    /// </summary>
    public void PressPillageEncampment()
    {
        if (mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetPillageCounter() >= 200 &&
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
        {
            //Raid the encampment
            mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().SetPillageCounter(0);
            // The level is read before RaidAnNPCEncampment runs, so rewards scale with the level
            // as it was before the raid.
            int numberEncampmentLevel = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetEncampmentLevel();
            mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().RaidAnNPCEncampment();
            //Rewards
            if (Random.Range(0, 3) == 0)
            {
                // Random.Range(0, 3) with int arguments returns 0, 1 or 2, so resources come one
                // time in three and items the other two.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRaidResources(numberEncampmentLevel);
            }
            else
            {
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRaidItems(numberEncampmentLevel);
            }
            SetMessageRaidedEnemyEncampment();

        }
        else
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints <= 0)
            {
                SetMessageNotEnoughActionPoints();
            }
            else
            {
                Debug.Log("Nothing to raid");
                SetMessageNothingToRaid();
            }
        }
    }


    /// <summary>
    /// Signals a quest update only visually, by starting ColorFlash on child 1 of ButtonQuests.
    /// Nothing in this method stops the flashing.
    /// </summary>
    public void ShowQuestUpdateInformation()
    {
        ButtonQuests.transform.GetChild(1).GetComponent<ColorFlash>().StartFlashingColor();
    }
}
