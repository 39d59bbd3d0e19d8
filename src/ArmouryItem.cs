/*
 * Lets a workshop list entry select itself: it caches the GameManager tagged "manager" on Awake,
 * then SelectMe clears every craftable selection before selecting its own index.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class ArmouryItem : MonoBehaviour
{
    public int indexOfWorkshopItem;
    public Item item;

        public CharacterStats charWithFireArm;

    private GameManager gameManager;

    void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    public void SelectMe()
    {
        gameManager.DeselectAllSelectedCraftableItems();
        gameManager.SelectThisCraftableItem(indexOfWorkshopItem);
    }

    public void SelectMeUpgrade(int typeOfMod)
    {
    }
    
}
