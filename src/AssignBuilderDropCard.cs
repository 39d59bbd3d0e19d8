/*
 * Handles a character card dropped onto an encampment panel by giving the dragged character of the
 * selected group a job that depends on which panel is open. The character is looked up by
 * GameManager.numberOfCharacterCardBeingDragged, so that index must be valid for the group's list.
 * Each panel check is a separate if, so every open panel whose conditions hold acts on the same
 * drop. Each successful branch then refreshes its own panel, the encampment view and the group
 * info.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class AssignBuilderDropCard : MonoBehaviour, IDropHandler
{
    private GameManager gameManager;
    private MapGenerator mapGenerator;
    private GameObject canvas;


    /// <summary>
    /// Scene objects are found by tag, so objects tagged "manager" and "generator" with those
    /// components must exist before any drop arrives.
    /// </summary>
    void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        canvas = GameObject.FindGameObjectWithTag("canvas");
    }

    public void OnDrop(PointerEventData eventData)
    {
        if (gameManager.isDraggingCharacterCard)
        {
            if (gameManager.EncampmentAssignWorkersBuild.activeSelf)
            {
                gameManager.isDraggingCharacterCard = false;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = CharacterStats.Job.building;
                // The building panel that is open is stored on the character, which ties the
                // building job to one specific building.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentBuildingWorking = gameManager.currentEncampmentBuildingOpen;


                //Refreshs
                gameManager.RefreshEncampmentAssignToBuildPanel();
                gameManager.RefreshEncampmentManager(true);
                gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);

            }

            if(gameManager.EncampmentWatchTowerPanel.activeSelf)
            {
                if(gameManager.currentEncampmentBuildingOpen == 1)//WatchTower Button
                {
                    // At most three watchers are allowed: with two already assigned the check
                    // passes and the drop makes three, while with three the drop is ignored
                    // without a message.
                    if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfWatcherTower()<3)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = CharacterStats.Job.watching;


                        //Refreshs
                        gameManager.RefreshWatchTowerPanel();
                        gameManager.RefreshEncampmentManager(true);
                        gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    }
                }
            }
            
            if(gameManager.EncampmentWoodHousesRecoverPanel.activeSelf)
            {
                if(gameManager.currentEncampmentBuildingOpen == 8)
                {
                    // With 20 characters recovering the drop is accepted and gives 21; at 21 it is
                    // ignored without a message.
                    if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfSurvivorsRecovering()<21)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = CharacterStats.Job.resting;


                        //Refreshs
                        gameManager.RefreshWoodHousesRecoverPanel();
                        gameManager.RefreshEncampmentManager(true);
                        gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    }
                }
            }
            
            if(gameManager.EncampmentExtensionManager.activeSelf)
            {
                // The farming slot view is found by its position in the hierarchy (child 4 of
                // child 12), so reordering those children changes what this tests.
                if(gameManager.EncampmentExtensionManager.transform.GetChild(12).GetChild(4).gameObject.activeSelf)
                {
                    // Unlike the other branches, a full farming slot (four farmers) shows a
                    // message instead of ignoring the drop.
                    if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfFarmersNoSkill()<4)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = CharacterStats.Job.farming;


                        //Refreshs
                        gameManager.RefreshEncampmentExtensionManagerWorkersPanel();
                        gameManager.RefreshEncampmentExtensionManager();
                        gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    }
                    else
                    {
                        gameManager.SetMessageNoMoreSlotsAvailable();
                    }
                }
            }
        }
    }

}
