/*
 * On click, asks the GameManager (found by its "manager" tag) to stop the exploring of the
 * character indexed on the parent LocationZoneCard.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LocationCharSlotCancel : MonoBehaviour, IPointerClickHandler
{
    private GameManager gameManager;



    public void OnPointerClick(PointerEventData eventData)
    {
        gameManager.PressLocationRemoveCharacterFromExploring(transform.parent.GetComponent<LocationZoneCard>().indexOfCharacterCard);
    }

    private void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }
}
