/*
 * Shows a red damage number on a portrait each time the object is enabled, drifting it up 21 units
 * over one second while fading it out during the second half, then deactivating itself so it can
 * be reused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class HitValueOnPortrait : MonoBehaviour
{
	int hitPointToTake = 0;

	private void OnEnable()
	{
		// StartHitEffect runs up to its first yield inside OnEnable, so SetValue must be called
		// before activation for the new number to appear.
		StartCoroutine("StartHitEffect");
	}

	public void SetValue(int value)
	{
		hitPointToTake = value;
	}

	IEnumerator StartHitEffect()
	{
		GetComponent<Text>().text = ("-" + hitPointToTake).ToString();
		GetComponent<Text>().color = new Color(1f, 0f, 0f, 1f);
		Vector3 randomPos = new Vector3(UnityEngine.Random.Range(-21, 21), UnityEngine.Random.Range(-21, 0), 0f);
		GetComponent<RectTransform>().anchoredPosition = randomPos;


		yield return null;

		LeanTween.move(this.gameObject.GetComponent<RectTransform>(), new Vector3(this.gameObject.GetComponent<RectTransform>().anchoredPosition.x, this.gameObject.GetComponent<RectTransform>().anchoredPosition.y + 21f, 0f), 1f);
		LeanTween.alphaText(this.gameObject.GetComponent<RectTransform>(), 0f, 0.5f).setDelay(0.5f);

		yield return new WaitUntil(() => !LeanTween.isTweening(this.gameObject));

		this.gameObject.SetActive(false);
	}
}
