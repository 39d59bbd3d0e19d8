/*
 * Fades a sprite from transparent white to opaque and back every half second while enabled.
 */
using UnityEngine;

public class Flashing : MonoBehaviour
{

    void OnEnable()
    {
        GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        LeanTween.alpha(this.gameObject, 1, 0.5f).setLoopPingPong(-1);
    }

    void OnDisable()
    {
        LeanTween.cancel(gameObject);
    }
}
