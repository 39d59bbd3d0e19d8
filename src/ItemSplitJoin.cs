/*
 * Handles one item slot on the screen for splitting and joining character groups. Hovering lights
 * up the slot and asks GameManager for a tooltip, and clicking moves the item at
 * indexInTheInventory to the other group. The two group flags pick the direction of the move.
 * GameManager holds the inventories, tooltip and portraits, and every handler uses the GameManager
 * found in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class ItemSplitJoin : MonoBehaviour, IPointerClickHandler
{
    public GameObject itemImageSlot;
    private GameObject itemImageToMove;

    private GameManager gameManager;
    private MapGenerator mapGenerator;
    private GameObject canvas;

    public int indexInTheInventory;
    bool isLongHover;

    public bool isCurrentSelectedCharacterGroupItem;
    public bool isDestinyCharacterGroupItem;


    Vector2 pos;
    public void OnMouseEnter_Button(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(true);
        isLongHover = true;
        gameManager.SetCorrectTooltip(false, this.gameObject, indexInTheInventory, false, false, isCurrentSelectedCharacterGroupItem, isDestinyCharacterGroupItem);
        gameManager.isMouseOverInventorySlot = true;
        // Records this slot as the one under the mouse so that GameManager can act on it.
        gameManager.numberOfEquipmentWithMouseOver = indexInTheInventory;
    }

    public void OnMouseExit_Button(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(false);
        isLongHover = false;
        gameManager.TooltipItemSlot.SetActive(false);
    }

    void Awake()
    {
        // Scene objects tagged manager and generator must exist when this slot wakes, or
        // GetComponent is called on null.
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();

        canvas = GameObject.FindGameObjectWithTag("canvas");

        itemImageToMove = GameObject.FindGameObjectWithTag("itemMover");
    }

    public void OnPointerClick (PointerEventData eventData)
    {
            gameManager.TooltipItemSlot.SetActive(false);
            // The tooltip closes on every click, even if neither flag is set. If both flags are
            // set, both moves run one after the other.
            if (isCurrentSelectedCharacterGroupItem)
            {
                gameManager.MoveAuxItemToDestiny(indexInTheInventory);
                gameManager.RefreshSplitJoinCharactersPortraits();
            }
            if (isDestinyCharacterGroupItem)
            {
                gameManager.MoveAuxItemToCurrentGroup(indexInTheInventory);
                gameManager.RefreshSplitJoinCharactersPortraits();
            }
    }
}
