/*
 * Every frame, places this UI element at the cursor, converted to the canvas's local point, plus
 * an offset set in the inspector or by SetValues.
 */
using UnityEngine;

public class FollowMouse : MonoBehaviour
{
    public float distanceX;
    public float distanceY;
    public GameObject canvas;
    private Vector2 pos;

    private void LateUpdate()
    {
        RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, Input.mousePosition, Camera.main, out pos);
        GetComponent<RectTransform>().anchoredPosition = new Vector2(pos.x + distanceX, pos.y + distanceY);
    }

    public void SetValues(float valueX, float valueY)
    {
        distanceX = valueX;
        distanceY = valueY;
    }

}
