/*
 * While enabled, pulses a sprite's alpha between fully opaque and 0.1 every 0.35 s, cancelling the
 * tween when disabled.
 */
using UnityEngine;

public class FadeInOut : MonoBehaviour
{
    void OnEnable()
    {
        Color startColor = GetComponent<SpriteRenderer>().color;
        GetComponent<SpriteRenderer>().color = new Color(startColor.r, startColor.g, startColor.b, 1);
        LeanTween.alpha(gameObject, 0.1f, 0.35f).setLoopPingPong(-1);
    }

    void OnDisable()
    {
        LeanTween.cancel(gameObject);
    }
}
