/*
 * Card in a location zone whose cancel button removes its character through GameManager.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LocationZoneCard : MonoBehaviour
{
    public int indexOfCharacterCard;
    public bool isExploring;

    private GameManager gameManager;

    private void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    /// <summary>
    /// Chooses by isExploring: building cards pass this object itself, while exploring cards pass
    /// only their character index.
    /// </summary>
    public void PressCancelButton()
    {
        if (!isExploring)
        {
             gameManager.RemoveCharacterFromBuildingThis(gameObject);
        }
        else
        {
             gameManager.PressLocationRemoveCharacterFromExploring(indexOfCharacterCard);
        }
    }
}
