/*
 * Lets a window be dragged by this handle and keeps the window on screen after every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class DragWindow : MonoBehaviour
{
    public float distanceX;
    public float distanceY;
    public GameObject canvas;
    public GameObject thisWindow;
    private Vector2 pos;

    /// <summary>
    /// Called during a drag. It converts the mouse position to a local point in the canvas, then
    /// places thisWindow at that point minus this object's own anchored position. For a handle
    /// inside the window, this keeps the handle, rather than the window's anchor point, under the
    /// cursor.
    /// </summary>
    public void Dragging()
    {
        RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);
        thisWindow.GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x + -GetComponent<RectTransform>().anchoredPosition.x, pos.y + -GetComponent<RectTransform>().anchoredPosition.y);
    }

    /// <summary>
    /// Clamps each axis so that the window's anchored position, treated as a pixel offset from the
    /// screen centre, stays within half the screen size minus half the window's size.
    /// </summary>
    private void LateUpdate()
    {
        // For example, on a 1920-pixel-wide screen a 400-wide window is held between x = -760 and
        // 760 (960 - 200). Screen.width / 2 is integer division, so odd sizes round down.
        if (thisWindow.GetComponent<RectTransform>().anchoredPosition.x > (Screen.width / 2) - thisWindow.GetComponent<RectTransform>().sizeDelta.x / 2)
        {
            thisWindow.GetComponent<RectTransform>().anchoredPosition = new Vector2((Screen.width / 2) - thisWindow.GetComponent<RectTransform>().sizeDelta.x / 2, thisWindow.GetComponent<RectTransform>().anchoredPosition.y);
        }

        if (thisWindow.GetComponent<RectTransform>().anchoredPosition.x < -((Screen.width / 2) - thisWindow.GetComponent<RectTransform>().sizeDelta.x / 2))
        {
            thisWindow.GetComponent<RectTransform>().anchoredPosition = new Vector2(-((Screen.width / 2) - thisWindow.GetComponent<RectTransform>().sizeDelta.x / 2), thisWindow.GetComponent<RectTransform>().anchoredPosition.y);
        }

        if (thisWindow.GetComponent<RectTransform>().anchoredPosition.y > (Screen.height / 2) - thisWindow.GetComponent<RectTransform>().sizeDelta.y / 2)
        {
            thisWindow.GetComponent<RectTransform>().anchoredPosition = new Vector2(thisWindow.GetComponent<RectTransform>().anchoredPosition.x, (Screen.height / 2) - thisWindow.GetComponent<RectTransform>().sizeDelta.y / 2);
        }

        if (thisWindow.GetComponent<RectTransform>().anchoredPosition.y < -((Screen.height / 2) - thisWindow.GetComponent<RectTransform>().sizeDelta.y / 2))
        {
            thisWindow.GetComponent<RectTransform>().anchoredPosition = new Vector2(thisWindow.GetComponent<RectTransform>().anchoredPosition.x, -((Screen.height / 2) - thisWindow.GetComponent<RectTransform>().sizeDelta.y / 2));
        }
    }
}
