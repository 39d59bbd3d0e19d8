/*
 * Drives a debug cheats menu. Its button handlers open nested panels and apply cheats through a
 * MapGenerator and a GameManager that are found in Awake. SetPanel records the open panel in
 * currentPanel, and SetBack reads it to step back one level, so the two must stay in step. Most
 * survivor cheats act on the map's selected character group, and some also act on the card
 * selected in the GameManager. They then refresh the shown group info and post a console message.
 * Toggle cheats flip a flag and rewrite a label found by child position inside their panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class CheatsScript : MonoBehaviour
{
    
    private GameManager gameManager;
    private MapGenerator mapGenerator;

    /// <summary>
    /// Which panel is open: 0 is the top cheats menu, 1 survivor, 2 inventory (entered from 1), 3
    /// to 6 the item category panels (entered from 2), and 7 encampment, 8 zombies and 9 events
    /// (entered from the menu).
    /// </summary>
    private int currentPanel;

    //Public Variables
    public GameObject ButtonBack;

    public  GameObject CheatsPanelMenu;

    public GameObject SurvivorCheatsPanel;
    public GameObject SurvivorInventoryPanel;
    public GameObject SurvivorWeaponsPanel;
    public GameObject SurvivorClothingAcessoriesPanel;
    public GameObject SurvivorResourcesPanel;
    public GameObject SurvivorFoodMedicalPanel;
    public GameObject EncampmentCheatsPanel;
    public GameObject ZombieCheatsPanel;
    public GameObject EventCheatsPanel;


    private void Awake()
    {
        // FindGameObjectWithTag returns null when no object has the tag, so objects tagged
        // "generator" and "manager" carrying these components must already be in the scene, or
        // these lines throw.
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        gameManager= GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
      
    }


    /// <summary>
    /// Opens one level deeper: each case hides only the panel it is entered from, then shows the
    /// target and the back button. SetPanel(3) to (6) hide just the inventory panel, so they belong
    /// on buttons inside that panel. Values outside 1 to 9 still change currentPanel but switch no
    /// panels, and SetBack then does nothing for them.
    /// </summary>
    public void SetPanel(int value)
    {
        currentPanel = value;

        switch (value)
        {

            //Survivor Panel
            case 1:
                CheatsPanelMenu.SetActive(false);
                SurvivorCheatsPanel.SetActive(true);
                ButtonBack.SetActive(true);
                break;

            //INVENTORY
            case 2:
                SurvivorCheatsPanel.SetActive(false);
                SurvivorInventoryPanel.SetActive(true);
                ButtonBack.SetActive(true);
                break;

            //WEAPONS
            case 3:
                SurvivorInventoryPanel.SetActive(false);
                SurvivorWeaponsPanel.SetActive(true);
                ButtonBack.SetActive(true);
                break;
            //Clothing of other
            case 4:
                SurvivorInventoryPanel.SetActive(false);
                SurvivorClothingAcessoriesPanel.SetActive(true);
                ButtonBack.SetActive(true);
                break;

            //Resources
            case 5:
                SurvivorInventoryPanel.SetActive(false);
                SurvivorResourcesPanel.SetActive(true);
                ButtonBack.SetActive(true);
                break;

            //FOOD AND DRINK
            case 6:
                SurvivorInventoryPanel.SetActive(false);
                SurvivorFoodMedicalPanel.SetActive(true);
                ButtonBack.SetActive(true);
                break;
            
            //Encampment
            case 7:
                CheatsPanelMenu.SetActive(false);
                EncampmentCheatsPanel.SetActive(true);
                ButtonBack.SetActive(true);
                break;

            //Zombies
            case 8:
                CheatsPanelMenu.SetActive(false);
                ZombieCheatsPanel.SetActive(true);
                ButtonBack.SetActive(true);
                break;

            //Events
            case 9:
                CheatsPanelMenu.SetActive(false);
                EventCheatsPanel.SetActive(true);
                ButtonBack.SetActive(true);
                break;

        }
    }



    /// <summary>
    /// Undoes SetPanel for the panel in currentPanel: it shows that panel's parent, hides the panel
    /// and sets currentPanel to the parent's number. For example, 5 goes back to 2, then 2 to 1,
    /// then 1 to 0. The back button is hidden only on the way back to the top menu (0). When
    /// currentPanel is 0 or any unmatched value, nothing happens.
    /// </summary>
    public void SetBack() {


        switch (currentPanel) { 
        
           //Survivor Panel
            case 1:
                ButtonBack.SetActive(false);
                CheatsPanelMenu.SetActive(true);
                SurvivorCheatsPanel.SetActive(false);
                currentPanel = 0;
                break;

            //Inventory
            case 2:
                SurvivorCheatsPanel.SetActive(true);
                SurvivorInventoryPanel.SetActive(false);
                currentPanel = 1;
                break;

            //WEAPONS
            case 3:
                SurvivorInventoryPanel.SetActive(true);
                SurvivorWeaponsPanel.SetActive(false);
                currentPanel = 2;
                break;
            //Clothing of other
            case 4:
                SurvivorInventoryPanel.SetActive(true);
                SurvivorClothingAcessoriesPanel.SetActive(false);
                currentPanel = 2;
                break;

            //Resources
            case 5:
                SurvivorInventoryPanel.SetActive(true);
                SurvivorResourcesPanel.SetActive(false);
                currentPanel = 2;
                break;

            //FOOD AND DRINK
            case 6:
                SurvivorInventoryPanel.SetActive(true);
                SurvivorFoodMedicalPanel.SetActive(false);
                currentPanel = 2;
                break;

            //Encampment
            case 7:
                ButtonBack.SetActive(false);
                CheatsPanelMenu.SetActive(true);
                EncampmentCheatsPanel.SetActive(false);
                currentPanel = 0;
                break;

            //Zombies
            case 8:
                ButtonBack.SetActive(false);
                CheatsPanelMenu.SetActive(true);
                ZombieCheatsPanel.SetActive(false);
                currentPanel = 0;
                break;

            //Events
            case 9:
                ButtonBack.SetActive(false);
                CheatsPanelMenu.SetActive(true);
                EventCheatsPanel.SetActive(false);
                currentPanel = 0;
                break;

        }
    }

    //Select Survivor Group CHEATS
    public void LevelUp()
    {
        if (mapGenerator.selectedCharacterGroup != null)
        {

            // The character is picked by the GameManager's selected card index, used directly as
            // an index into the group's character list. -1 means no card is selected; then no
            // character changes, but the refresh and message below still run.
            if(gameManager.GetCurrentSelectedCardCharacterIndex() != -1)
            {
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].IncreaseCharLevel();

            }
          
            // Stats are refreshed before the group info so the shown values include the new level.
            gameManager.RefreshCharacterStats();
            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);

            gameManager.SetMessageFromConsole("Selected Character LEVEL UP");
        }
    }

    public void RestoreHealth()
    {
       
        // Uses the same group and card checks as LevelUp, but restores the character's HP.
        if (mapGenerator.selectedCharacterGroup != null)
        {
            if (gameManager.GetCurrentSelectedCardCharacterIndex() != -1)
            {
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].FullRestoreHP();
            }
            
            gameManager.RefreshCharacterStats();
            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);

            gameManager.SetMessageFromConsole("Selected Character Full Health");
        }
    }

    public void RestoreHunger()
    {
        if (mapGenerator.selectedCharacterGroup != null)
        {
            // Uses the same card check as LevelUp; here the character's hunger is fully restored.
            if (gameManager.GetCurrentSelectedCardCharacterIndex() != -1)
            {
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].FullRestoreHuanger();
            }

            gameManager.RefreshCharacterStats();
            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            gameManager.SetMessageFromConsole("Selected Character No Hunger");
        }
    }

    public void AddSurvivor()
    {
        if (mapGenerator.selectedCharacterGroup != null)
        {
            // Both checks use the same limit: the selected group's size and the player's total
            // survivor count must each be below GetCharacterMaxLimit. With a limit of 4, a group
            // of 2 while the player has 4 survivors in all gets no one, and no message is shown.
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count < gameManager.GetCharacterMaxLimit() &&
            mapGenerator.GetTotalNumberOfPlayerSurvivors() < gameManager.GetCharacterMaxLimit())
            {

                // The GameManager supplies the ID, and the group builds the new character from it.
                int IDToGenerate = gameManager.GeneratePossiblePlayerCharacterID();

                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(IDToGenerate);

                gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                gameManager.SetMessageFromConsole("Survivor Added");
            }
        }
    }


    public void SetItem(int itemID)
    {
        if (mapGenerator.selectedCharacterGroup != null)
        {
            // itemID is passed on without checks, so any validation is left to
            // GiveItemToGroupAccordingToID.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToID(itemID);

            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);

            gameManager.SetMessageFromConsole("Item added");
            // The inventory is refreshed after the group info so the new item appears in the
            // selected group's inventory view.
            gameManager.RefreshInventoryOfSelectedCharacterGroup(mapGenerator.selectedCharacterGroup);
        }
    }


    //ENCAMPMENT METHODS

    public void FullStock()
    {
        // Works only while the selected group stands in a player encampment. The location is
        // looked up from the group's current cell, so that cell must match a location on the map.
        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.IsInLocationPlayerEncampment(mapGenerator.selectedCharacterGroup))
        {
           mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().SetFullStock();
            gameManager.RefreshEncampmentManager(false);
            

        }
    }

    public void InstantBuild()
    {
        // Flips the map's instant building flag and relabels the button to show the new state.
        if (!mapGenerator.HasInstantBuilding())
        {
            mapGenerator.SetInstantBuilding(true);
           

            // The label is reached by child position (the panel's second child, then that child's
            // second child), so reordering those children in the hierarchy breaks this lookup.
            EncampmentCheatsPanel.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Instant Build ON";
        }
        else{
            
            mapGenerator.SetInstantBuilding(false);
            EncampmentCheatsPanel.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "Instant Build OFF";
        }
    }

    //Event cheats

    public void SetAlwaysEvents()
    {
        // Same toggle pattern as InstantBuild, but for the map's event test flag; here the label
        // sits under the panel's first child.
        if (!mapGenerator.GetTestForEvents())
        {
            mapGenerator.SetTestForEvents(true);
            EventCheatsPanel.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = "Always Events ON";
        }else{
            
            mapGenerator.SetTestForEvents(false);
            EventCheatsPanel.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = "Always Events OFF";
        }
    }


    //Zombie Cheats
    public void InfectAlways() {
        // Same toggle pattern, using the GameManager's always infected flag and a label under the
        // zombie panel's first child.
        if (!gameManager.GetAlwaysInfected())
        {
            gameManager.SetAlwaysInfected(true);
            ZombieCheatsPanel.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = "Infect Always ON";
        }
        else
        {

            gameManager.SetAlwaysInfected(false);
            ZombieCheatsPanel.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = "Infect Always OFF";
        }
    }

    public void SpawnNearby()
    {
        if (mapGenerator.selectedCharacterGroup != null)
        {
            // Asks the map for four zombies at the selected group's current cell. Without a
            // selection nothing spawns, and this cheat posts no console message.
            this.mapGenerator.SpawnNumberOfZombies(4, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
        }
    }

    


    public void SpawnBrute()
    {
        // Unlike SpawnNearby, this needs no selected group.
        mapGenerator.SpawnZombieBossBrute();
        gameManager.SetMessageFromConsole("Boss Spawned");
    }

    //Weather control
    public void SetRainLevel1() { 
        // Rain is set by level: 1 to 3 in these handlers, while SetRainLevel0 passes 0, which its
        // message reports as stopping the rain.
        mapGenerator.SetRainingLevel(1);
        gameManager.SetMessageFromConsole("Rain Level 1 Set");
    }

    public void SetRainLevel2()
    {
        mapGenerator.SetRainingLevel(2);
        gameManager.SetMessageFromConsole("Rain Level 2 Set");

    }

    public void SetRainLevel3()
    {
        mapGenerator.SetRainingLevel(3);
        gameManager.SetMessageFromConsole("Rain Level 3 Set");

    }

    public void SetRainLevel0()
    {
        mapGenerator.SetRainingLevel(0);
        gameManager.SetMessageFromConsole("Rain Stoppped");
    }
}
