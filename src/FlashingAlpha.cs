/*
 * Pulses a sprite between transparent red and alpha 0.2 every half second while enabled.
 */
using UnityEngine;

public class FlashingAlpha : MonoBehaviour
{

    void OnEnable()
    {
        GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0);
        LeanTween.alpha(this.gameObject, 0.2f, 0.5f).setLoopPingPong(-1);
    }

    void OnDisable()
    {
        LeanTween.cancel(gameObject);
    }
}
