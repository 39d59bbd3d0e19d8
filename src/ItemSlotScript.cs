/*
 * Drives one item slot in the inventory screen. A slot is either one of the selected character's
 * six equipment slots or a position in an item list: the selected group's inventory, or the
 * current location's storage shown in the encampment screen. Unity's event system calls the drag,
 * drop and pointer-down methods, while the hover methods and OnSelected are called from outside
 * and receive the slot's button object or act on stored click state. Slots never talk to each
 * other directly. The slot where a drag starts and the slot where it is dropped coordinate only
 * through flags and indexes on the shared GameManager. Clicks are split into OnPointerDown, which
 * records the button and modifier keys, and OnSelected, which acts on them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

/// <summary>
/// The handler interfaces make the event system deliver begin-drag, drag, end-drag, drop,
/// pointer-down and pointer-click events to this component. Click actions themselves are carried
/// out in OnSelected, which reads the state left by OnPointerDown.
/// </summary>
public class ItemSlotScript : MonoBehaviour, IBeginDragHandler, IEventSystemHandler, IEndDragHandler, IDragHandler, IDropHandler, IPointerClickHandler, IPointerDownHandler
{
    /// <summary>
    /// True for the six equipment slots. There indexInTheInventory picks a field of the selected
    /// character: 0 weapon, 1 cloth, 2 utility 1, 3 utility 2, 4 helmet, 5 secondary weapon. False
    /// for list slots, where the index is a position in an item list.
    /// </summary>
    public bool itsCharacterEquipment;

    /// <summary>
    /// Set through SetIsEncampmentStorageItem and never cleared in this class. It makes OnSelected
    /// index into the current location's storage list instead of the group inventory, and it
    /// suppresses the trailing inventory refresh in OnDrop and OnSelected.
    /// </summary>
    private bool isEncampmentStorageInventory = false;
    /// <summary>
    /// Marks a slot that shows the group inventory inside the encampment screen. OnSelected then
    /// moves or scraps items between the group and the location. Like the storage flag, it also
    /// skips the final inventory refresh.
    /// </summary>
    private bool isEncampmentGroupInventory = false;

    /// <summary>
    /// The child image that shows this slot's item. It is hidden while its item is being dragged,
    /// and its sprite is copied onto the shared mover image.
    /// </summary>
    public GameObject itemImageSlot;
    /// <summary>
    /// One cursor-following image shared by every slot, found by the "itemMover" tag. Only its
    /// sprite, enabled state and position are changed here, so at most one drag can be shown at a
    /// time.
    /// </summary>
    private GameObject itemImageToMove;
    /// <summary>
    /// Holds the drag, hover and refresh flags that slots share, along with the selected-character
    /// index and the panels checked before acting.
    /// </summary>
    private GameManager gameManager;
    /// <summary>
    /// Only selectedCharacterGroup is used. Every inventory and equipment lookup goes through that
    /// group and the character at GetCurrentSelectedCardCharacterIndex.
    /// </summary>
    private MapGenerator mapGenerator;
    /// <summary>
    /// The canvas RectTransform is the reference rectangle when the mouse position is converted
    /// into local coordinates for the mover image.
    /// </summary>
    private GameObject canvas;

    public float Xvalue;
    public float YValue;
    /// <summary>
    /// Slot number. For equipment it is 0 to 5 as listed on itsCharacterEquipment; for list slots
    /// it is the position in the list. A list slot whose index is at or beyond the list's Count
    /// shows no item.
    /// </summary>
    public int indexInTheInventory;

    /// <summary>
    /// Raised on pointer enter and lowered on exit. The tooltip coroutine checks it after its
    /// delay, so leaving the slot within that delay means no tooltip is shown.
    /// </summary>
    private bool isLongHover = false;
    /// <summary>
    /// Reused out-parameter for the screen-to-canvas conversion in OnDrag.
    /// </summary>
    private Vector2 pos;

    /// <summary>
    /// True after a left-button press and false after a right-button press. It keeps its previous
    /// value when OnPointerDown matches none of its cases, for example a Ctrl plus right-click.
    /// </summary>
    private bool isLeft;
    /// <summary>
    /// Set for a Ctrl plus left-click. OnSelected then selects items for bulk actions instead of
    /// equipping or transferring them.
    /// </summary>
    private bool isMultipleSelection;
    /// <summary>
    /// Set for a Shift plus left-click. OnSelected uses it to split an ammo stack, and clears it
    /// only when a split actually happens.
    /// </summary>
    private bool isShiftKey;
    /// <summary>
    /// Set for an Alt plus left-click. A weapon clicked in the inventory then goes to the secondary
    /// weapon slot instead of the primary one.
    /// </summary>
    private bool isAltKey;

    /// <summary>
    /// One-way switch that turns this slot into a view of the current location's storage list.
    /// </summary>
    public void SetIsEncampmentStorageItem()
    {
        isEncampmentStorageInventory = true;
    }

    /// <summary>
    /// One-way switch that turns this slot into a view of the group inventory inside the encampment
    /// screen.
    /// </summary>
    public void SetIsEncampmentGroupItem()
    {
        isEncampmentGroupInventory = true;
    }

    /// <summary>
    /// Called with the slot's button object when the pointer enters. Equipment slots highlight
    /// child 1 of that object and list slots highlight child 0, so the prefabs must keep their
    /// highlight at that child position. Both branches then start the delayed tooltip and publish
    /// this slot's hover flag and index on GameManager, which OnDrop relies on to know the pointer
    /// is over a valid target.
    /// </summary>
    public void OnMouseEnter_Button(GameObject thisButtonObject)
    {
        if (itsCharacterEquipment)
        {
            thisButtonObject.transform.GetChild(1).gameObject.SetActive(true);
            isLongHover = true;
            // The coroutine is started by its name as a string, so renaming CheckForTooltipShow
            // requires updating this string too. Each enter starts a new instance; every instance
            // rechecks isLongHover before showing anything.
            StartCoroutine("CheckForTooltipShow");
            gameManager.isMouseOverEquipementSlot = true;
            // List slots also write numberOfEquipmentWithMouseOver, so this field holds the
            // hovered slot's index for either kind of slot.
            gameManager.numberOfEquipmentWithMouseOver = indexInTheInventory;
        }
        else
        {
            thisButtonObject.transform.GetChild(0).gameObject.SetActive(true);
            isLongHover = true;
            StartCoroutine("CheckForTooltipShow");
            gameManager.isMouseOverInventorySlot = true;
            gameManager.numberOfEquipmentWithMouseOver = indexInTheInventory;
        }
    }

    /// <summary>
    /// Undoes OnMouseEnter_Button: it hides the same highlight child and the shared tooltip, and
    /// drops the long-hover state so any pending tooltip coroutine does nothing.
    /// </summary>
    public void OnMouseExit_Button(GameObject thisButtonObject)
    {
        if (itsCharacterEquipment)
        {
            thisButtonObject.transform.GetChild(1).gameObject.SetActive(false);
            isLongHover = false;
            gameManager.TooltipItemSlot.SetActive(false);
        }
        else
        {
            thisButtonObject.transform.GetChild(0).gameObject.SetActive(false);
            isLongHover = false;
            gameManager.TooltipItemSlot.SetActive(false);
        }

        // Both hover flags are cleared whichever one was set. A drop only acts while one of them
        // is true, so the pointer must be over a slot that has received its enter call.
        gameManager.isMouseOverEquipementSlot = false;
        gameManager.isMouseOverInventorySlot = false;
    }

    /// <summary>
    /// Finds the shared scene objects by tag when the component wakes. If no object carries a tag,
    /// the lookup returns null and the following GetComponent call or a later use fails, so those
    /// tagged objects must exist before any slot awakes.
    /// </summary>
    void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        canvas = GameObject.FindGameObjectWithTag("canvas");
        itemImageToMove = GameObject.FindGameObjectWithTag("itemMover");
    }

    /// <summary>
    /// Shows the tooltip after a short delay, but only if the pointer is still on the slot. It
    /// passes this slot's kind, object, index and encampment flags so the manager can pick the
    /// matching tooltip; the last two arguments are always false here.
    /// </summary>
    IEnumerator CheckForTooltipShow()
    {
        // Real time is used so the delay still ends when the game's time scale is zero.
        yield return new WaitForSecondsRealtime(0.01f);

        if (isLongHover)
        {
            gameManager.SetCorrectTooltip(itsCharacterEquipment, this.gameObject, indexInTheInventory, isEncampmentStorageInventory, isEncampmentGroupInventory, false, false);
        }
    }

    /// <summary>
    /// Starts a drag only when there is an item to drag. An equipment slot needs its equipment
    /// field to be non-null. A list slot needs an index below the group inventory's Count and both
    /// the encampment manager and split/join panels closed. When a drag starts, the slot hides its
    /// own image, puts its sprite on the shared mover, and raises the drag flag for its kind. If no
    /// condition holds, no flag is set, and OnDrag and OnDrop ignore the gesture.
    /// </summary>
    public void OnBeginDrag(PointerEventData pointerData)
    {
        if (itsCharacterEquipment)
        {
            // Each of the six checks tests one slot number, so at most one of them runs for a
            // given slot.
            if (indexInTheInventory == 0 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem != null)
            {
                // Hiding the slot's own image while the mover shows the same sprite makes the item
                // appear to leave the slot.
                itemImageSlot.SetActive(false);
                itemImageToMove.GetComponent<Image>().sprite = itemImageSlot.GetComponent<Image>().sprite;
                itemImageToMove.GetComponent<Image>().enabled = true;

                // This flag tells the target slot's OnDrop that an equipment item is in flight.
                // DisableDragging clears it after the drag ends.
                gameManager.isDraggingEquipmentSlot = true;
            }

            if (indexInTheInventory == 1 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem != null)
            {
                itemImageSlot.SetActive(false);
                itemImageToMove.GetComponent<Image>().sprite = itemImageSlot.GetComponent<Image>().sprite;
                itemImageToMove.GetComponent<Image>().enabled = true;

                gameManager.isDraggingEquipmentSlot = true;
            }

            if (indexInTheInventory == 2 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1 != null)
            {
                itemImageSlot.SetActive(false);
                itemImageToMove.GetComponent<Image>().sprite = itemImageSlot.GetComponent<Image>().sprite;
                itemImageToMove.GetComponent<Image>().enabled = true;

                gameManager.isDraggingEquipmentSlot = true;
            }

            if (indexInTheInventory == 3 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem2 != null)
            {
                itemImageSlot.SetActive(false);
                itemImageToMove.GetComponent<Image>().sprite = itemImageSlot.GetComponent<Image>().sprite;
                itemImageToMove.GetComponent<Image>().enabled = true;

                gameManager.isDraggingEquipmentSlot = true;
            }

            if (indexInTheInventory == 4 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem != null)
            {
                itemImageSlot.SetActive(false);
                itemImageToMove.GetComponent<Image>().sprite = itemImageSlot.GetComponent<Image>().sprite;
                itemImageToMove.GetComponent<Image>().enabled = true;

                gameManager.isDraggingEquipmentSlot = true;
            }

            if (indexInTheInventory == 5 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem != null)
            {
                itemImageSlot.SetActive(false);
                itemImageToMove.GetComponent<Image>().sprite = itemImageSlot.GetComponent<Image>().sprite;
                itemImageToMove.GetComponent<Image>().enabled = true;

                gameManager.isDraggingEquipmentSlot = true;
            }
        }
        else
        {
            //FOR INVENTORY SLOTS
            if (indexInTheInventory < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count && !gameManager.EncampmentManagerPanel.activeSelf && !gameManager.SplitJoinGroupPanel.activeSelf)
            {
                // Same hand-off as for equipment, but it raises isDraggingInventorySlot, which
                // OnDrop and OnSelected check separately.
                itemImageSlot.SetActive(false);
                itemImageToMove.GetComponent<Image>().sprite = itemImageSlot.GetComponent<Image>().sprite;
                itemImageToMove.GetComponent<Image>().enabled = true;

                // While this flag is set, OnSelected skips its equip and consume branch, and
                // OnDrop treats the gesture as an inventory drag.
                gameManager.isDraggingInventorySlot = true;
            }
        }
    }

    /// <summary>
    /// Runs every frame of a drag. It repeats the guards from OnBeginDrag, moves the mover image
    /// under the cursor, and records which slot the drag came from. Because the guards are
    /// re-evaluated each frame, an item that disappears mid-drag stops the mover from following.
    /// </summary>
    public void OnDrag(PointerEventData pointerData)
    {
        if (itsCharacterEquipment)
        {
            if (indexInTheInventory == 0 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem != null)
            {
                // The mouse position is converted into the canvas's local space with the main
                // camera before being used as the mover's anchored position.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);
                itemImageToMove.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);

                // The source slot's number is stored here on each drag frame, not in OnBeginDrag.
                // OnDrop on the target uses it either as the dragged equipment slot (0 to 5) or as
                // the position of the dragged item in the group inventory.
                gameManager.currentSlotIndexBeingDragged = indexInTheInventory;
            }

            if (indexInTheInventory == 1 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem != null)
            {
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);
                itemImageToMove.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);

                gameManager.currentSlotIndexBeingDragged = indexInTheInventory;
            }

            if (indexInTheInventory == 2 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1 != null)
            {
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);
                itemImageToMove.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);

                gameManager.currentSlotIndexBeingDragged = indexInTheInventory;
            }

            if (indexInTheInventory == 3 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem2 != null)
            {
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);
                itemImageToMove.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);

                gameManager.currentSlotIndexBeingDragged = indexInTheInventory;
            }

            if (indexInTheInventory == 4 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem != null)
            {
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);
                itemImageToMove.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);

                gameManager.currentSlotIndexBeingDragged = indexInTheInventory;
            }

            if (indexInTheInventory == 5 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem != null)
            {
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);
                itemImageToMove.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);

                gameManager.currentSlotIndexBeingDragged = indexInTheInventory;
            }
        }
        else
        {
            if (indexInTheInventory < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count && !gameManager.EncampmentManagerPanel.activeSelf && !gameManager.SplitJoinGroupPanel.activeSelf)
            {
                // Same movement for list slots. It uses the guard from OnBeginDrag, including the
                // check that the encampment manager and split/join panels are closed.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);
                itemImageToMove.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);

                // For list slots the recorded value is a list position. OnDrop indexes
                // GetItemsInInventory with it directly.
                gameManager.currentSlotIndexBeingDragged = indexInTheInventory;
            }
        }
    }

    /// <summary>
    /// Runs on the source slot after the drag ends. It hides the mover and decides whether to show
    /// this slot's image again. If a drop changed the items, OnDrop has set isToRefreshStuff; this
    /// method consumes that flag and leaves the image hidden. Otherwise the image comes back as it
    /// was.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        if (gameManager.isDraggingInventorySlot)
        {
            itemImageToMove.GetComponent<Image>().enabled = false;

            // If both drag flags were set, the first block consumes isToRefreshStuff, and the
            // second block then shows the image again.
            if (!gameManager.isToRefreshStuff)
            {
                itemImageSlot.SetActive(true);
            }
            else
            {
                gameManager.isToRefreshStuff = false;
            }

            // The drag flag is cleared after a short real-time delay, not at once. Until then
            // OnSelected still sees isDraggingInventorySlot and skips its equip branch.
            StartCoroutine("DisableDragging");
        }

        if (gameManager.isDraggingEquipmentSlot)
        {
            itemImageToMove.GetComponent<Image>().enabled = false;

            if (!gameManager.isToRefreshStuff)
            {
                itemImageSlot.SetActive(true);
            }
            else
            {
                gameManager.isToRefreshStuff = false;
            }

            StartCoroutine("DisableDragging");
        }

        // The mover is hidden in every case, including a drag that OnBeginDrag never accepted.
        itemImageToMove.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Clears only the drag flag that matches this slot's kind. It must therefore run on the slot
    /// that started the drag, which is the slot OnEndDrag is called on.
    /// </summary>
    IEnumerator DisableDragging()
    {
        yield return new WaitForSecondsRealtime(0.01F);

        if (itsCharacterEquipment)
        {
            gameManager.isDraggingEquipmentSlot = false;
        }
        else
        {
            gameManager.isDraggingInventorySlot = false;
        }
    }

    IEnumerator RefreshInventory()
    {
        yield return new WaitForSecondsRealtime(0.005f);
    }

    /// <summary>
    /// Runs on the slot under the pointer when a drag is released, and handles three moves in turn.
    /// An inventory item dropped on a matching equipment slot is equipped. An equipped item dropped
    /// on any list slot is appended to the inventory. An inventory item dropped on another list
    /// slot is swapped or merged. Every change is made on the selected group and character, then
    /// the inventory view, stats and group info are refreshed.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        // Set after an equip attempt so the unequip and swap branches below are skipped. The drag
        // and hover flags on GameManager are still true at that point, so without this those
        // branches could run too.
        bool isDropDone = false;

        // Both conditions are needed: this slot's hover flag from OnMouseEnter_Button, and the
        // source slot's inventory drag flag from OnBeginDrag.
        if (gameManager.isMouseOverEquipementSlot && gameManager.isDraggingInventorySlot)
        {
            // Item types are checked through the GameManager. It judges the dragged item from the
            // state it holds, not from this slot.
            if (itsCharacterEquipment && indexInTheInventory == 0 && gameManager.IsInventoryItemDraggedWeapon())
            {
                // The tutorial advances only while it has not been skipped, step 5 is complete and
                // step 6 is not. The other equipment drops do not advance it.
                if (!gameManager.skipedTutorial && gameManager.completedTutorial5 && !gameManager.completedTutorial6)
                {
                    gameManager.PressContinueTutorial(5);
                }

                // A new Item is built from the dragged entry first, because the next step either
                // overwrites that list position or removes it.
                var itemToEquip = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged]);

                // This is a swap if a weapon is already equipped and a plain move if the slot is
                // empty. For example, with inventory [A, B, C] and B dragged onto an empty slot,
                // the inventory becomes [A, C]. If weapon W is equipped instead, the inventory
                // becomes [A, W, C] and the slot holds B.
                if (!gameManager.SelectedCharacterWeaponSlotEmpty())
                {
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem);
                }
                else
                {
                    // RemoveAt shifts every later entry down one place, so list indexes recorded
                    // earlier no longer match the items after this line.
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(gameManager.currentSlotIndexBeingDragged);
                }
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem = itemToEquip;

                // Only the primary weapon path checks for ID 2006. Equipping the same item in the
                // secondary slot does not call CheckForRockstar.
                if (itemToEquip.GetItemID() == 2006)
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().CheckForRockstar();

                // This refresh order follows every successful drop: rebuild the inventory view,
                // recompute stats, mark the change for the source slot's OnEndDrag, then refresh
                // the group panel.
                gameManager.OnClick_OpenInventory(false);
                gameManager.RefreshCharacterStats();
                // Read and reset by the source slot's OnEndDrag, which then leaves its image
                // hidden.
                gameManager.isToRefreshStuff = true;
                gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                isDropDone = true;
            }

            // The secondary slot (index 5) accepts the same items as the primary weapon slot, as
            // decided by IsInventoryItemDraggedWeapon.
            if (itsCharacterEquipment && indexInTheInventory == 5 && gameManager.IsInventoryItemDraggedWeapon())
            {
                var itemToEquip = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged]);

                if (!gameManager.SelectedCharacterWeaponSecondarySlotEmpty())
                {
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem);
                }
                else
                {
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(gameManager.currentSlotIndexBeingDragged);
                }
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem = itemToEquip;

                gameManager.OnClick_OpenInventory(false);
                gameManager.RefreshCharacterStats();
                gameManager.isToRefreshStuff = true;
                gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                isDropDone = true;
            }

            // The helmet slot is index 4 and takes any item the manager reports as a helmet. It
            // uses the same swap-or-move steps as the weapon slots.
            if (itsCharacterEquipment && indexInTheInventory == 4 && gameManager.IsInventoryItemDraggedHelmet())
            {
                var itemToEquip = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged]);

                if (!gameManager.SelectedCharacterHelmetSlotEmpty())
                {
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem);
                }
                else
                {
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(gameManager.currentSlotIndexBeingDragged);
                }
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem = itemToEquip;

                gameManager.OnClick_OpenInventory(false);
                gameManager.RefreshCharacterStats();
                gameManager.isToRefreshStuff = true;
                gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                isDropDone = true;
            }

            // The cloth slot is index 1 and follows the same swap-or-move steps.
            if (itsCharacterEquipment && indexInTheInventory == 1 && gameManager.IsInventoryItemDraggedCloth())
            {
                var itemToEquip = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged]);

                if (!gameManager.SelectedCharacterClothSlotEmpty())
                {
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem);
                }
                else
                {
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(gameManager.currentSlotIndexBeingDragged);
                }
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem = itemToEquip;

                gameManager.OnClick_OpenInventory(false);
                gameManager.RefreshCharacterStats();
                gameManager.isToRefreshStuff = true;
                gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                isDropDone = true;
            }

            if (itsCharacterEquipment)
            {
                // Either utility slot accepts a utility item. Unlike OnSelected, which picks the
                // first empty utility slot, a drop goes to the exact slot under the pointer.
                if (indexInTheInventory == 2 || indexInTheInventory == 3)
                {
                    if (gameManager.IsInventoryItemDraggedUtility())
                    {
                        var itemToEquip = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged]);

                        // Item IDs 5013 and 5014 can be equipped only by a character for whom
                        // HasAnArmAmputated or HasALegAmputated, respectively, returns true.
                        // Otherwise only a message is shown and nothing moves.
                        if (itemToEquip.GetItemID().Equals(5013) && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasAnArmAmputated())
                        {
                            gameManager.SetMessageCharMustBeAmputeeToEquip();
                        }
                        else if (itemToEquip.GetItemID().Equals(5014) && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasALegAmputated())
                        {
                            gameManager.SetMessageCharMustBeAmputeeToEquip();
                        }
                        else
                        {
                            // Slot 2 swaps with or fills EquipmentUtilityItem1, and slot 3 does
                            // the same with EquipmentUtilityItem2, using the same swap-or-move
                            // pattern as the other slots.
                            if (indexInTheInventory == 2)
                            {
                                if (!gameManager.SelectedCharacterUtilitySlot1Empty())
                                {
                                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1);
                                }
                                else
                                {
                                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(gameManager.currentSlotIndexBeingDragged);
                                }

                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1 = itemToEquip;
                            }

                            if (indexInTheInventory == 3)
                            {
                                if (!gameManager.SelectedCharacterUtilitySlot2Empty())
                                {
                                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem2);
                                }
                                else
                                {
                                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(gameManager.currentSlotIndexBeingDragged);
                                }

                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem2 = itemToEquip;
                            }

                            // The refresh is inside the success branch, so a refused amputee item
                            // skips it. The final block of this method still rebuilds the normal
                            // inventory.
                            gameManager.OnClick_OpenInventory(false);
                            gameManager.RefreshCharacterStats();
                            gameManager.isToRefreshStuff = true;
                            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        }

                        // Set even when the equip was refused, so a rejected utility drop cannot
                        // fall through to the swap branch.
                        isDropDone = true;
                    }
                }
            }
        }

        // An equipped item is dropped onto a list slot. The inventory must not be full. The item
        // is appended to the end of the list, and the slot under the pointer only serves as the
        // target; its index is not used.
        if (!isDropDone && gameManager.isMouseOverInventorySlot && gameManager.isDraggingEquipmentSlot && !gameManager.IsCharacterInventoryFull())
        {
            Item unequippedItem = null;

            // These checks use the source equipment slot recorded during the drag, not this slot's
            // index. For example, dragging the helmet (4) clears EquipmentHelmetItem.
            if (gameManager.currentSlotIndexBeingDragged == 0)
            {
                unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem = null;
            }
            if (gameManager.currentSlotIndexBeingDragged == 1)
            {
                unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem = null;
            }
            if (gameManager.currentSlotIndexBeingDragged == 2)
            {
                unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1 = null;
            }
            if (gameManager.currentSlotIndexBeingDragged == 3)
            {
                unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem2;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem2 = null;
            }
            if (gameManager.currentSlotIndexBeingDragged == 4)
            {
                unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem = null;
            }
            if (gameManager.currentSlotIndexBeingDragged == 5)
            {
                unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem = null;
            }

            // The removed item goes to the end of the list. If the inventory is full, this branch
            // does not run and the equipment stays in place.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(unequippedItem));
            gameManager.OnClick_OpenInventory(false);
            gameManager.RefreshCharacterStats();
            gameManager.isToRefreshStuff = true;
            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
        else if (!isDropDone && gameManager.isMouseOverInventorySlot && gameManager.isDraggingInventorySlot && gameManager.currentSlotIndexBeingDragged != indexInTheInventory)
        {
            //Switch Inventory Slots
            Item tempItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged];

            //Condição para caso o slot no momento esteja vazio (quantidade de itens menor que a nova posição)
            if (indexInTheInventory < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count)
            {
                // The swap is done only when the target position holds an item. When the target
                // index is at or beyond Count, no item moves, but the refresh below still runs.
                Item tempItem2 = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory];

                // Two ammo stacks of item ID 100 merge instead of swapping, and a merged stack
                // holds at most 100.
                if (tempItem.GetTypeOfItem() == Item.TypeOfItem.isAmmo && tempItem.GetItemID() == 100 && tempItem2.GetTypeOfItem() == Item.TypeOfItem.isAmmo && tempItem2.GetItemID() == 100)
                {
                    // When the total exceeds 100, the target is filled to 100 and the dragged
                    // stack keeps the rest. For example, dragging 70 onto 50 gives 120, so the
                    // target becomes 100 and the dragged stack becomes 20. Both entries are
                    // changed in place through the references taken from the list.
                    if (tempItem.GetQuantity() + tempItem2.GetQuantity() > 100)
                    {
                        // excess amount
                        tempItem.NewQuantiy((tempItem.GetQuantity() + tempItem2.GetQuantity()) - 100);
                        tempItem2.NewQuantiy(100);
                    }
                    else
                    {
                        // When the total fits, the target holds the sum and the dragged entry is
                        // removed. For example, 30 onto 40 leaves one stack of 70, and later
                        // entries shift down one place.
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].NewQuantiy(tempItem.GetQuantity() + tempItem2.GetQuantity());
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(gameManager.currentSlotIndexBeingDragged);
                    }
                }
                else
                {
                    // Any other pair of items simply trades list positions.
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[gameManager.currentSlotIndexBeingDragged] = tempItem2;
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory] = tempItem;
                }
            }

            // Refresh after a swap or merge, and also after a drop onto an empty trailing slot.
            gameManager.OnClick_OpenInventory(false);
            gameManager.RefreshCharacterStats();
            gameManager.isToRefreshStuff = true;
            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }

        // For normal inventory slots this refresh runs after every drop, including drops that
        // changed nothing.
        if (!isEncampmentStorageInventory && !isEncampmentGroupInventory)
        {
            gameManager.OnClick_OpenInventory(false);
            gameManager.RefreshCharacterStats();
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Button and modifier state is captured on pointer down for OnSelected to read. The checks
        // run in order, so Shift or Alt with a left click overrides the earlier settings. isAltKey
        // holds only for the click that sets it.
        isAltKey = false;
        // Only LeftControl, LeftShift and LeftAlt are read, and the button comes from the legacy
        // Input state for this frame. A right-side modifier therefore counts as a plain click.
        if (Input.GetMouseButtonDown(0) && !Input.GetKey(KeyCode.LeftControl))
        {
            isLeft = true;
            isMultipleSelection = false;
            isShiftKey = false;
        }
        // A right-click without Ctrl resets all the selection modes. A right-click with Ctrl
        // matches no case and keeps the previous values.
        if (Input.GetMouseButtonDown(1) && !Input.GetKey(KeyCode.LeftControl))
        {
            isLeft = false;
            isMultipleSelection = false;
            isShiftKey = false;
        }
        // Ctrl plus left-click turns on multiple selection. If Shift or Alt is also held, a later
        // block turns it off again.
        if (Input.GetMouseButtonDown(0) && Input.GetKey(KeyCode.LeftControl))
        {
            isLeft = true;
            isMultipleSelection = true;
            isShiftKey = false;
        }
        if (Input.GetMouseButtonDown(0) && Input.GetKey(KeyCode.LeftShift))
        {
            isLeft = true;
            isMultipleSelection = false;
            isShiftKey = true;
        }
        if (Input.GetMouseButtonDown(0) && Input.GetKey(KeyCode.LeftAlt))
        {
            isLeft = true;
            isMultipleSelection = false;
            isShiftKey = false;
            isAltKey = true;
        }
    }

    /// <summary>
    /// Carries out a click on this slot using the state OnPointerDown recorded. The first section
    /// handles a plain left-click with the inventory and stats panels open: it equips or consumes
    /// the clicked inventory item, or unequips the clicked equipment. The later sections handle
    /// right-click removal prompts, Shift ammo splits, multi-selection, and transfers or scrapping
    /// in the encampment screens. isSelectionDone blocks the later sections once an earlier one has
    /// handled the click.
    /// </summary>
    public void OnSelected()
    {
        // Also set to true when an empty slot is clicked, so an empty slot skips the split and
        // encampment branches below. The right-click prompt does not check it.
        bool isSelectionDone = false;

        // The equip and consume logic needs the inventory UI and stats panel open, no inventory
        // drag still flagged, and a plain left-click.
        if (gameManager.InventoryUI.activeSelf && gameManager.characterStatsPanel.activeSelf && !gameManager.isDraggingInventorySlot && isLeft && !isMultipleSelection)
        {
            //EQUIPMENT SLOT WITH NO ITEM INSIDE
            if (itsCharacterEquipment)
            {
                // For an equipment slot, the click counts as done when the matching equipment
                // field is empty, so there is nothing to do.
                isSelectionDone = (indexInTheInventory == 0 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem == null)
                  || (indexInTheInventory == 1 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem == null)
                  || (indexInTheInventory == 2 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1 == null)
                  || (indexInTheInventory == 3 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem2 == null)
                  || (indexInTheInventory == 4 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem == null)
                  || (indexInTheInventory == 5 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem == null);
            }
            //INVENTORY SLOT WITH NO ITEM INSIDE
            else
            {
                // For a list slot, an index at or beyond Count means an empty slot. For example,
                // with 3 items, slots 3 and above stop here.
                isSelectionDone = indexInTheInventory >= mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count;
            }

            if (!isSelectionDone)
            {
                // Only list slots enter this chain. Each branch picks its action from the clicked
                // item's type.
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count != 0 && !itsCharacterEquipment)
                {
                    //WEAPONS?
                    if ((mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isFireArm || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == 0)
                        && !itsCharacterEquipment && !isAltKey)
                    {
                        // This counter grows with each weapon equipped by a plain click. The
                        // tutorial step advances only on the click where it reaches exactly 6.
                        gameManager.equippedSurvivors++;

                        if (gameManager.equippedSurvivors == 6 && !gameManager.skipedTutorial && gameManager.completedTutorial5 && !gameManager.completedTutorial6)
                        {
                            gameManager.PressContinueTutorial(5);
                        }

                        // Same pattern as equipping by drop: build the new Item first, then swap
                        // the old weapon into this position, or remove the entry when the slot is
                        // empty.
                        var itemToEquip = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory]);

                        if (!gameManager.SelectedCharacterWeaponSlotEmpty())
                        {
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem);
                        }
                        else
                        {
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                        }
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem = itemToEquip;

                        if (itemToEquip.GetItemID() == 2006)
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().CheckForRockstar();

                        // The tooltip is hidden because the item under the cursor has just changed
                        // or left the list.
                        gameManager.TooltipItemSlot.SetActive(false);
                        gameManager.OnClick_OpenInventory(false);
                        gameManager.RefreshCharacterStats();
                        gameManager.isToRefreshStuff = true;
                        gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        isSelectionDone = true;
                    }
                    //CLOTH?
                    else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isArmor && !itsCharacterEquipment)
                    {
                        var itemToEquip = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory]);

                        if (!gameManager.SelectedCharacterClothSlotEmpty())
                        {
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem);
                        }
                        else
                        {
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                        }

                        // Clothing is equipped the same way as weapons, but it has no tutorial or
                        // ID checks.
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem = itemToEquip;

                        gameManager.TooltipItemSlot.SetActive(false);
                        gameManager.OnClick_OpenInventory(false);
                        gameManager.RefreshCharacterStats();
                        gameManager.isToRefreshStuff = true;
                        gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        isSelectionDone = true;
                    }
                    //UTILITY//ACESSORIES?
                    else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isAccessory && !itsCharacterEquipment)
                    {
                        // The same amputee rules as in OnDrop apply to click-equipping IDs 5013
                        // and 5014.
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetItemID().Equals(5013) && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasAnArmAmputated())
                        {
                            gameManager.SetMessageCharMustBeAmputeeToEquip();
                        }
                        else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetItemID().Equals(5014) && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasALegAmputated())
                        {
                            gameManager.SetMessageCharMustBeAmputeeToEquip();
                        }
                        else
                        {
                            var itemToEquip = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory]);

                            // The first empty utility slot is filled. When both are full, utility
                            // 1 is replaced and its old item takes the clicked position. For
                            // example, with U1 and U2 equipped, clicking X gives utility 1 = X and
                            // puts U1 where X was in the list.
                            int slotToChange = 2;

                            if (gameManager.SelectedCharacterUtilitySlot1Empty())
                            {
                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                                slotToChange = 2;
                            }
                            else if (gameManager.SelectedCharacterUtilitySlot2Empty())
                            {
                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                                slotToChange = 3;
                            }
                            else
                            {
                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1);
                                slotToChange = 2;
                            }

                            if (slotToChange == 2)
                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1 = itemToEquip;

                            if (slotToChange == 3)
                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem2 = itemToEquip;

                            gameManager.TooltipItemSlot.SetActive(false);
                            gameManager.OnClick_OpenInventory(false);
                            gameManager.RefreshCharacterStats();
                            gameManager.isToRefreshStuff = true;
                            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        }

                        // Marked as handled even when the amputee rule refused the item, so no
                        // later section acts on the same click.
                        isSelectionDone = true;
                    }
                    //HELMET?
                    else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isHelmet && !itsCharacterEquipment)
                    {
                        // Helmets follow the same single-slot swap-or-move steps as clothing.
                        var itemToEquip = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory]);

                        if (!gameManager.SelectedCharacterHelmetSlotEmpty())
                        {
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem);
                        }
                        else
                        {
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                        }
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem = itemToEquip;

                        gameManager.TooltipItemSlot.SetActive(false);
                        gameManager.OnClick_OpenInventory(false);
                        gameManager.RefreshCharacterStats();
                        gameManager.isToRefreshStuff = true;
                        gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        isSelectionDone = true;
                    }
                    //WEAPON SECONDARY
                    else if ((mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isFireArm || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == 0)
                        && !itsCharacterEquipment && isAltKey)
                    {
                        // Only an Alt-click reaches this branch. A plain-click weapon is caught by
                        // the primary weapon branch above, which requires isAltKey to be false.
                        var itemToEquip = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory]);

                        if (!gameManager.SelectedCharacterWeaponSecondarySlotEmpty())
                        {
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory] = new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem);
                        }
                        else
                        {
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                        }
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem = itemToEquip;

                        gameManager.TooltipItemSlot.SetActive(false);
                        gameManager.OnClick_OpenInventory(false);
                        gameManager.RefreshCharacterStats();
                        gameManager.isToRefreshStuff = true;
                        gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);

                        // Alt mode is dropped after one use. OnPointerDown also resets it on every
                        // press.
                        isAltKey = false;

                        isSelectionDone = true;
                    }
                    //CONSUMABLES?
                    else if ((mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isFood)
                        && !itsCharacterEquipment && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].currentHealth > 0)
                    {
                        // ID 6010 can be consumed only by a character whose perk list contains 51.
                        // Anyone else gets a message and keeps the item.
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetItemID().Equals(6010) && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].GetPerkList().Contains(51))
                        {
                            Debug.Log("ONly Medic can use the Medic Bag!");
                            gameManager.SetMessageOnlyMedicCanConsume();
                        }
                        else
                        {
                            // The ID is saved before RemoveAt, because the list entry is gone
                            // after that call.
                            int itemID = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetItemID();
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(indexInTheInventory);

                            // Health is read before ConsumeItem runs, so the "1hp" achievement
                            // unlocks when an item is used at exactly 1 health.
                            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].currentHealth == 1)
                            {
                                gameManager.GetComponent<SteamAchievements>().SetUnlockAchievement("1hp");
                            }

                            // ConsumeItem receives only the character index and the item ID. The
                            // removed Item object itself is not passed on.
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ConsumeItem(gameManager.GetCurrentSelectedCardCharacterIndex(), itemID);
                            gameManager.SetConsumeItemSound(itemID);
                            gameManager.SetMessageItemConsumed(itemID);

                            gameManager.TooltipItemSlot.SetActive(false);
                            gameManager.OnClick_OpenInventory(false);
                            gameManager.RefreshCharacterStats();
                            gameManager.isToRefreshStuff = true;
                            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        }

                        isSelectionDone = true;
                    }
                }

                //EQUIPMENTS
                if (itsCharacterEquipment && !gameManager.IsCharacterInventoryFull())
                {
                    // A plain left-click on a filled equipment slot unequips it into the
                    // inventory. The inventory must have room; when it is full, nothing changes
                    // and isSelectionDone stays false.
                    Item unequippedItem = null;

                    if (indexInTheInventory == 0)
                    {
                        unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem;
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponItem = null;
                    }
                    if (indexInTheInventory == 1)
                    {
                        unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem;
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentClothItem = null;
                    }
                    if (indexInTheInventory == 2)
                    {
                        unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1;
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem1 = null;
                    }
                    if (indexInTheInventory == 3)
                    {
                        unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem2;
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentUtilityItem2 = null;
                    }
                    if (indexInTheInventory == 4)
                    {
                        unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem;
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentHelmetItem = null;
                    }
                    if (indexInTheInventory == 5)
                    {
                        unequippedItem = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem;
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].EquipmentWeaponSecondaryItem = null;
                    }

                    // The unequipped item is appended at the end of the group inventory, just as
                    // when an equipment item is dropped on a list slot.
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(unequippedItem));
                    gameManager.OnClick_OpenInventory(false);
                    gameManager.RefreshCharacterStats();
                    gameManager.isToRefreshStuff = true;
                    gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    isSelectionDone = true;
                }
            }
        }

        // A right-click on a list slot in the open inventory selects that item and opens the
        // removal prompt. It runs whatever isSelectionDone holds, and its return skips the
        // trailing refresh so the prompt stays up.
        if (gameManager.InventoryUI.activeSelf && !isLeft && !itsCharacterEquipment && !isMultipleSelection)
        {
            gameManager.SelectItemOnInventory(indexInTheInventory, true, false);

            //JA ESTA SELECIONADO POR ISSO E O PROMPT É DE DESELECT
            gameManager.InventoryUI.transform.GetChild(15).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("removeItemsQuestion");
            // The prompt is found by child position: child 15 of InventoryUI, and child 1 of that
            // for the text. Reordering those children breaks this lookup.
            gameManager.InventoryUI.transform.GetChild(15).gameObject.SetActive(true);
            // Tells the manager that the prompt's confirm action should remove the selected items.
            gameManager.isToRemoveMultipleItems = true;
            return;
        }

        // Shift plus left-click splits a stack of item ID 100 ammo in two. The stack needs at
        // least 2 and the group inventory needs a free place. The new stack takes quantity / 2
        // with integer division and goes to the end, and the clicked stack loses the same amount.
        // For example, 7 becomes 4 here plus a new stack of 3.
        if (!isSelectionDone && gameManager.InventoryUI.activeSelf && isLeft && isShiftKey)
        {
            Debug.Log("SHIFT + LEFT CLICK");
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isAmmo)
            {
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetItemID().Equals(100))
                {
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetQuantity() >= 2 && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        int tempQuantity = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetQuantity();
                        Item ammoItem = new Item(100);
                        ammoItem.NewQuantiy(tempQuantity / 2);
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(ammoItem);

                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].InsertQuantity(-(tempQuantity / 2));

                        // Shift mode is cleared only after a successful split. A refused split
                        // leaves it set until the next pointer-down.
                        isShiftKey = false;
                    }
                }
            }
        }
        else if (!isSelectionDone)
        {
            //IF IT IS THE INVENTORY, THE FOLLOWING CASES
            if ((gameManager.InventoryUI.activeSelf && isLeft && isMultipleSelection && indexInTheInventory < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count != 0)
                || (gameManager.DiplomaticChatPanel.activeSelf && isLeft && indexInTheInventory < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count != 0))
            {
                // Ctrl plus left-click in the inventory, or any left-click while the diplomatic
                // chat panel is open, only selects the item. buttonDiplomaticChat tells the
                // manager which of those two cases applies. The return skips the final refresh.
                bool buttonDiplomaticChat = gameManager.DiplomaticChatPanel.activeSelf && isLeft;

                gameManager.SelectItemOnInventory(indexInTheInventory, false, buttonDiplomaticChat);
                return;
            }

            //WHEN ITS IN AN ENCAMPMENT STORAGE, THE FOLLOWING CONDITIONS, CHECKS
            if (isEncampmentStorageInventory)
            {
                // Taking one more item from storage is refused when it would go past the group's
                // carry limit. For example, with current 20 and max 20, 21 > 20 is refused; with
                // current 19, 20 is allowed.
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue() + 1 > mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetMaxCarryValue() && isLeft && !isMultipleSelection)
                {
                    gameManager.SetMessageCantTransfer();
                }
                else if (isLeft && !isMultipleSelection)
                {
                    // The same Item reference is added to the group and then removed from the
                    // location's list. Adding first means the reference is never held by neither
                    // list.
                    Item itemToAdd = gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory];
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(itemToAdd);
                    gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                    gameManager.RefreshEncampmentStorageHolder();
                    gameManager.TooltipItemSlot.SetActive(false);
                }
                else if (isLeft)
                {
                    // Ctrl plus left-click in storage marks the item for a bulk action. The true
                    // argument tells the manager that the item is on the storage side.
                    gameManager.SelectItemOnEncampment(indexInTheInventory, true);
                }
                else if (!isLeft && !isMultipleSelection && (gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isFireArm
                   || gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == 0
                   || gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isArmor
                   || gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isAccessory
                   || gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isJunk
                   || gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isHelmet))
                {
                    // Right-clicking a scrappable item either asks for confirmation or scraps it
                    // at once. Scrapping records the item ID on the location, then removes the
                    // item. The true passed to the confirmation panel identifies the storage list
                    // as the source.
                    if (gameManager.IsScrapConfirmation())
                    {
                        gameManager.DisplayScrapConfirmationPanel(true, indexInTheInventory);
                    }
                    else
                    {
                        gameManager.auxCurrentLocation.GetComponent<Location>().AddScrappedItem(gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetItemID());
                        gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                        gameManager.RefreshEncampmentStorageHolder();
                        gameManager.TooltipItemSlot.SetActive(false);
                        gameManager.GetScrapSound();
                    }
                }
                else if (!isLeft && !isMultipleSelection && gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isFood
                      || gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable
                      || gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isResource
                      || gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isAmmo)
                {
                    // Food, medical consumables, resources and ammo cannot be scrapped; this
                    // message is the only effect.
                    gameManager.SetMessageCantScrapThatItem();
                }
            }
            //WHEN ITS IN AN GROUP STORAGE, THE FOLLOWING CONDITIONS, CHECKS
            else if (isEncampmentGroupInventory)
            {
                // A plain left-click moves the clicked group item into the encampment. Items for
                // which isUseResource is true go into the location's resources, and all others go
                // into its storage list.
                if (isLeft && !isMultipleSelection)
                {
                    Item itemToAdd = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory];
                    if (itemToAdd.isUseResource())
                    {
                        gameManager.auxCurrentLocation.GetComponent<Location>().GetComponent<Location>().AddResourceToLocation(itemToAdd);
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                        gameManager.RefreshEncampmentStorageHolder();
                        gameManager.TooltipItemSlot.SetActive(false);
                    }
                    else
                    {
                        gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Add(itemToAdd);
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                        gameManager.RefreshEncampmentStorageHolder();
                        gameManager.TooltipItemSlot.SetActive(false);

                        // Depositing items 1007, 1008 or 1009 also shows the quest update
                        // information.
                        if (itemToAdd.GetItemID() == 1007 || itemToAdd.GetItemID() == 1008 || itemToAdd.GetItemID() == 1009)
                        {
                            gameManager.ShowQuestUpdateInformation();
                        }
                    }
                }
                else if (isLeft)
                {
                    // Multi-selection on the group side passes false, so the manager knows the
                    // item is in the group inventory rather than in storage.
                    gameManager.SelectItemOnEncampment(indexInTheInventory, false);
                }
                else if (!isLeft && !isMultipleSelection && (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isFireArm
                    || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == 0
                    || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isArmor
                    || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isAccessory
                    || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isJunk
                    || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isHelmet))
                {
                    // Scrapping from the group side works as in storage. The false argument means
                    // the confirmation panel removes the item from the group inventory.
                    if (gameManager.IsScrapConfirmation())
                    {
                        gameManager.DisplayScrapConfirmationPanel(false, indexInTheInventory);
                    }
                    else
                    {
                        gameManager.auxCurrentLocation.GetComponent<Location>().AddScrappedItem(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetItemID());
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(indexInTheInventory);
                        gameManager.RefreshEncampmentStorageHolder();
                        gameManager.TooltipItemSlot.SetActive(false);
                        gameManager.GetScrapSound();
                    }
                }
                else if (!isLeft && !isMultipleSelection && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isFood
                      || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable
                      || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isResource
                      || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexInTheInventory].GetTypeOfItem() == Item.TypeOfItem.isAmmo)
                {
                    // Group items of a type that cannot be scrapped give the same message as in
                    // storage.
                    gameManager.SetMessageCantScrapThatItem();
                }
            }
        }

        // Normal inventory slots rebuild the inventory view after any click that did not return
        // early. Encampment slots instead rely on RefreshEncampmentStorageHolder in their own
        // branches.
        if (!isEncampmentStorageInventory && !isEncampmentGroupInventory)
        {
            gameManager.OnClick_OpenInventory(false);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
    }

    bool isEven(int value)
    {
        if (value % 2 == 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
