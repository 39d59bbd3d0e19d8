/*
 * Runs the encampment building-upgrade panel and toggles the extension-build panel.
 * PressUpgradeBuilding fills the upgrade panel for the building in currentEncampmentBuildingOpen
 * with a name, a description and a button caption in English, Spanish or Portuguese, chosen by
 * language 0, 1 or 2. RefreshUpgradeBuildingCosts then lays out the resource costs from
 * buildingsUpgradeCost. PressUpgradeBuildingButton works out the same costs again and checks them
 * against auxCurrentLocation's stock. On success it spends them, applies the effect for building 3
 * or 8 and refreshes the encampment views. The architect discount (minus 2, floored at 1) is
 * written out three times, so the shown and charged costs only match while all three copies agree.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Needs currentEncampmentBuildingOpen set beforehand. Panel child 0 receives the name, child 1
    /// the description, and the second child of child 3 the button caption.
    /// </summary>
    public void PressUpgradeBuilding()
    {
        EncampmentUpgradeBuildingPanel.SetActive(true);
        EncampmentUpgradeBuildingPanel.transform.GetChild(0).GetComponent<Text>().text = GetUpgradeBuildingName(currentEncampmentBuildingOpen);
        EncampmentUpgradeBuildingPanel.transform.GetChild(1).GetComponent<Text>().text = GetUpgradeBuildingDesc(currentEncampmentBuildingOpen);

        // A language value outside 0–2 matches no branch, so the caption keeps whatever text it
        // last had.
        if (language == 0)
        {
            EncampmentUpgradeBuildingPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Upgrade\nBuilding";
        }
        if (language == 1)
        {
            EncampmentUpgradeBuildingPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Mejorar\nConstrucción";
        }
        if (language == 2)
        {
            EncampmentUpgradeBuildingPanel.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = "Atualizar\nConstrução";
        }

        // The cost refresh also re-enables child 3, so the caption is set on an object that
        // becomes visible here.
        RefreshUpgradeBuildingCosts(currentEncampmentBuildingOpen);
    }

    /// <summary>
    /// Only building numbers 3 and 8 have entries. Any other number, or a language outside 0–2,
    /// returns the empty string, which leaves the name label blank.
    /// </summary>
    private string GetUpgradeBuildingName(int value)
    {
        string buildingName = "";

        switch(value)
        {
            case 3:
                if (language == 0)
                {
                    buildingName = "Concrete Wall";
                }
                if (language == 1)
                {
                    buildingName = "Muro de Hormigón";
                }
                if (language == 2)
                {
                    buildingName = "Muro de Cimento";
                }
                break;
            case 8:
                if (language == 0)
                {
                    buildingName = "Concrete Houses";
                }
                if (language == 1)
                {
                    buildingName = "Casas de Hormigón";
                }
                if (language == 2)
                {
                    buildingName = "Casas de Cimento";
                }
                break;
        }

        return buildingName;
    }

    /// <summary>
    /// Same building numbers and languages as the name lookup. The descriptions for building 3
    /// carry Unity rich-text color tags, which show as colored text only when the Text component
    /// has rich text enabled.
    /// </summary>
    private string GetUpgradeBuildingDesc(int value)
    {
        string buildingDesc = "";

        switch (value)
        {
            case 3:
                if (language == 0)
                {
                    buildingDesc = "Adds an additional <color=#ffdb00>+300</color> Defense";
                }
                if (language == 1)
                {
                    buildingDesc = "Agrega una defensa adicional de <color=#ffdb00>+300</color>";
                }
                if (language == 2)
                {
                    buildingDesc = "Adiciona <color=#ffdb00>+300</color> de defesa adicional";
                }
                break;
            case 8:
                if (language == 0)
                {
                    buildingDesc = "Decreases resting time needed.";
                }
                if (language == 1)
                {
                    buildingDesc = "Disminuye el tiempo de descanso necesario.";
                }
                if (language == 2)
                {
                    buildingDesc = "Diminui o tempo de descanso necessário.";
                }
                break;
        }

        return buildingDesc;
    }

    /// <summary>
    /// Cost grid under panel child 2: even children are icon Images and odd children are amount
    /// Texts. Pair k shows column k of buildingsUpgradeCost, in this order: wood, construction
    /// materials, tools, mechanic pieces, circuits, advanced tools.
    /// </summary>
    private void RefreshUpgradeBuildingCosts(int buildingNumber)
    {
        // Every entry is hidden first. Without this, a resource this building doesn't need would
        // keep showing the entry from the previously opened building.
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(false);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(false);

        // Amounts are reset to white because an earlier refresh may have turned them red. Only the
        // shortfall checks below set red again.
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);

        // The upgrade button is always shown. Affordability is shown only through red amounts and
        // is checked again when the button is pressed.
        EncampmentUpgradeBuildingPanel.transform.GetChild(3).gameObject.SetActive(true);

        // English defaults keep a heading when language is outside 0–2.
        string labelCost = "Cost";
        string labelCostReduced = "Cost (with architect)";

        if (language == 0)
        {
            labelCost = "Cost";
            labelCostReduced = "Cost (with architect)";
        }
        if (language == 1)
        {
            labelCost = "Costo";
            labelCostReduced = "Costo (con Arquitecto)";
        }
        if (language == 2)
        {
            labelCost = "Custo";
            labelCostReduced = "Custo (com Arquitecto)";
        }

        bool hasArchitect = false;

        // The discount depends on mapGenerator.selectedCharacterGroup rather than on the location,
        // so the selected group decides the price shown.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect())
        {
            hasArchitect = true;
            EncampmentUpgradeBuildingPanel.transform.GetChild(4).GetComponent<Text>().text = labelCostReduced;
        }
        else
        {
            EncampmentUpgradeBuildingPanel.transform.GetChild(4).GetComponent<Text>().text = labelCost;
        }

        // Per-resource rule used by all six blocks: a cost at or below zero hides the entry.
        // Otherwise an architect takes 2 off and the result is floored at 1. For example, 5
        // becomes 3, 2 becomes 0 and is raised to 1, and 1 becomes -1 and is raised to 1.
        int auxCost = 0;

        auxCost = buildingsUpgradeCost[buildingNumber, 0];

        if(auxCost > 0)
        {
            if (hasArchitect)
            {
                auxCost -= 2;
            }

            if (auxCost <= 0)
            {
                auxCost = 1;
            }

            // Column 0 fills icon child 0 and amount child 1.
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = resourceIconSprites[0];
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "" + auxCost;
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);

            // The comparison uses the discounted amount, so the red mark matches the number the
            // player sees.
            if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() < auxCost)
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }
        
        // Column 1 fills icon child 2 and amount child 3 and is checked against construction
        // materials.
        auxCost = buildingsUpgradeCost[buildingNumber, 1];

        if (auxCost > 0)
        {
            if (hasArchitect)
            {
                auxCost -= 2;
            }

            if (auxCost <= 0)
            {
                auxCost = 1;
            }
            
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(2).GetComponent<Image>().sprite = resourceIconSprites[1];
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(true);

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().text = "" + auxCost;
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(true);

            if (auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() < auxCost)
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }

        // Column 2 fills icon child 4 and amount child 5 and is checked against tools.
        auxCost = buildingsUpgradeCost[buildingNumber, 2];

        if (auxCost > 0)
        {
            if (hasArchitect)
            {
                auxCost -= 2;
            }

            if (auxCost <= 0)
            {
                auxCost = 1;
            }

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(4).GetComponent<Image>().sprite = resourceIconSprites[2];
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(true);

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().text = "" + auxCost;
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);

            if (auxCurrentLocation.GetComponent<Location>().GetToolsNumber() < auxCost)
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }

        // Column 3 fills icon child 6 and amount child 7 and is checked against mechanic pieces.
        auxCost = buildingsUpgradeCost[buildingNumber, 3];

        if (auxCost > 0)
        {
            if (hasArchitect)
            {
                auxCost -= 2;
            }

            if (auxCost <= 0)
            {
                auxCost = 1;
            }

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(6).GetComponent<Image>().sprite = resourceIconSprites[3];
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().text = "" + auxCost;
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);

            if (auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() < auxCost)
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }

        // Column 4 fills icon child 8 and amount child 9 and is checked against circuits.
        auxCost = buildingsUpgradeCost[buildingNumber, 4];

        if (auxCost > 0)
        {
            if (hasArchitect)
            {
                auxCost -= 2;
            }

            if (auxCost <= 0)
            {
                auxCost = 1;
            }

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(8).GetComponent<Image>().sprite = resourceIconSprites[4];
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().text = "" + auxCost;
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(true);

            if (auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() < auxCost)
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }

        // Column 5 fills icon child 10 and amount child 11 and is checked against advanced tools.
        auxCost = buildingsUpgradeCost[buildingNumber, 5];

        if (auxCost > 0)
        {
            if (hasArchitect)
            {
                auxCost -= 2;
            }

            if (auxCost <= 0)
            {
                auxCost = 1;
            }

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(10).GetComponent<Image>().sprite = resourceIconSprites[5];
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(true);

            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().text = "" + auxCost;
            EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(true);

            if (auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() < auxCost)
            {
                EncampmentUpgradeBuildingPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }
    }

    /// <summary>
    /// Confirms the upgrade. If the location can't pay, only the click sound plays and the panel
    /// stays open without any message.
    /// </summary>
    public void PressUpgradeBuildingButton()
    {
        soundClickSelect.Play();

        // The building is read from currentEncampmentBuildingOpen at press time, the same field
        // the panel was filled from.
        int buildingIndex = currentEncampmentBuildingOpen;
        int costWood = buildingsUpgradeCost[buildingIndex, 0];
        int costConstructionMaterials = buildingsUpgradeCost[buildingIndex, 1];
        int costTools = buildingsUpgradeCost[buildingIndex, 2];
        int costMechanicPieces = buildingsUpgradeCost[buildingIndex, 3];
        int costCircuits = buildingsUpgradeCost[buildingIndex, 4];
        int costAdvancedTools = buildingsUpgradeCost[buildingIndex, 5];

        // Each nonzero cost gets minus 2, floored at 1. For positive costs this gives the same
        // numbers as the display.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect())
        {
            if (costWood != 0)
            {
                costWood -= 2;
                if (costWood <= 0)
                {
                    costWood = 1;
                }
            }        
            if (costConstructionMaterials != 0)
            {
                costConstructionMaterials -= 2;
                if (costConstructionMaterials <= 0)
                {
                    costConstructionMaterials = 1;
                }
            }
            if (costTools != 0)
            {
                costTools -= 2;
                if (costTools <= 0)
                {
                    costTools = 1;
                }
            }
            if (costMechanicPieces != 0)
            {
                costMechanicPieces -= 2;
                if (costMechanicPieces <= 0)
                {
                    costMechanicPieces = 1;
                }
            }
            if (costCircuits != 0)
            {
                costCircuits -= 2;
                if (costCircuits <= 0)
                {
                    costCircuits = 1;
                }
            }
            if (costAdvancedTools != 0)
            {
                costAdvancedTools -= 2;
                if (costAdvancedTools <= 0)
                {
                    costAdvancedTools = 1;
                }
            }
        }

        // && binds tighter than ||, so isTestMode on its own skips the whole stock comparison.
        // With test mode off, every one of the six resources must be covered.
        if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() >= costWood &&
            auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() >= costConstructionMaterials &&
            auxCurrentLocation.GetComponent<Location>().GetToolsNumber() >= costTools &&
            auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() >= costMechanicPieces &&
            auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() >= costCircuits &&
            auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() >= costAdvancedTools || isTestMode)
        {
            EncampmentBuildingsInformation.SetActive(true);

            // The costs are worked out again from the table with the same discount. They equal the
            // values just checked, and a change to one copy of the rule must be made in the other.
            int costUpgradeWood = buildingsUpgradeCost[buildingIndex, 0];
            int costUpgradeConstructionMaterials = buildingsUpgradeCost[buildingIndex, 1];
            int costUpgradeTools = buildingsUpgradeCost[buildingIndex, 2];
            int costUpgradeMechanicPieces = buildingsUpgradeCost[buildingIndex, 3];
            int costUpgradeCircuits = buildingsUpgradeCost[buildingIndex, 4];
            int costUpgradeAdvancedTools = buildingsUpgradeCost[buildingIndex, 5];

            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect())
            {
                if (costUpgradeWood != 0)
                {
                    costUpgradeWood -= 2;
                    if (costUpgradeWood <= 0)
                    {
                        costUpgradeWood = 1;
                    }
                }

                if (costUpgradeConstructionMaterials != 0)
                {
                    costUpgradeConstructionMaterials -= 2;
                    if (costUpgradeConstructionMaterials <= 0)
                    {
                        costUpgradeConstructionMaterials = 1;
                    }
                }

                if (costUpgradeTools != 0)
                {
                    costUpgradeTools -= 2;
                    if (costUpgradeTools <= 0)
                    {
                        costUpgradeTools = 1;
                    }
                }

                if (costUpgradeMechanicPieces != 0)
                {
                    costUpgradeMechanicPieces -= 2;
                    if (costUpgradeMechanicPieces <= 0)
                    {
                        costUpgradeMechanicPieces = 1;
                    }
                }

                if (costUpgradeCircuits != 0)
                {
                    costUpgradeCircuits -= 2;
                    if (costUpgradeCircuits <= 0)
                    {
                        costUpgradeCircuits = 1;
                    }
                }

                if (costUpgradeAdvancedTools != 0)
                {
                    costUpgradeAdvancedTools -= 2;
                    if (costUpgradeAdvancedTools <= 0)
                    {
                        costUpgradeAdvancedTools = 1;
                    }
                }
            }

            // In test mode this call is reached even when the location holds less than these
            // amounts.
            SpendResourcesByCost(costUpgradeWood, costUpgradeConstructionMaterials, costUpgradeTools, costUpgradeMechanicPieces, costUpgradeCircuits, costUpgradeAdvancedTools);

            // Building 3 sets the concrete-wall flag and then recomputes defense from it. After
            // the refresh it calls SetCurrentBuildingCondition with -1000 for this building.
            if (buildingIndex == 3)
            {
                auxCurrentLocation.GetComponent<Location>().SetHasConcreteWall(true);
                auxCurrentLocation.GetComponent<Location>().UpdateEncampmentDefense();
                auxCurrentLocation.GetComponent<Location>().RefreshEncampmentBuildings();

                auxCurrentLocation.GetComponent<Location>().SetCurrentBuildingCondition(currentEncampmentBuildingOpen, -1000);
            }

            // Building 8 only sets its flag. Any other index pays the cost but gets no
            // building-specific effect in this method.
            if (buildingIndex == 8)
            {
                auxCurrentLocation.GetComponent<Location>().SetHasConcreteHouses(true);
            }

            // This refresh runs for every index, so building 3 is refreshed twice, the second time
            // after its condition change.
            auxCurrentLocation.GetComponent<Location>().RefreshEncampmentBuildings();

            // The upgrade panel is closed and the building view reopened through the normal click
            // handler, so the view is rebuilt from the updated location.
            EncampmentUpgradeBuildingPanel.SetActive(false);
            OnMouseClick_PressEncampmentBuilding(buildingIndex);
                        
            RefreshEncampmentManager(true);

            // The sound and the construction effect only start after all state changes succeed in
            // this branch.
            buildingCompleteSound.Play();

            auxCurrentLocation.GetComponent<Location>().constructionEffect.SetActive(true);
        }
    }

    /// <summary>
    /// Toggles the extension-build panel, and the inventory is hidden in both cases. When the panel
    /// is already open, OnClick_CloseManageEncampment is called rather than only hiding it.
    /// </summary>
    public void OnClick_BuildStuff()
    {
        soundClickSelect.Play();
        
        InventoryUI.SetActive(false);

        if (EncampmentExtensionBuildPanel.activeSelf)
        {
            OnClick_CloseManageEncampment();
        }
        else
        {
            EncampmentExtensionBuildPanel.SetActive(true);

            // Costs are refreshed after activation, so the panel never shows stale numbers when it
            // opens.
            RefreshCostExtendionEncampmentBuildings();
        }
    }

    /// <summary>
    /// Hides only the extension panel, leaving the inventory hidden and the other encampment panels
    /// as they were.
    /// </summary>
    public void PressClose_BuildStuff()
    {
        soundClickSelect.Play();

        EncampmentExtensionBuildPanel.SetActive(false);
    }
}
