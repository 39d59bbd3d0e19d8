/*
 * Drives one portrait card in the split/join group panel, on the current-group side or the
 * destination side as isCurrentSelectedCharacterCard chooses. Each side reads its own gameManager
 * list, aux_currentListOfSelectedChars or aux_destinyListOfChars, and its own portrait container.
 * A drag shows the shared "cardMover" image and records indexOfCard and a dragging flag for
 * CharacterExchangeDropZone. A click instead moves the character across at once. Every move made
 * either way is followed by RefreshSplitJoinCharactersPortraits.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CharacterCardSplitJoin : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    private GameManager gameManager;
    private MapGenerator mapGenerator;
    private GameObject canvas;
    public int indexOfCard;

    /// <summary>
    /// True for cards of the current group and false for destination cards; it selects which list
    /// and container each handler uses.
    /// </summary>
    public bool isCurrentSelectedCharacterCard = true;

    private GameObject CharacterCardToMove;

    private Vector2 pos;

    private void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        canvas = GameObject.FindGameObjectWithTag("canvas");
        CharacterCardToMove = GameObject.FindGameObjectWithTag("cardMover");
    }

    public void OnBeginDrag(PointerEventData pointerData)
    {
        if (isCurrentSelectedCharacterCard)
        {
            // Only living characters can be dragged, and only while the split/join panel is open.
            // OnDrag repeats this test, so a refused drag leaves the image hidden and still.
            if (gameManager.SplitJoinGroupPanel.activeSelf && gameManager.aux_currentListOfSelectedChars[indexOfCard].currentHealth > 0)
            {
                // The sprite comes from the container's child at indexOfCard, then its child 1, so
                // the container's child order must match the list order.
                CharacterCardToMove.GetComponent<Image>().sprite = gameManager.SplitJoinListOfCharactersSelected.transform.GetChild(indexOfCard).GetChild(1).GetComponent<Image>().sprite;
                CharacterCardToMove.GetComponent<Image>().enabled = true;
                gameManager.numberOfCharacterCardBeingDragged = indexOfCard;
                gameManager.isDraggingCharacterCard = true;
            }
        }
        else
        {
            if (gameManager.SplitJoinGroupPanel.activeSelf && gameManager.aux_destinyListOfChars[indexOfCard].currentHealth > 0)
            {
                // The destination side uses the same lookup on the destination container.
                CharacterCardToMove.GetComponent<Image>().sprite = gameManager.SplitJoinListOfCharactersDestiny.transform.GetChild(indexOfCard).GetChild(1).GetComponent<Image>().sprite;
                CharacterCardToMove.GetComponent<Image>().enabled = true;
                gameManager.numberOfCharacterCardBeingDragged = indexOfCard;
                gameManager.isDraggingCharacterCard = true;
            }
        }
    }
    public void OnDrag(PointerEventData pointerData)
    {
        if (isCurrentSelectedCharacterCard)
        {
            if (gameManager.SplitJoinGroupPanel.activeSelf && gameManager.aux_currentListOfSelectedChars[indexOfCard].currentHealth > 0)
            {
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);

                CharacterCardToMove.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);
            }
        }
        else
        {
            if (gameManager.SplitJoinGroupPanel.activeSelf && gameManager.aux_destinyListOfChars[indexOfCard].currentHealth > 0)
            {
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);

                CharacterCardToMove.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);
            }
        }   
    }
    /// <summary>
    /// Always hides the image and clears the flag. A drop zone's OnDrop has already run by this
    /// point.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        CharacterCardToMove.GetComponent<Image>().enabled = false;
        gameManager.isDraggingCharacterCard = false;
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        // Child 0 is shown only while the pointer is over the card; exit and click hide it.
        transform.GetChild(0).gameObject.SetActive(true);


    }
    public void OnPointerExit(PointerEventData eventData)
    {
        transform.GetChild(0).gameObject.SetActive(false);
        gameManager.SplitJoinCharacterCardInfo.SetActive(false);
    }
    /// <summary>
    /// A click moves the character without the health and panel checks that dragging applies.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        transform.GetChild(0).gameObject.SetActive(false);
        CharacterCardToMove.GetComponent<Image>().enabled = false;
        // The index must be stored before the move call, in the same shared field a drag sets in
        // OnBeginDrag.
        gameManager.numberOfCharacterCardBeingDragged = indexOfCard;
        gameManager.SplitJoinCharacterCardInfo.SetActive(false);

        // Destination cards go to the current group, and current-group cards go to the
        // destination.
        if (!isCurrentSelectedCharacterCard)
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
