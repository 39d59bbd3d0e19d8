/*
 * Receives drops of split/join portrait cards on one side of the group panel. It moves the dragged
 * character across through gameManager, then refreshes the portraits.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using UnityEngine.UI;

public class CharacterExchangeDropZone : MonoBehaviour, IDropHandler
{
    private GameManager gameManager;
    private MapGenerator mapGenerator;
    private GameObject canvas;

    private GameObject CharacterCardToMove;

    /// <summary>
    /// True for the current group's zone and false for the destination zone.
    /// </summary>
    public bool isCurrentSelectedCharacterDropZone = true;
    private void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        canvas = GameObject.FindGameObjectWithTag("canvas");
        CharacterCardToMove = GameObject.FindGameObjectWithTag("cardMover");
    }

    public void OnDrop(PointerEventData eventData)
    {
        // The dragged image is hidden on every drop, even one that moves nothing.
        CharacterCardToMove.GetComponent<Image>().enabled = false;
        // The flag is set only by a drag that passed its begin checks, so refused drags do
        // nothing. It is cleared before the side test, so an early return leaves no drag pending.
        if (gameManager.isDraggingCharacterCard == true)
        {
            gameManager.isDraggingCharacterCard = false;
            // A card dropped on its own side's zone stays where it is.
            if (eventData.pointerDrag.GetComponent<CharacterCardSplitJoin>().isCurrentSelectedCharacterCard == isCurrentSelectedCharacterDropZone)
                return;
            if (isCurrentSelectedCharacterDropZone)
            {
                gameManager.MoveAuxCharacterToCurrentGroup();
            }
            else
            {
                gameManager.MoveAuxCharacterToDestiny();
            }
            gameManager.RefreshSplitJoinCharactersPortraits();
        }
    }
}
