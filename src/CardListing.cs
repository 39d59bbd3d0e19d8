/*
 * Drives one character portrait card of the selected group, indexed by indexOfCard. Dragging it
 * moves the shared "cardMover" image under the pointer and publishes the index and a dragging flag
 * on gameManager for a drop target to read. Hovering runs a coroutine that adds to a shared timer
 * and, past 0.55 s, fills and shows gameManager's character tooltip; leaving the card or clicking
 * it resets that state. SetHitValuesAnimation shows a damage number from a pool and briefly
 * activates one child of the card.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections;

public class CardListing : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    private GameManager gameManager;
    private MapGenerator mapGenerator;
    private GameObject canvas;
    /// <summary>
    /// This card's position in the selected group's character list; every character lookup below
    /// indexes with it.
    /// </summary>
    public int indexOfCard;

    public GameObject warning;

    private GameObject CharacterCardToMove;

    /// <summary>
    /// Pool of damage-number objects; an inactive entry is free for reuse.
    /// </summary>
    public GameObject[] listOfHits;

    private Vector2 pos;

    private void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        canvas = GameObject.FindGameObjectWithTag("canvas");
        CharacterCardToMove = GameObject.FindGameObjectWithTag("cardMover");
    }

    public void SetHitValuesAnimation(int damage)
    {
        // Only the first inactive entry is used. If all entries are active, no number appears, but
        // the flash still runs.
        for (int i = 0; i < listOfHits.Length; i++)
        {
            if (!listOfHits[i].activeSelf)
            {
                listOfHits[i].GetComponent<HitValueOnPortrait>().SetValue(damage);
                listOfHits[i].SetActive(true);
                break;
            }
        }
        StartCoroutine("FlashingHitRed");
    }

    /// <summary>
    /// WaitForSecondsRealtime uses unscaled time, so the flash lasts 0.2 s even when the time scale
    /// is slowed or zero.
    /// </summary>
    IEnumerator FlashingHitRed()
    {
        // Relies on the card's eighth child, so reordering the hierarchy changes what is shown.
        transform.GetChild(7).gameObject.SetActive(true);
        yield return new WaitForSecondsRealtime(0.2f);
        transform.GetChild(7).gameObject.SetActive(false);
    }

    public void SetWarning()
    {
        warning.SetActive(true);
    }
    public void DisableWarning()
    {
        warning.SetActive(false);
    }

    public void OnBeginDrag(PointerEventData pointerData)
    {
        // A drag starts when the train-stat panel condition holds, the assign-workers panel is
        // open, or the location panel is open and this card's character has health above zero.
        // OnDrag repeats the same test, so a refused drag never moves the image.
        if (gameManager.EncampmentTrainStatPanel || gameManager.EncampmentAssignWorkersBuild.activeSelf || (gameManager.LocationPanel.activeSelf && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCard].currentHealth > 0))
        {
            // Copies the portrait sprite from child 1's child 0 so the dragged image looks like
            // this card.
            CharacterCardToMove.GetComponent<Image>().sprite = this.gameObject.transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
            CharacterCardToMove.GetComponent<Image>().enabled = true;
            gameManager.numberOfCharacterCardBeingDragged = indexOfCard;
            gameManager.isDraggingCharacterCard = true;
        }
    }
    public void OnDrag(PointerEventData pointerData)
    {
        if (gameManager.EncampmentTrainStatPanel || gameManager.EncampmentAssignWorkersBuild.activeSelf || (gameManager.LocationPanel.activeSelf && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCard].currentHealth > 0))
        {
            // Converts the mouse position into the canvas's local space so the image tracks the
            // pointer.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);

            CharacterCardToMove.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x, pos.y);
        }
    }
    public void OnEndDrag(PointerEventData eventData)
    {
        // Runs even when the begin test refused the drag. Unity's event system delivers OnDrop
        // before OnEndDrag, so drop targets still see the flag set.
        CharacterCardToMove.GetComponent<Image>().enabled = false;
        gameManager.isDraggingCharacterCard = false;
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        // Any click cancels the hover tooltip. A right click also passes this card's index to
        // SetDisableAttackThisCharCard.
        gameManager.mouseOverCardChar = false;
        gameManager.timerMouseOnCards = 0;
        gameManager.TooltipCharCards.SetActive(false);
        if (eventData.button == PointerEventData.InputButton.Right)
        {
            gameManager.SetDisableAttackThisCharCard(indexOfCard);
        }
    }
    public void OnPointerEnter(PointerEventData eventData)
    {

        gameManager.mouseOverCardChar = true;
        // Each enter starts another coroutine. It adds to the same shared timer until the
        // pointer leaves this card.
        StartCoroutine("StartMouseOverCardCounter");
    }
    IEnumerator StartMouseOverCardCounter()
    {
        // The loop ends when the flag is cleared, either here after the tooltip shows, in
        // OnPointerExit, or by a click.
        while (gameManager.mouseOverCardChar)
        {
            
            gameManager.timerMouseOnCards += Time.deltaTime;
            // The timer counts seconds of scaled frame time, so at 60 fps it passes 0.55 after
            // roughly 33 frames, and faster when two coroutines overlap.
            if (gameManager.timerMouseOnCards > 0.55f)
            {
                string charName = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCard].CharacterName;
                // The profession comes from the character's first perk, so that list must not be
                // empty.
                string charprofession = gameManager.GetProfession(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCard].GetPerkList()[0]);
                int charLevel = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCard].currentLevel;
                string levelTxt = "";
                // Language codes 0, 1 and 2 pick the level label; any other code leaves it empty.
                if (gameManager.GetLanguage() == 0)
                {
                    levelTxt = "Level ";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    levelTxt = "Nivel ";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    levelTxt = "Nível ";
                }

                string infoTooltip = charName + " - " + levelTxt + " " + charLevel + "\n-------------------------------\n" +
                    LocalizationManager.instance.GetLocalizedValue("profession") + ": " + charprofession + "\n" +
                     gameManager.GetStatName(0) + " " + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCard].GetStrengh() + "\n" +
                     gameManager.GetStatName(1) + " " + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCard].GetSpeed() + "\n" +
                     gameManager.GetStatName(2) + " " + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCard].GetFocus() + "\n" +
                     gameManager.GetStatName(3) + " " + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCard].GetEndurance() + "\n" +
                     gameManager.GetStatName(4) + " " + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCard].GetIntelligence();
                gameManager.TooltipCharCards.transform.GetChild(1).GetComponent<Text>().text = infoTooltip;
                gameManager.TooltipCharCards.SetActive(true);
                // Clearing the flag ends this loop, so the tooltip appears once per hover.
                gameManager.mouseOverCardChar = false;
                gameManager.timerMouseOnCards = 0;
            }
            yield return null;
        }
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        // Stopping by name and clearing the flag work together. The cleared flag alone would end
        // any remaining loop at its next check.
        StopCoroutine("StartMouseOverCardCounter");
        gameManager.mouseOverCardChar = false;
        gameManager.timerMouseOnCards = 0;
        gameManager.TooltipCharCards.SetActive(false);
    }
}
