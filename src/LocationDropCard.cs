/*
 * Handles a character card dropped onto a location zone in the open location panel. The dragged
 * character of the selected group is set to explore this zone of the location that
 * MapGenerator.ReturnLocationIndex currently gives, and then the location panel and group info are
 * refreshed. GameManager and MapGenerator are found by tag in Awake. The drop relies on
 * GameManager's drag flag and dragged-card index being set before it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LocationDropCard : MonoBehaviour, IDropHandler
{
    private GameManager gameManager;
    private MapGenerator mapGenerator;
    private GameObject canvas;
    /// <summary>
    /// Zone number written into the character as both its current and its last exploring zone when
    /// a card is dropped here.
    /// </summary>
    public int currentLocationZone;

    private void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        canvas = GameObject.FindGameObjectWithTag("canvas");
    }

    public void OnDrop(PointerEventData eventData)
    {
        // Drops are ignored unless a character card drag is in progress and the location panel is
        // shown. The flag is cleared first, so one drag is applied only once.
        if (gameManager.isDraggingCharacterCard && gameManager.LocationPanel.activeSelf == true)
        {
            gameManager.isDraggingCharacterCard = false;
            
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].SetCurrentLocationZoneExploring(currentLocationZone);
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].SetTypeOfLocationExploring(mapGenerator.GetListOfLocations()[mapGenerator.ReturnLocationIndex()].GetComponent<Location>().GetTypeOfLocation());
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].SetIndexOfCurrentLocation(mapGenerator.ReturnLocationIndex());
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].LastLocationZoneExploring = currentLocationZone;
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].LastTypeOfLocationExploring = mapGenerator.GetListOfLocations()[mapGenerator.ReturnLocationIndex()].GetComponent<Location>().GetTypeOfLocation();
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].LastIndexOfCurrentLocation = mapGenerator.ReturnLocationIndex();
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = CharacterStats.Job.exploring;
            gameManager.RefreshLocationPanel();

            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
    }
}
