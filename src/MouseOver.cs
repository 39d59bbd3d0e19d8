using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Hover highlight of a button: while enabled, the pointer over it lightens its image, and leaving
/// puts the colour back. Disabled, it ignores the pointer.
/// </summary>
public class MouseOver : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    private Color colorBeforeHover;
    private bool isHovered;

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (!enabled)
        {
            return;
        }
        isHovered = true;
        colorBeforeHover = GetComponent<Image>().color;
        GetComponent<Image>().color = colorBeforeHover * 1.5f;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (isHovered)
        {
            isHovered = false;
            GetComponent<Image>().color = colorBeforeHover;
        }
    }
}
