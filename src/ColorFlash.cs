/*
 * Flashes a UI Image between flashToColor and its starting color, which is captured in Awake and
 * restored on enable or stop. The flash loops every half second until StopFlashingColor cancels
 * its tweens.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorFlash : MonoBehaviour
{
    public Color flashToColor;
    private Color fromColor;

    private void Awake()
    {
        fromColor = gameObject.GetComponent<Image>().color;
    }

    void OnEnable()
    {
        gameObject.GetComponent<Image>().color = fromColor;
    }

    public void StartFlashingColor()
    {
        LeanTween.color(gameObject.GetComponent<RectTransform>(), flashToColor, 0.5f).setLoopPingPong(-1);
    }

    public void StopFlashingColor()
    {
        LeanTween.cancel(gameObject);
        gameObject.GetComponent<Image>().color = fromColor;
    }
}
