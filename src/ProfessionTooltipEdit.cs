/*
 * Shows the main menu's profession tooltip while the pointer is over this UI element, fills it for
 * perkNumber, and hides it again when the pointer leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class ProfessionTooltipEdit : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    private MainMenu mainmenu;

    public int perkNumber;

    void Awake()
    {
        // Awake expects an active object tagged mainmenu that carries a MainMenu component.
        mainmenu = GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        mainmenu.TooltipProfessions.SetActive(true);
        mainmenu.TooltipProfessions.GetComponent<TooltipMenuCharacter>().SetButtonTypeTooltip(perkNumber);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        mainmenu.TooltipProfessions.SetActive(false);
    }
}
