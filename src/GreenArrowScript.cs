/*
 * Bobs the arrow between local y 40 and 32 in an endless one-second ping-pong, cancelling its
 * tweens when disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class GreenArrowScript : MonoBehaviour
{
	private void OnEnable()
	{
        transform.localPosition = new Vector3(-2.7f, 40f, 0f);
		LeanTween.moveLocal(this.gameObject, new Vector3(-2.7f, 32f, 0), 1f).setLoopPingPong(-1);
	}
	private void OnDisable()
	{
		LeanTween.cancel(this.gameObject);
	}
}
