/*
 * Assigns the dragged character of the selected group to train the stat set on this drop zone. The
 * character's stat cap is checked first, then the zone's capacity, then that a card is actually
 * being dragged. The job is set and the panels refreshed only when all three checks pass.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

public class AssignTrainStatsDropCard : MonoBehaviour, IDropHandler
{
    public int stat;
    private GameManager gameManager;
    private MapGenerator mapGenerator;
    private GameObject canvas;


    void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        canvas = GameObject.FindGameObjectWithTag("canvas");
    }

    public void OnDrop(PointerEventData eventData)
    {
        // The character is indexed before isDraggingCharacterCard is checked, so the dragged index
        // must be valid on every drop.
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].IsCharacterFullInStat(stat))
        {
            if (!gameManager.LocationDropZoneTrainStatFull(stat))
            {
                if (gameManager.isDraggingCharacterCard)
                {
                    Debug.Log("Dropou carta no train stat mode mode!");
                    gameManager.isDraggingCharacterCard = false;
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = CharacterStats.Job.training;
                    // currentBuildingWorking holds the stat number here, not a building index.
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentBuildingWorking = stat;

                    gameManager.RefreshEncampmentTrainStatPanel();
                    gameManager.RefreshEncampmentManager(true);
                    gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                }
            }
        }
        else
        {
            // Only a capped stat gives feedback; a full zone, or a drop with no drag in progress,
            // does nothing.
            gameManager.SetMessageCharacterMaximumStat(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged],stat);
        }
    }
}
