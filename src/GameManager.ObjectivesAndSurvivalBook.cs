/*
 * Drives a three-tab information panel on the GameManager: objectives, survivor groups with
 * locations, and a rules book. PressExtraInfoButton marks the chosen tab and calls its refresh
 * method, which shows that tab's holder and hides the other two. Group and location rows are
 * created from prefabs only when more are needed and are then reused, with the counts kept in
 * currentGroupsCreated and currentLocationsInfoCreated, so those counters must match the children
 * under each content transform. Every UI element is found by fixed child index, so the scene
 * hierarchy order is part of the contract. The rules tab keeps currentRuleOpen so reopening it
 * restores the last rule shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using System.IO.Compression;
using System.Xml.Serialization;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Opens the panel and switches to tab infoToShow: 0 for objectives, 1 for groups and
    /// locations, 2 for the rules book. Any other value opens the panel but changes no marker and
    /// refreshes nothing. Children 4, 5 and 6 of the panel are the tab buttons, and child 1 of each
    /// is the selected marker, so exactly one marker is left on for a valid tab.
    /// </summary>
    public void PressExtraInfoButton(int infoToShow)
    {
        soundClickSelect.Play();        
        ExtraInformationPanel.SetActive(true);
        // The quests button stops flashing on every press, whichever tab is chosen.
        ButtonQuests.transform.GetChild(1).GetComponent<ColorFlash>().StopFlashingColor();

        if (infoToShow == 0)
        {
            ExtraInformationPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(true);
            ExtraInformationPanel.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(6).GetChild(1).gameObject.SetActive(false);            
            RefreshObjectivesHolder();
            // A value of -1 means no quest is selected. SelectedQuest runs after
            // RefreshObjectivesHolder, which hides the detail panel at child 2, so the chosen
            // quest is reapplied after that reset and not before it.
            if(mainQuestSelected != -1)
            {
                SelectedQuest(mainQuestSelected);
            }            
        }

        if(infoToShow == 1)
        {
            ExtraInformationPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(5).GetChild(1).gameObject.SetActive(true);
            ExtraInformationPanel.transform.GetChild(6).GetChild(1).gameObject.SetActive(false);
            RefreshGroupsLocationsHolder();
        }

        if (infoToShow == 2)
        {
            ExtraInformationPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(6).GetChild(1).gameObject.SetActive(true);
            RefreshSurvivalBook();
        }
    }    

    /// <summary>
    /// Two quest rows sit under a deep fixed path. Child 2 of each row is toggled from the quest
    /// state array, and child 1 of each row gets its name from GetQuestNameBy.
    /// </summary>
    void RefreshObjectivesHolder()
    {
        ExtraInfoObjectiveHolder.SetActive(true);
        ExtraInfoGroupsLocationHolder.SetActive(false);
        ExtraInfoSurvivalBookHolder.SetActive(false);

        // The detail panel is hidden on every refresh. Only a later SelectedQuest call in
        // PressExtraInfoButton brings a selection back.
        ExtraInfoObjectiveHolder.transform.GetChild(2).gameObject.SetActive(false); // panel with objective info.        

        // GetQuests() must have at least seven entries. Row 0's child 2 is shown whenever entry 5
        // is non-zero, while row 1's child 2 is shown only when entry 6 equals exactly 6.
        if (GetQuests()[5] == 0)
        {
            ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(2).gameObject.SetActive(false);
        }
        else
        {
            ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(2).gameObject.SetActive(true);
        }

        if (GetQuests()[6] == 6)
        {
            ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(2).gameObject.SetActive(true);
        }
        else
        {
            ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(2).gameObject.SetActive(false);
        }        

        ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetComponent<Text>().text = GetQuestNameBy(0);
        ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(1).GetComponent<Text>().text = GetQuestNameBy(1);        
    }

    void RefreshGroupsLocationsHolder()
    {        
        // Languages 0, 1 and 2 each set a prefix. Any other value leaves it empty, so the explored
        // text becomes just the percentage, for example "42.5%".
        string textExploredName = "";
        if (language == 0)
        {
            textExploredName = "Explored: ";
        }
        if (language == 1)
        {
            textExploredName = "Explorado: ";
        }
        if (language == 2)
        {
            textExploredName = "Explorado: ";
        }

        ExtraInfoObjectiveHolder.SetActive(false);
        ExtraInfoGroupsLocationHolder.SetActive(true);
        ExtraInfoSurvivalBookHolder.SetActive(false);        

        // Every existing group row is hidden first. Later steps only set visibility for rows
        // reached by posCounter, so leftover rows beyond the current number of matching groups
        // stay hidden.
        for(int i=0; i < ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).transform.childCount; i++)
        {
            ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(false);
        }            

        int posCounter = 0;

        // Only groups that are active and enabled and belong to the npcSurvivor faction get a row.
        // posCounter is the row index among those groups, not the index into
        // listOfCharacterGroups.
        for (int i = 0;  i < mapGenerator.listOfCharacterGroups.Count; i++)
        {
            if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().isActiveAndEnabled && mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor)
            {                
                // A new row is needed once posCounter reaches the number already built. SetParent
                // adds the instance as the last child, so GetChild(posCounter) addresses it. For
                // example, with 2 rows built, the third matching group has posCounter 2 and
                // creates child 2.
                if (posCounter >= currentGroupsCreated)
                {
                    
                    GameObject individualGroupInfo = Instantiate(GroupInformationPrefab, new Vector3(0, 0, 0), Quaternion.identity);
                    individualGroupInfo.transform.SetParent(ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).transform);
                    // SetParent keeps world scale by default, which can change the local scale
                    // under a scaled canvas. Resetting to 1 makes new rows match the reused ones.
                    individualGroupInfo.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

                    // numberOfZombies is used as an index into both gangFlagSprites and
                    // survivorGroupNames, so it must be in range for both arrays.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(0).GetComponent<Image>().sprite = gangFlagSprites[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies];                    
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(1).GetComponent<Text>().text = survivorGroupNames[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies];
                    // The marker's x position is reputation minus 50, so reputation 0 gives -50,
                    // 50 gives 0 and 80 gives 30. The y position is fixed at -12.5.
                    int newXPos = mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation - 50;
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(newXPos, -12.5f);
                    // indexOfGroup holds the index into listOfCharacterGroups, which can differ
                    // from the row index when non-matching groups come earlier in the list.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(7).GetComponent<NPCGroupsInfo>().indexOfGroup = i;                    

                    // Stance bands are [0,40) for stance 0 in dark red, [40,80) for stance 1 in
                    // grey and 80 or more for stance 2 in teal. A negative reputation matches no
                    // band, so the row keeps its previous text and colour and currentStance is not
                    // changed. After the loop, currentStance holds the stance of the last matching
                    // group in a band.
                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 0 && mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation < 40)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0, 0);
                        currentStance = 0;
                    }

                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 40 && mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation < 80)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f);
                        currentStance = 1;
                    }

                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 80 )
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().color = new Color(0, 0.5f, 0.5f);
                        currentStance = 2;
                    }

                    // A row is shown only when the fog hex on the group's home cell is inactive.
                    // currentHomePoint must be a key or index that GetGrid() accepts.
                    if (!mapGenerator.GetGrid()[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentHomePoint].GetComponent<WalkableNodeCell>().fogHex.activeSelf)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).gameObject.SetActive(true);
                    }
                    else
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).gameObject.SetActive(false);
                    }

                    // The counter grows only in the create branch, so on later refreshes this row
                    // takes the reuse branch.
                    currentGroupsCreated++;                    
                }
                else
                {                    
                    // The reuse branch repeats the create branch's fills for an existing row. Both
                    // branches must be changed together, or new and reused rows will drift apart.
                    if (!mapGenerator.GetGrid()[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentHomePoint].GetComponent<WalkableNodeCell>().fogHex.activeSelf)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).gameObject.SetActive(true);
                    }
                    else
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).gameObject.SetActive(false);
                    }

                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(0).GetComponent<Image>().sprite = gangFlagSprites[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies];
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(1).GetComponent<Text>().text = survivorGroupNames[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies];
                    int newXPos = mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation - 50;
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(newXPos, -12.5f);
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(7).GetComponent<NPCGroupsInfo>().indexOfGroup = i;

                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 0 && mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation < 40)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0, 0);
                        currentStance = 0;
                    }

                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 40 && mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation < 80)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f);
                        currentStance = 1;
                    }

                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 80)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(posCounter).GetChild(6).GetComponent<Text>().color = new Color(0, 0.5f, 0.5f);
                        currentStance = 2;
                    }
                }

                // posCounter advances only for matching groups, so row indices stay contiguous.
                posCounter = posCounter + 1;
            }            
        }


        // All location rows are hidden before rebuilding, for the same reason as the group rows.
        for (int i = 0; i < ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).transform.childCount; i++)
        {
            ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(false);
        }

        // The order is the first type 5 location only, then every location that is neither type 5
        // nor type 9. For example, types [3,5,9,5,1] give the order [5,3,1]: the second type 5 and
        // the type 9 location are left out.
        List<GameObject> locationsOrderedForMap = new List<GameObject>();

        for (int i = 0; i < mapGenerator.GetListOfLocations().Count; i++)
        {
            if (mapGenerator.GetListOfLocations()[i].GetComponent<Location>().GetTypeOfLocation() == 5)
            {
                locationsOrderedForMap.Add(mapGenerator.GetListOfLocations()[i]);
                break;
            }
        }

        for (int i = 0; i < mapGenerator.GetListOfLocations().Count; i++)
        {
            if (mapGenerator.GetListOfLocations()[i].GetComponent<Location>().GetTypeOfLocation() != 5 && mapGenerator.GetListOfLocations()[i].GetComponent<Location>().GetTypeOfLocation() != 9)
            {
                locationsOrderedForMap.Add(mapGenerator.GetListOfLocations()[i]);
            }
        }

            // Same lazy create-or-reuse pattern as the groups, with i as the row index and
            // currentLocationsInfoCreated as the count of rows built.
            for (int i = 0; i < locationsOrderedForMap.Count; i++)
        {                
            if (i >= currentLocationsInfoCreated)
            {
                    GameObject individualLocationInfo = Instantiate(LocationInformationPrefab, new Vector3(0, 0, 0), Quaternion.identity);
                    individualLocationInfo.transform.SetParent(ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).transform);
                    individualLocationInfo.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        
                    // The icon and name are copied from the location's world-space informationUI,
                    // whose child 4 must hold a SpriteRenderer and child 5 a TextMeshPro.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetComponent<Image>().sprite = locationsOrderedForMap[i].GetComponent<Location>().informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite;
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(1).GetComponent<Text>().text = locationsOrderedForMap[i].GetComponent<Location>().informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text;

                    // The type 5 entry shows no explored text. Other entries show the prefix and
                    // one decimal, for example "Explored: 42.5%". F1 follows the current culture,
                    // so the decimal separator may be a comma.
                    if (locationsOrderedForMap[i].GetComponent<Location>().GetTypeOfLocation() != 5)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(2).GetComponent<Text>().text = textExploredName + locationsOrderedForMap[i].GetComponent<Location>().GetPercentageOfExploredLocation().ToString("F1") + "%";
                    }
                    else
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(2).GetComponent<Text>().text = "";
                    }
                    

                    // The row's click target gets the location's locationPosition, not its index
                    // in locationsOrderedForMap.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(3).GetComponent<LocationInfo>().indexOfLocation = locationsOrderedForMap[i].GetComponent<Location>().locationPosition;

                    // Visibility depends on the fog hex at myPointyHexPoint, which must be a valid
                    // grid key, together with the type 9 check.
                    if (!mapGenerator.GetGrid()[locationsOrderedForMap[i].GetComponent<Location>().myPointyHexPoint].GetComponent<WalkableNodeCell>().fogHex.activeSelf && locationsOrderedForMap[i].GetComponent<Location>().GetTypeOfLocation() != 9)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {                        
                        ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(false);
                    }

                // The counter grows only when a row is built, which keeps later refreshes on the
                // reuse branch for it.
                currentLocationsInfoCreated++;
            }
            else
            {
                    // The reuse branch mirrors the create branch's fills and visibility, so edits
                    // must be applied to both.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetComponent<Image>().sprite = locationsOrderedForMap[i].GetComponent<Location>().informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite;
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(1).GetComponent<Text>().text = locationsOrderedForMap[i].GetComponent<Location>().informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text;

                    if (locationsOrderedForMap[i].GetComponent<Location>().GetTypeOfLocation() != 5)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(2).GetComponent<Text>().text = textExploredName + locationsOrderedForMap[i].GetComponent<Location>().GetPercentageOfExploredLocation().ToString("F1") + "%";
                    }
                    else
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(2).GetComponent<Text>().text = "";
                    }
                        

                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(3).GetComponent<LocationInfo>().indexOfLocation = locationsOrderedForMap[i].GetComponent<Location>().locationPosition;

                    if (!mapGenerator.GetGrid()[locationsOrderedForMap[i].GetComponent<Location>().myPointyHexPoint].GetComponent<WalkableNodeCell>().fogHex.activeSelf && locationsOrderedForMap[i].GetComponent<Location>().GetTypeOfLocation() != 9)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {                        
                        ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(false);
                    }
            }
                
        }
    }

    /// <summary>
    /// Returns a localized objective name for ids 0 and 1 in languages 0, 1 and 2. Any other id or
    /// language returns an empty string.
    /// </summary>
    string GetQuestNameBy(int questNameInt)
    {
        string gameObjectiveName = "";

        switch (questNameInt)
        {
            case 0:
                if (language == 0)
                {
                    gameObjectiveName = "Military Rescue";
                }                    
                if (language == 1)
                {
                    gameObjectiveName = "Rescate militar";
                }                   
                if (language == 2)
                {
                    gameObjectiveName = "Resgate militar";
                }                   
                break;

            case 1:
                if (language == 0)
                {
                    gameObjectiveName = "Civilian Rescue";
                }                    
                if (language == 1)
                {
                    gameObjectiveName = "Rescate Civil";
                }                   
                if (language == 2)
                {
                    gameObjectiveName = "Resgate Civil";
                }                    
                break;
        }

        return gameObjectiveName;
    }

    /// <summary>
    /// Shows only the rules holder. When a rule was opened before, it is shown again. With
    /// currentRuleOpen at -1, the markers and info panels keep whatever state they had.
    /// </summary>
    void RefreshSurvivalBook()
    {
        ExtraInfoObjectiveHolder.SetActive(false);
        ExtraInfoGroupsLocationHolder.SetActive(false);
        ExtraInfoSurvivalBookHolder.SetActive(true);

        if(currentRuleOpen != -1)
        {
            RefreshWithRuleNumber(currentRuleOpen);
        }
    }

    /// <summary>
    /// Stores the choice before showing it, so RefreshSurvivalBook can reopen the same rule the
    /// next time the tab is selected.
    /// </summary>
    public void PressSurvivalBookRule(int ruleNumber)
    {
        soundClickSelect.Play();
        currentRuleOpen = ruleNumber;
        RefreshWithRuleNumber(ruleNumber);
    }

    /// <summary>
    /// Clears the selected marker on every list entry and hides every info panel, then shows both
    /// for ruleNumber. The list children and the GameRulesPanelWithInfosContent array must be in
    /// the same order. A ruleNumber out of range for either one throws before anything is shown,
    /// leaving all rules hidden.
    /// </summary>
    void RefreshWithRuleNumber(int ruleNumber)
    {
        for (int i = 0; i < GameRulesListContent.transform.childCount; i++)
        {
            GameRulesListContent.transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
        }

        for (int i = 0; i < GameRulesPanelWithInfosContent.Length; i++)
        {
            GameRulesPanelWithInfosContent[i].gameObject.SetActive(false);
        }

        GameRulesListContent.transform.GetChild(ruleNumber).GetChild(1).gameObject.SetActive(true);
        GameRulesPanelWithInfosContent[ruleNumber].gameObject.SetActive(true);
    }
}
