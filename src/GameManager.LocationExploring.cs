/*
 * Drives the location exploring panel for the selected character group. SetLootTypeLocation shows
 * a fixed pattern of six loot icons for each location type. RefreshLocationPanel rebuilds the five
 * area card lists from scratch. It hides every card, then gives each exploring character the first
 * free card in the area matching its zone, and writes the clamped explored percentages. The
 * assign, remove and restore handlers edit the characters' job and location fields, then call
 * ShowAndRefreshCharacterGroupInfo and, in some cases, RefreshLocationPanel so the panel matches
 * the new state. The remaining handlers toggle button overlays and the drop zone highlight.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Sets each of the first six children of locationLoots (indices 0 to 5) visible or hidden by
    /// location type, so the object needs at least six children. Example: type 1 shows only child
    /// 3, and type 7 shows only child 0.
    /// </summary>
    void SetLootTypeLocation(GameObject locationLoots, int typeOfLocation)
    {
        // Children 0, 2 and 3 are the only icons any case tints, so they are the only ones reset
        // here; children 1, 4 and 5 keep whatever colour the prefab gives them.
        locationLoots.transform.GetChild(0).GetComponent<Image>().color = Color.white;
        locationLoots.transform.GetChild(2).GetComponent<Image>().color = Color.white;
        locationLoots.transform.GetChild(3).GetComponent<Image>().color = Color.white;
        // Each listed case sets all six active flags, so for types 0 to 18 the result does not
        // depend on which location was shown before.
        switch (typeOfLocation)
        {
            // An unknown location type leaves the icons shown exactly as the last location left them.
            default:
                break;

            // Types 0 and 17 give the same pattern, showing children 1, 2 and 5.
            case 0:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);

                break;

            // Types 1 and 10 give the same pattern, showing child 3 alone.
            case 1:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(true);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;

            case 2:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;

            case 3:
                locationLoots.transform.GetChild(0).gameObject.SetActive(true);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Type 4 shows children 2, 4 and 5, with child 2 dimmed to 65% grey.
            case 4:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                // Tints are reset before the switch, so an icon tinted here shows untinted when a
                // later location shows it without a tint.
                locationLoots.transform.GetChild(2).GetComponent<Image>().color = new Color(0.65f, 0.65f, 0.65f);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;
            // Type 5 uses the same icon as type 4 for child 2 but a darker 25% grey, with children
            // 1 and 5 also shown.
            case 5:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;
            // Type 6 is the one case that tints child 0; it shows children 0, 1, 2 and 5.
            case 6:
                locationLoots.transform.GetChild(0).gameObject.SetActive(true);
                locationLoots.transform.GetChild(0).GetComponent<Image>().color = new Color(0.65f, 0.65f, 0.65f);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;
            case 7:
                locationLoots.transform.GetChild(0).gameObject.SetActive(true);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Types 8 and 12 give the same pattern, showing children 1 and 2.
            case 8:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Type 9 shows children 3 and 4 and darkens child 3 to 25% grey; type 10 shows the
            // same child 3 untinted.
            case 9:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            case 10:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(true);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            case 11:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            case 12:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            case 13:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(true);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Types 14 and 16 give the same pattern, showing child 2 alone.
            case 14:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            case 15:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            case 16:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            case 17:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;
            // Type 18 shows children 0 and 4, with child 0 untinted because of the reset above.
            case 18:
                locationLoots.transform.GetChild(0).gameObject.SetActive(true);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
        }
    }
    /// <summary>
    /// Closes the location panel and its tutorial tooltip after the click sound starts. Character
    /// assignments and the drop zone selection are left unchanged.
    /// </summary>
    public void OnClick_CloseEnterLocation()
    {
        soundClickSelect.Play();
        this.LocationPanel.SetActive(false);
        TooltipsTutorialLocation.SetActive(false);
    }
    /// <summary>
    /// Press feedback uses child 1 of the button as its overlay, so the button needs at least two
    /// children; OnMouseUp_Button hides the same child.
    /// </summary>
    public void OnMouseDown_Button(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(1).gameObject.SetActive(true);
    }
    public void OnMouseUp_Button(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(1).gameObject.SetActive(false);
    }
    /// <summary>
    /// Hover feedback uses child 0, separate from the press overlay. A button can show both
    /// overlays at once while it is held under the cursor.
    /// </summary>
    public void OnMouseEnter_Button(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(true);
    }
    public void OnMouseExit_Button(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(false);
    }
    /// <summary>
    /// Rebuilds the card lists from the characters' current state rather than patching them.
    /// Callers can therefore change job or zone fields freely and then call this once.
    /// </summary>
    public void RefreshLocationPanel()
    {
        // Hides every card under child 4 of each area. SetAssignCharacterToExploreThis treats an
        // inactive card as a free slot, so without this pass cards from the previous refresh would
        // stay and new ones would stack after them.
        for (int i = 0; i < LocationAreaType1.transform.GetChild(4).childCount; i++)
        {
            LocationAreaType1.transform.GetChild(4).GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < LocationAreaType2.transform.GetChild(4).childCount; i++)
        {
            LocationAreaType2.transform.GetChild(4).GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < LocationAreaType3.transform.GetChild(4).childCount; i++)
        {
            LocationAreaType3.transform.GetChild(4).GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < LocationAreaType4.transform.GetChild(4).childCount; i++)
        {
            LocationAreaType4.transform.GetChild(4).GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < LocationAreaAction.transform.GetChild(4).childCount; i++)
        {
            LocationAreaAction.transform.GetChild(4).GetChild(i).gameObject.SetActive(false);
        }
        // Only characters whose job is exploring get a card. The zone value picks the area: 0 to 3
        // map to the four type areas and 4 to the action area. Any other zone, such as the -1
        // written on removal, gives no card.
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.exploring)
            {
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentLocationZoneExploring() == 0)
                {
                    SetAssignCharacterToExploreThis(LocationAreaType1.transform.GetChild(4).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentLocationZoneExploring() == 1)
                {
                    SetAssignCharacterToExploreThis(LocationAreaType2.transform.GetChild(4).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentLocationZoneExploring() == 2)
                {
                    SetAssignCharacterToExploreThis(LocationAreaType3.transform.GetChild(4).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentLocationZoneExploring() == 3)
                {
                    SetAssignCharacterToExploreThis(LocationAreaType4.transform.GetChild(4).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentLocationZoneExploring() == 4)
                {
                    SetAssignCharacterToExploreThis(LocationAreaAction.transform.GetChild(4).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]); 
                }
            }
        }

        // Four explored values are read, one per type area; the action area has no percentage
        // text.
        float explore1 = auxCurrentLocation.GetComponent<Location>().GetLocation1ExploredValue();
        float explore2 = auxCurrentLocation.GetComponent<Location>().GetLocation2ExploredValue();
        float explore3 = auxCurrentLocation.GetComponent<Location>().GetLocation3ExploredValue();
        float explore4 = auxCurrentLocation.GetComponent<Location>().GetLocation4ExploredValue();


        // The default caption has no trailing space, so a language value other than 0, 1 or 2
        // gives text like "Explored:42.4%".
        string caption = "Explored:";

        if (GetLanguage() == 0)
        {
            caption = "Explored: ";
        }
        if (GetLanguage() == 1)
        {
            caption = "Explorado: ";
        }
        if (GetLanguage() == 2)
        {
            caption = "Explorado: ";
        }


        // Values are capped at 100 but not floored, so a negative value would be shown as it is.
        if (explore1 > 100f)
        {
            explore1 = 100f;
        }
        if (explore2 > 100f)
        {
            explore2 = 100f;
        }
        if (explore3 > 100f)
        {
            explore3 = 100f;
        }
        if (explore4 > 100f)
        {
            explore4 = 100f;
        }

        // F1 keeps one decimal using the current culture's separator. Example: 42.37 gives
        // "Explored: 42.4%" in language 0, and 130 is capped first to give "Explored: 100.0%".
        LocationAreaType1.transform.GetChild(2).GetComponent<Text>().text = caption+explore1.ToString("F1")+"%";
        LocationAreaType2.transform.GetChild(2).GetComponent<Text>().text = caption+explore2.ToString("F1")+"%";
        LocationAreaType3.transform.GetChild(2).GetComponent<Text>().text = caption+explore3.ToString("F1")+"%";
        LocationAreaType4.transform.GetChild(2).GetComponent<Text>().text = caption+explore4.ToString("F1")+"%";

        // The action area is only switched on or off for location type 10. For other types this
        // method leaves its active state as it was, although its cards were still cleared above.
        if (auxCurrentLocation.GetComponent<Location>().GetTypeOfLocation() == 10)
        {
            // The area is shown only while quest entry 2 is exactly 100 and entry 3 is exactly 0.
            // RefreshLocationActionArea(0) then fills its content.
            if (GetQuests()[2] == 100 && GetQuests()[3] == 0)
            {
                LocationAreaAction.SetActive(true);
                RefreshLocationActionArea(0);
            }
            else
            {
                LocationAreaAction.SetActive(false);
            }
        }

        

    }
    /// <summary>
    /// Places one character on the first inactive card of the given list. If every card is already
    /// active, the character gets no card and nothing signals it.
    /// </summary>
    void SetAssignCharacterToExploreThis(GameObject LocationTypeAreaListOfCards, CharacterStats thisChar)
    {
        // The task label is localised from the language field; any other language value keeps the
        // English default.
        string tipoDeTarea="Cleaning";

        if (language == 0)
        {
            tipoDeTarea = "Cleaning";
        }
        if (language == 1)
        {
            tipoDeTarea = "Limpiando";
        }
        if (language == 2)
        {
            tipoDeTarea = "Limpando";
        }

        for (int i = 0; i < LocationTypeAreaListOfCards.transform.childCount; i++)
        {
            if(LocationTypeAreaListOfCards.transform.GetChild(i).gameObject.activeSelf == false)
            {
                LocationTypeAreaListOfCards.transform.GetChild(i).gameObject.SetActive(true);

                // The label is only written for zone type 19. Other cards keep whatever text child
                // 1 held from an earlier use, since the refresh only deactivates cards.
                if (thisChar.GetLocationZoneType() == 19)
                {
                    LocationTypeAreaListOfCards.transform.GetChild(i).transform.GetChild(1).GetComponent<Text>().text = tipoDeTarea;
                }

                
                
                // Child 0 of the card holds the portrait, and child 1 holds the label.
                SetCorrectPortrait(thisChar.characterID, LocationTypeAreaListOfCards.transform.GetChild(i).GetChild(0).gameObject);

                // The card stores the character's ID, not its list position.
                // PressLocationRemoveCharacterFromExploring takes an ID and resolves it through
                // GetCharacterWithId.
                LocationTypeAreaListOfCards.transform.GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard = thisChar.characterID;

                // Stops after the first free card so each call fills exactly one card.
                break;
            }
        }
    }
    /// <summary>
    /// Takes a character ID and, if a match is found in the selected group, clears its exploring
    /// job. It also sets its location type, location index and zone to -1.
    /// </summary>
    public void PressLocationRemoveCharacterFromExploring(int idOfCharacter)
    {
        int indexOfCaracter = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCharacterWithId(idOfCharacter);

        // GetCharacterWithId returns -1 when no character has that ID; in that case no character
        // data changes.
        if (indexOfCaracter != -1)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCaracter].currentJob = CharacterStats.Job.none;
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCaracter].SetTypeOfLocationExploring(-1);
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCaracter].SetIndexOfCurrentLocation(-1);
            // A zone of -1 matches none of the areas in RefreshLocationPanel, so the character's
            // card is not recreated.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCaracter].SetCurrentLocationZoneExploring(-1);
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }

        // The panel is refreshed even when the ID was not found, so a stale card is still cleared.
        RefreshLocationPanel();
    }
    /// <summary>
    /// Restores the last exploring setup for the current location. Any character whose last
    /// location index equals the map's current location index gets its last zone, location type and
    /// location index back, and is set to exploring.
    /// </summary>
    public void PressLastLayoutExplore()
    {

        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            // Matching checks only the last location index, so a character with another job is
            // switched to exploring if it last explored here.
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].LastIndexOfCurrentLocation == mapGenerator.ReturnLocationIndex())
            {
                // The Last... fields are read only, never written here, so pressing this twice
                // gives the same result.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetCurrentLocationZoneExploring(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].LastLocationZoneExploring);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetTypeOfLocationExploring(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].LastTypeOfLocationExploring);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetIndexOfCurrentLocation(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].LastIndexOfCurrentLocation);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob = CharacterStats.Job.exploring;
                // The group info is refreshed once per restored character and once more after the
                // loop, so it is also updated when nothing matched.
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            }
        }

        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        RefreshLocationPanel();
    }
    /// <summary>
    /// Stores the chosen drop zone and shows child 5, the highlight, on the matching area only.
    /// Zones 0 to 3 are the type areas and 4 is the action area.
    /// </summary>
    public void SelectLocationDropZone(int locationDropZoneSelected)
    {

        // The value is stored before any range check. A value outside 0 to 4 is still stored, but
        // every highlight is left as it was.
        selectedLocationDropZone = locationDropZoneSelected;

        if(locationDropZoneSelected == 0)
        {
            this.LocationAreaType1.transform.GetChild(5).gameObject.SetActive(true);
            this.LocationAreaType2.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType3.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType4.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaAction.transform.GetChild(5).gameObject.SetActive(false);


        }
        if (locationDropZoneSelected == 1)
        {
            this.LocationAreaType1.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType2.transform.GetChild(5).gameObject.SetActive(true);
            this.LocationAreaType3.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType4.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaAction.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (locationDropZoneSelected == 2)
        {
            this.LocationAreaType1.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType2.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType3.transform.GetChild(5).gameObject.SetActive(true);
            this.LocationAreaType4.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaAction.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (locationDropZoneSelected == 3)
        {
            this.LocationAreaType1.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType2.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType3.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType4.transform.GetChild(5).gameObject.SetActive(true);
            this.LocationAreaAction.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (locationDropZoneSelected == 4)
        {
            this.LocationAreaType1.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType2.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType3.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaType4.transform.GetChild(5).gameObject.SetActive(false);
            this.LocationAreaAction.transform.GetChild(5).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Takes a position in the selected group's character list, not an ID. It sets that character
    /// to explore, or clears the exploring job, depending on isCharacterSetToExplore.
    /// </summary>
    void SetCharacterToExplore(int indexOfCharacter)
    {
        if(isCharacterSetToExplore(indexOfCharacter))
        {
            int dropDownValue;
            // The dropdown value is offset by one to give the zone. Example: value 1 gives zone 0,
            // the first type area, and value 0 gives zone -1, which RefreshLocationPanel never
            // shows.
            dropDownValue = GetCurrentDropdownValue(indexOfCharacter);
            dropDownValue = dropDownValue - 1;

            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].SetCurrentLocationZoneExploring(dropDownValue);
            // The dropdown is picked by the type of auxCurrentLocation, while the stored type and
            // index come from the map's location list at ReturnLocationIndex. Both need to refer
            // to the same location for the data to agree.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].SetTypeOfLocationExploring(mapGenerator.GetListOfLocations()[mapGenerator.ReturnLocationIndex()].GetComponent<Location>().GetTypeOfLocation());
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].SetIndexOfCurrentLocation(mapGenerator.ReturnLocationIndex());
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].currentJob = CharacterStats.Job.exploring;
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
        else
        {
            // The else branch only resets the job. Zone, location type and location index keep
            // their earlier values, and the location panel is not refreshed here.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].currentJob = CharacterStats.Job.none;
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
    }
    /// <summary>
    /// Reads the zone dropdown for one row of LocationCharacterList. The row is picked by
    /// indexOfCharacter, so the rows must follow the group's character list order.
    /// </summary>
    public int GetCurrentDropdownValue(int indexOfCharacter)
    {
        // For location types 0 to 7 the dropdown sits at child index type + 2. Example: type 3
        // reads child 5.
        switch (auxCurrentLocation.GetComponent<Location>().GetTypeOfLocation())
        {
            case 0:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(2).GetComponent<Dropdown>().value;
            case 1:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(3).GetComponent<Dropdown>().value;
            case 2:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(4).GetComponent<Dropdown>().value;
            case 3:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(5).GetComponent<Dropdown>().value;
            case 4:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(6).GetComponent<Dropdown>().value;
            case 5:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(7).GetComponent<Dropdown>().value;
            case 6:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(8).GetComponent<Dropdown>().value;
            case 7:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(9).GetComponent<Dropdown>().value;
        }

        // Any other location type returns 1, which SetCharacterToExplore turns into zone 0, the
        // first type area.
        return 1;
    }
}
