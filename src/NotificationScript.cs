/*
 * Runs one notification slot in the UI. The two-argument SetTypeOfNotification activates the slot,
 * stores the involved object and picks icons and a sprite by a numeric type, and some types also
 * play a sound. The portrait index and tooltip text must be set first through their setters,
 * because the type switch and ShowTooltipInfo read them. Child objects 4 and 5 are switched on and
 * off by the tooltip and press methods. ButtonClick moves the camera target above the involved
 * object, and a right click or RemoveNotification hides the slot and the shared tooltip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class NotificationScript : MonoBehaviour, IPointerClickHandler
{
    public GameObject itemFound;
    public GameObject PortraitFace;
    public GameObject DeathCross;
    public GameObject WarningSign;
    private GameManager gameManager;
    private GameObject involvedCharacter;
    /// <summary>
    /// True from the two-argument SetTypeOfNotification until a right click or RemoveNotification
    /// hides the slot.
    /// </summary>
    public bool isActivated;
    private int notificationNUmber;
    private string textOfTooltip;
    /// <summary>
    /// For type 0 this is a portrait sprite index, and for type 1 it is a loot sprite index. It is
    /// set through SetIndexOfPortraitToShow before the type is applied.
    /// </summary>
    private int indexOfFaceToShow;

    public void SetTextOfTooltip(string newText)
    {
        textOfTooltip = newText;
    }

    public void SetIndexOfPortraitToShow(int newIndex)
    {
        indexOfFaceToShow = newIndex;
    }

    private void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    /// <summary>
    /// Only the right mouse button dismisses the slot, and other buttons do nothing here. The
    /// tooltip owned by the game manager is hidden as well, since it may be showing this slot's
    /// text.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Right)
        {
            isActivated = false;
            gameManager.NotificationInfoTooltip.SetActive(false);
            gameObject.SetActive(false);
        }
    }

    public void RemoveNotification()
    {
        isActivated = false;
        gameManager.NotificationInfoTooltip.SetActive(false);
        gameObject.SetActive(false);

        //turn off the button activations
        transform.GetChild(5).gameObject.SetActive(false);
        // Child 4 is the one ShowTooltipInfo turns on, and child 5 is the one PressDownButton
        // turns on. Both are cleared so a reused slot does not start with them active.
        transform.GetChild(4).gameObject.SetActive(false);
    }

    public void ShowTooltipInfo()
    {
        //now we need to show tooltip thingy
        gameManager.NotificationInfoTooltip.transform.GetChild(1).GetComponent<Text>().text = textOfTooltip;
        // The text is written before the tooltip is activated, so it appears with this slot's
        // text.
        gameManager.NotificationInfoTooltip.SetActive(true);
        transform.GetChild(4).gameObject.SetActive(true);
    }

    public void HideTooltipInfo()
    {
        //turn off the button activations
        transform.GetChild(4).gameObject.SetActive(false);
        gameManager.NotificationInfoTooltip.SetActive(false);
    }

    /// <summary>
    /// Order matters here. The object is activated and involvedCharacter is stored before the
    /// one-argument overload runs, because type 5 reads a Location component from
    /// involvedCharacter.
    /// </summary>
    public void SetTypeOfNotification(int typeOfNotification, GameObject thisCharacter)
    {
        gameObject.SetActive(true);
        isActivated = true;
        notificationNUmber = typeOfNotification;
        involvedCharacter = thisCharacter;
        SetTypeOfNotification(typeOfNotification);
    }

    /// <summary>
    /// PressDownButton and PressUpButton show and hide child 5 for the length of a press.
    /// </summary>
    public void PressDownButton()
    {
        transform.GetChild(5).gameObject.SetActive(true);
    }

    public void PressUpButton()
    {
        transform.GetChild(5).gameObject.SetActive(false);
    }

    /// <summary>
    /// Places the camera target 60 units above the involved object's current position. It uses
    /// whatever object was last passed to the two-argument SetTypeOfNotification.
    /// </summary>
    public void ButtonClick()
    {
        //here we go to the involved character, according to the involved character
        Camera.main.GetComponent<CameraRTS>().target.transform.position = involvedCharacter.transform.position + new Vector3(0,60,0);

    }

    /// <summary>
    /// Each case hides the icons it does not use and sets the needed sprite, so type 3, for
    /// example, shows lootSprites[7]. Type values outside 0 to 10 change nothing. Types 5 through 8
    /// also play the notification sound.
    /// </summary>
    public void SetTypeOfNotification(int typeOfNotification)
    {
        switch (typeOfNotification)
        {
            //character hurt
            case 0:
                itemFound.SetActive(false);
                PortraitFace.SetActive(true);
                // indexOfFaceToShow selects the portrait from survivorPiecesSprites, so it must be
                // set before this type is applied.
                PortraitFace.transform.GetChild(0).GetComponent<Image>().sprite = gameManager.survivorPiecesSprites[indexOfFaceToShow];
                DeathCross.SetActive(false);
                WarningSign.SetActive(true);
                break;

            //found item
            case 1:
                // Switching itemFound off and straight back on makes components on it receive
                // OnDisable and OnEnable again, even when it was already visible.
                itemFound.SetActive(false);
                itemFound.SetActive(true);

                //did it find the letter?
                if (indexOfFaceToShow == 6)
                {
                    // Index 6 is redirected to lootSprites[11] rather than lootSprites[6], which
                    // is the sprite type 2 uses.
                    itemFound.GetComponent<Image>().sprite = gameManager.lootSprites[11];
                }
                else
                {
                    itemFound.GetComponent<Image>().sprite = gameManager.lootSprites[indexOfFaceToShow];
                }
                PortraitFace.SetActive(false);
                DeathCross.SetActive(false);
                WarningSign.SetActive(false);
                break;

            //found card X
            case 2:
                itemFound.SetActive(false);
                itemFound.SetActive(true);
                itemFound.GetComponent<Image>().sprite = gameManager.lootSprites[6];
                PortraitFace.SetActive(false);
                DeathCross.SetActive(false);
                WarningSign.SetActive(false);
                break;

            //found card O
            case 3:
                itemFound.SetActive(false);
                itemFound.SetActive(true);
                itemFound.GetComponent<Image>().sprite = gameManager.lootSprites[7];
                PortraitFace.SetActive(false);
                DeathCross.SetActive(false);
                WarningSign.SetActive(false);
                break;

            //found card - sword
            case 4:
                itemFound.SetActive(false);
                itemFound.SetActive(true);
                itemFound.GetComponent<Image>().sprite = gameManager.lootSprites[8];
                PortraitFace.SetActive(false);
                DeathCross.SetActive(false);
                WarningSign.SetActive(false);
                break;

            //found card place
            case 5:
                itemFound.SetActive(false);
                itemFound.SetActive(true);
                // For this type, involvedCharacter must carry a Location component. Its location
                // type indexes that component's own sprite array, so a location type of 2 shows
                // typeOfLocationSprites[2].
                itemFound.GetComponent<Image>().sprite = involvedCharacter.GetComponent<Location>().typeOfLocationSprites[involvedCharacter.GetComponent<Location>().GetTypeOfLocation()];
                PortraitFace.SetActive(false);
                DeathCross.SetActive(false);
                WarningSign.SetActive(false);
                gameManager.notificationSound.Play();
                break;

            //found teddy
            case 6:
                itemFound.SetActive(false);
                itemFound.SetActive(true);
                itemFound.GetComponent<Image>().sprite = gameManager.lootSprites[9];
                PortraitFace.SetActive(false);
                DeathCross.SetActive(false);
                WarningSign.SetActive(false);
                gameManager.notificationSound.Play();
                break;

            //new trap closed credit card
            case 7:
                itemFound.SetActive(false);
                itemFound.SetActive(true);
                itemFound.GetComponent<Image>().sprite = gameManager.lootSprites[10];
                PortraitFace.SetActive(false);
                DeathCross.SetActive(false);
                WarningSign.SetActive(false);
                gameManager.notificationSound.Play();
                break;

            //new trap oppened cerdit card
            case 8:
                itemFound.SetActive(false);
                itemFound.SetActive(true);
                itemFound.GetComponent<Image>().sprite = gameManager.lootSprites[12];
                PortraitFace.SetActive(false);
                DeathCross.SetActive(false);
                WarningSign.SetActive(false);
                gameManager.notificationSound.Play();
                break;

            //Dj Boom was discovered
            case 9:
                itemFound.SetActive(false);
                itemFound.SetActive(true);
                itemFound.GetComponent<Image>().sprite = gameManager.lootSprites[13];
                PortraitFace.SetActive(false);
                DeathCross.SetActive(false);
                WarningSign.SetActive(false);
                break;

            //Dj Boom was killed
            case 10:
                itemFound.SetActive(false);
                itemFound.SetActive(true);
                itemFound.GetComponent<Image>().sprite = gameManager.lootSprites[14];
                PortraitFace.SetActive(false);
                DeathCross.SetActive(false);
                WarningSign.SetActive(false);
                break;

        }
    }
}
