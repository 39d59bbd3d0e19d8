/*
 * Handles a click on one of the encampment's building buttons and rebuilds the building detail
 * view for that building. It highlights the chosen button, then writes a localized title and
 * description into the information panel; some of that text depends on whether the current
 * location has concrete walls, concrete houses or an advanced radio tower. For the electric fence
 * it also sets a power status line. It then asks the current location whether the building exists,
 * is being built, or is absent, and uses that answer to decide which side panels to show and which
 * refresh methods fill them. The selected index is kept in currentEncampmentBuildingOpen, which
 * the later checks read.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// buildingNumber is used directly as an index into EncampmentBuildings and as the building id
    /// passed to the Location queries, so the button order and the location's building ids have to
    /// match. The switch below gives text only to ids 0 through 15.
    /// </summary>
    public void OnMouseClick_PressEncampmentBuilding(int buildingNumber)
    {
        // The click sound is started only when it is not already playing. A fast second click
        // therefore lets the current sound finish instead of restarting it.
        if (!soundClickSelect.isPlaying)
        {
            soundClickSelect.Play();
        }
        // These three flags are read once at the start and used later by the text cases. hasRadio
        // changes the title of case 14, hasConcreteWall changes the defense value and title of
        // case 3, and hasConcreteHouse changes the title of case 8.
        bool hasRadio = auxCurrentLocation.GetComponent<Location>().GetHasAdvancedRadioTower();
        bool hasConcreteWall = auxCurrentLocation.GetComponent<Location>().GetHasConcreteWall();
        bool hasConcreteHouse = auxCurrentLocation.GetComponent<Location>().GetHasConcreteHouses();
        // Every building button is reset to its unselected look before the chosen one is marked.
        // Without this step, the highlight from the previously selected building would stay
        // visible beside the new one.
        for (var i = 0; i < EncampmentBuildings.Length; i++)
        {
            // Child 0 of each button is the selection marker that is switched off here, and child
            // 1 is its label, which goes back to white.
            EncampmentBuildings[i].transform.GetChild(0).gameObject.SetActive(false);
            EncampmentBuildings[i].transform.GetChild(1).GetComponent<Text>().color = new Color(1f, 1f, 1f);
        }
        // The information panel's child 0 holds the title, child 1 the description, and child 2
        // the power status line. Child 3 is hidden by default and turned back on only by cases 3
        // and 8, and only when their concrete version is missing.
        EncampmentBuildingsInformation.SetActive(true);
        EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(false);
        // The chosen button gets its marker back and a yellow label. 0.807843137254902 is 206/255,
        // so the label colour is (255, 206, 0) on a 0-255 scale.
        EncampmentBuildings[buildingNumber].transform.GetChild(0).gameObject.SetActive(true);
        EncampmentBuildings[buildingNumber].transform.GetChild(1).GetComponent<Text>().color = new Color(1f, 0.807843137254902f, 0f);
        // Stored before the panel logic runs, because the ownership, condition and construction
        // checks below read this field rather than the parameter.
        currentEncampmentBuildingOpen = buildingNumber;
        // The encampment tooltip is hidden on both paths. The assign-job tooltip appears only when
        // tooltips are turned on and that tutorial step has not yet been closed, so it keeps
        // showing on each building click until it is closed.
        if(hasShowTooltips && !hasClosedTooltipsTutorialAssignJob)
        {
           TooltipsTutorialEncampment.SetActive(false);
           TooltipsTutorialAssignJob.SetActive(true);
        }
        else
        {
           TooltipsTutorialEncampment.SetActive(false);
           TooltipsTutorialAssignJob.SetActive(false);
        }
        // Each case writes the title into child 0 and the description into child 1 for one
        // building. An index with no matching case leaves both texts as the previous selection set
        // them.
        switch (buildingNumber)
        {
            case 0:
                // The language checks are separate ifs, not an if/else chain. Values 0, 1 and 2
                // each pick one translation, and any other value writes nothing, so the panel
                // keeps whatever text it had before.
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "CAN AND WIRE";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Line of Sight</color> for the encampment";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Latas y alambres";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Línea de Visión</color> para el acampamiento";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Latas e fio";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Linha de Visão</color> para o acampamento";
                }
                break;

            case 1:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "WATCH TOWER";
                    // The "\n" starts a second line in the description. The rich-text colour tag
                    // covers only the bonus part of the first line.
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Line of Sight and Attack Range,</color> for the encampment\n" +
                        "Can assign guards for an attack bonus";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "torre de vigilancia";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Línea de Visión y rango de ataque</color> para el acampamiento\n" +
                        "Puede asignar guardias para una bonificación de ataque";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "torre de vigia";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Linha de Visão e Alcance de Ataque</color> para o acampamento\n" +
                        "Pode designar guardas para um bônus de ataque";
                }
                break;

            case 2:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Motion Sensors";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Line of Sight</color> for the encampment";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Sensores de movimiento";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Línea de Visión</color> para el acampamiento";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Sensores de movimento";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+1 Linha de Visão</color> para o acampamento";
                }
                break;

            case 3:
                // The wall's defense bonus shown in the text depends on the concrete upgrade.
                // Without it the text reads "+200 Defense", and with it the text reads "+500
                // Defense".
                int defense = 200;
                if (hasConcreteWall)
                {
                    defense = 500;
                }
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "wood walls";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+" + defense + " Defense </color> while defending the camp";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "muros de madera";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+" + defense + " de Defesa</color> mientras defiendes el campamento";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Muros de madeira";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+" + defense + " Defesa</color> enquanto defende o acampamento";
                }
                // Without concrete walls, child 3 of the information panel is shown for this
                // building. With them, the localized wood title written just above is replaced by
                // the name GetUpgradeBuildingName returns for id 3. This block has to stay after
                // the language blocks, or the upgraded title would be overwritten.
                if (!hasConcreteWall)
                {
                    EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(true);
                }
                else
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = GetUpgradeBuildingName(3);
                }
                    break;

            case 4:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Spiked Wall";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+150 Defense </color> while defending the camp\n" +
                        "low chance zombies get spiked";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "muro de espetos";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+150 de Defesa</color> mientras defiendes el campamento\n" +
                        "baja probabilidad de que los zombis se queden clavados";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Muros de Espetos";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+150 Defesa</color> enquanto defende o acampamento\n" +
                        "baixa chance de zumbis ficarem cravados";
                }
                break;

            case 5:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Wire Fence";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+300 Defense </color> for the encampment";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "cerca de alambre";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+300 de Defesa</color> para el acampamiento";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "cerca de arame";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+300 Defesa</color> para o acampamento";
                }
                break;

            case 6:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "electric fence";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "High chance zombies get electrocuted";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "cerca electrica";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Alta probabilidad de que los zombis se electrocutem";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Cerca eletrica";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Alta chance de zumbis serem electrocutados";
                }
                break;

            case 7:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Ground Traps";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Low chance to zombies trigger the traps.";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Trampas de tierra";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Baja probabilidad de que los zombis desencadenen la trampa";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Armadilhas Terrestres";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Baixa chance de zumbis acionarem as armadilhas";
                }
                break;

            case 8:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "wooden houses";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Allow survivors to have a decent rest, slowly recovering health and moral";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "casas de madera";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Permite a los supervivientes tener un decente descanso, recuperara lentamente la salud y la moral";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "casas de madeira";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Permite que os sobreviventes tenham um descanso decente, recuperando lentamente a vida e a moral";
                }
                // Same pattern as the walls in case 3. Child 3 appears only while the houses lack
                // the concrete upgrade, and once they have it, the title is replaced by the
                // upgraded name for id 8.
                if (!hasConcreteHouse)
                {
                    EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(true);
                }
                else
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = GetUpgradeBuildingName(8);
                }
                break;


            case 9:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Solar Panels";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Produces electricity during the day";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Paneles solares";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Produce electricidad durante el dia";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Paineis solares";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "produz electricidade enquanto dia";
                }
                break;

            case 10:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "gym";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Train survivors on strength, speed and endurance";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "gimnasio";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Entrenar los sobrevivientes en fuerza, velocidad y resistencia";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Academia";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Treinar sobreviventes em força, velocidade e resistencia";
                }
                break;


            case 11:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Library";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Train survivors on focus and intelligence";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Biblioteca";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Entrenar los sobrevivientes en el enfoque y inteligencia";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Biblioteca";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Treinar sobreviventes em foco e inteligência";
                }
				break;

            case 12:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Workshop";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Build and upgrade items";
                }

                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Taller";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Construir y mejorar objetos";
                }

                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Oficina";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Construir e aprimorar items";
                }
                break;

            case 13:
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Laboratory";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Create medical consumables and other consumables";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Laboratorio";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Crear consumibles médicos y otros consumibles";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Laboratorio";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Criar consumíveis médicos e outros consumíveis";
                }
                break;

            case 14:
                // advanced starts empty on every call, so the radio title gets the extra word only
                // when hasRadio is true. In English it is a prefix ("Advanced RADIO tower"), while
                // the Spanish and Portuguese strings carry their own spaces and are added after
                // the base name.
                string advanced = "";
                if (language == 0)
                {
                    if(hasRadio)
                    {
                        advanced = "Advanced ";
                    }
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = advanced + "RADIO tower";
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Broadcast your location to find other survivors";
                }
                if (language == 1)
                {
                    if (hasRadio)
                    {
                        advanced = " Avanzada ";
                    }
                    // For example, with hasRadio true and language 1, the title becomes "Torre de
                    // radio Avanzada " with a trailing space.
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Torre de radio" + advanced;
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Transmitir su ubicación para encontrar otros sobrevivientes";
                }
                if (language == 2)
                {
                    if (hasRadio)
                    {
                        advanced = " Avançada ";
                    }
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Torre de rádio" + advanced ;
                    EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Transmite a sua localização para encontrar outros sobreviventes";
                }
				break;

        case 15:
            if (language == 0)
            {
                EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Water Tower";
                EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Produces water, allow farms to be build next to encampment";
            }
            if (language == 1)
            {
                EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Torre de Agua";
                EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Produce agua, permite construir campos de cultivo junto al campamento";
            }
            if (language == 2)
            {
                EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = "Torre de água";
                EncampmentBuildingsInformation.transform.GetChild(1).GetComponent<Text>().text = "Produz água, permite que os campos de cultivo sejam construídos próximos ao acampamento.";
            }
            break;
    }
        // Only building 6 uses the status line in child 2. For every other building it is hidden
        // in the else branch, so a status shown for the fence does not carry over to the next
        // selection.
        if(buildingNumber == 6)
        {
            EncampmentBuildingsInformation.transform.GetChild(2).gameObject.SetActive(true);
            // Power is taken to exist when the location has building 9, which case 9 describes as
            // solar panels producing electricity. No other building is checked as a power source
            // here.
            if (!auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(9))
            {
                //no electricity
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "REQUIRES POWER";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "requiere electricidad";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "requer eletricidade";
                }
                // The missing-power text is coloured dark red, 0.6313726 being 161/255.
                EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().color = new Color(0.6313726f, 0f, 0f);
            }
            else
            {
                //power exists
                if (language == 0)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "POWERED";
                }
                if (language == 1)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "con electricidad";
                }
                if (language == 2)
                {
                    EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().text = "com eletricidade";
                }
                // The powered text uses (255, 216, 0) divided by 255. 216f / 255 is float division
                // because the left operand is a float literal.
                EncampmentBuildingsInformation.transform.GetChild(2).GetComponent<Text>().color = new Color(255f/255f, 216f / 255, 0f);
            }
        }
        else
        {
            EncampmentBuildingsInformation.transform.GetChild(2).gameObject.SetActive(false);
        }
        // This starts the three-way state choice for the selected building: already built, under
        // construction, or neither. Each branch decides which side panels are visible, and the
        // refresh methods it calls fill them for currentEncampmentBuildingOpen.
        if (auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
        {
            EncampmentAssignWorkersBuild.SetActive(false);
            EncampmentBuildingsBuildPanel.SetActive(false);
            // The construction-related panels are hidden first for any owned building. The
            // damaged-condition check that follows may turn the build panel back on alongside the
            // repair panel.
            EncampmentRepairPanel.SetActive(false);

            //has building
            if(auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(currentEncampmentBuildingOpen) < auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(currentEncampmentBuildingOpen)/2)
            {
                // Reached when the building's current condition is below half of the value
                // GetBuildingCondition returns. For example, with 100 returned, a current
                // condition of 49 opens the repair view, and 50 or more falls through to the
                // building's own function panels.
                EncampmentRepairPanel.SetActive(true);
                // While repair is needed, the upgrade option in child 3 is hidden even for walls
                // and houses, and every function panel is closed, so only the repair view is
                // usable.
                EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(false);
                EncampmentAssignWorkersBuild.SetActive(false);
                EncampmentArmouryPanel.SetActive(false);
                EncampmentTrainStatPanel.SetActive(false);
                EncampmentRadioPanel.SetActive(false);
                EncampmentElectricFencePanel.SetActive(false);
                EncampmentWatchTowerPanel.SetActive(false);
                EncampmentWoodHousesRecoverPanel.SetActive(false);
                EncampmentZombieKillsPanel.SetActive(false);

                // The build panel is turned on again here after being hidden above, and
                // RefreshRepairCosts fills it for the selected building. The repair view therefore
                // shows both the repair panel and the build panel.
                EncampmentBuildingsBuildPanel.SetActive(true);
                RefreshRepairCosts(currentEncampmentBuildingOpen);
                
            }
            else
            {
                // Buildings 12 and 13 share one panel object. Children 1 and 2 belong to building
                // 12, child 3 to building 13, and children 4 and 5 are hidden for both each time
                // the panel opens.
                if (buildingNumber == 12 || buildingNumber ==13)
                {
                    //armoury is 12 or lab is 13
                    EncampmentArmouryPanel.SetActive(true);
                    EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(false);
                    EncampmentArmouryPanel.transform.GetChild(5).gameObject.SetActive(false);
                    if(buildingNumber == 12)
                    {
                        EncampmentArmouryPanel.transform.GetChild(1).gameObject.SetActive(true);
                        EncampmentArmouryPanel.transform.GetChild(2).gameObject.SetActive(true);
                        EncampmentArmouryPanel.transform.GetChild(3).gameObject.SetActive(false);

                        // Each shared-panel variant refreshes only after its own children have
                        // been switched on, so the refresh fills the part that is visible.
                        RefreshArmouryPanel();
                    }
                    if(buildingNumber == 13)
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
                // Buildings 10 and 11 share the training panel. Children 1, 2 and 4 are shown for
                // 10, and children 3 and 5 for 11. Both refresh calls run before this child
                // toggling, so the toggling decides what stays visible.
                if (buildingNumber == 10 || buildingNumber ==11)
                {
                    //gym is 10 or library is 11
                    EncampmentTrainStatPanel.SetActive(true);

                    RefreshEncampmentTrainStatPanel();
                    // RefreshEncampmentManager(true) is called for each building that has a
                    // function panel here. Building 6 reaches it twice: once in the fence block
                    // and again in the switch below.
                    RefreshEncampmentManager(true);
                    if (buildingNumber == 10)
                    {
                        EncampmentTrainStatPanel.transform.GetChild(1).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(2).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(3).gameObject.SetActive(false);
                        EncampmentTrainStatPanel.transform.GetChild(4).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(5).gameObject.SetActive(false);
                    }
                    if(buildingNumber == 11)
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
                // Each of the following blocks opens its panel only for its own building id and
                // closes it otherwise. A building without a special panel, such as 0, 2, 3, 5, 9
                // or 15, ends with all of them closed and only the information panel showing.
                if (buildingNumber == 14)
                {
                    //radio 
                    EncampmentRadioPanel.SetActive(true);
                    RefreshRadioPanel();
                    RefreshEncampmentManager(true);
                }
                else
                {
                    EncampmentRadioPanel.SetActive(false);
                }
                if(buildingNumber == 6)
                {
                    //electric fence
                    EncampmentElectricFencePanel.SetActive(true);
                    RefreshElectricFencePanel();
                    RefreshEncampmentManager(true);
                }
                else
                {
                    EncampmentElectricFencePanel.SetActive(false);
                }
				// For 4, 6 and 7 this switch neither shows nor hides the zombie-kills panel; it
				// only runs RefreshEncampmentManager(true), so the panel's visibility for those
				// buildings is left to earlier state or to that call. Every other building has the
				// panel hidden here.
				switch (buildingNumber) {
                case 4:
                case 6:
                case 7:
                    RefreshEncampmentManager(true);
                    break;
                default:
                    EncampmentZombieKillsPanel.SetActive(false);
                    break;
				}
                // Building 1 gets the watch-tower panel, which RefreshWatchTowerPanel fills.
                if (buildingNumber == 1)
                {
                    //watch tower
                    EncampmentWatchTowerPanel.SetActive(true);
                    RefreshWatchTowerPanel();
                    RefreshEncampmentManager(true);
                }
                else
                {
                    EncampmentWatchTowerPanel.SetActive(false);
                }

                // Building 8 gets the recovery panel. This happens whether or not the
                // concrete-house upgrade exists, because the upgrade only changed the title and
                // child 3 above.
                if(buildingNumber == 8)
                {
                    //wood homes
                    EncampmentWoodHousesRecoverPanel.SetActive(true);
                    RefreshWoodHousesRecoverPanel();
                    RefreshEncampmentManager(true);
                }
                else
                {
                    EncampmentWoodHousesRecoverPanel.SetActive(false);
                }
            }
        }
        else
        {
            // The building is not owned. Only a return value of exactly 1 counts as under
            // construction, and any other value is handled as not started and falls through to the
            // build view.
            if (auxCurrentLocation.GetComponent<Location>().GetIsBuildingThisBuilding(currentEncampmentBuildingOpen) == 1)
            {
                //is building this item
                EncampmentAssignWorkersBuild.SetActive(true);
                EncampmentBuildingsBuildPanel.SetActive(false);
                EncampmentRepairPanel.SetActive(false);
                // While construction is in progress, the upgrade option and every function and
                // repair panel are hidden, leaving only the worker-assignment panel.
                EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(false);
                EncampmentArmouryPanel.SetActive(false);
                EncampmentTrainStatPanel.SetActive(false);
                EncampmentRadioPanel.SetActive(false);
                EncampmentElectricFencePanel.SetActive(false);
                EncampmentWatchTowerPanel.SetActive(false);
                EncampmentWoodHousesRecoverPanel.SetActive(false);
                EncampmentZombieKillsPanel.SetActive(false);

                // The assignment panel is filled for currentEncampmentBuildingOpen, then
                // RefreshEncampmentManager(true) runs as it does for the other interactive panels.
                RefreshEncampmentAssignToBuildPanel();
                RefreshEncampmentManager(true);
            }
            else
            {
                // The building is neither owned nor being built, so every function panel is closed
                // and only the build panel with its costs is offered.
                EncampmentRepairPanel.SetActive(false);
                EncampmentAssignWorkersBuild.SetActive(false);
                EncampmentArmouryPanel.SetActive(false);
                EncampmentTrainStatPanel.SetActive(false);
                EncampmentWatchTowerPanel.SetActive(false);
                EncampmentWoodHousesRecoverPanel.SetActive(false);
                EncampmentZombieKillsPanel.SetActive(false);
                EncampmentRadioPanel.SetActive(false);
                EncampmentElectricFencePanel.SetActive(false);

                EncampmentBuildingsBuildPanel.SetActive(true);
                RefreshBuildCosts(currentEncampmentBuildingOpen);
                // Child 3 is hidden again here, after cases 3 and 8 may have shown it. The upgrade
                // option therefore stays visible only for an owned building in good condition.
                EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(false);
            }
        }
        // The upgrade panel is closed at the end of every path, so a new building selection always
        // starts with it hidden.
        EncampmentUpgradeBuildingPanel.SetActive(false);
    }
}
