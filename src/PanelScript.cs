/*
 * Each time this panel is enabled, it deactivates every object listed in objectsToReset.
 */
using UnityEngine;

public class PanelScript : MonoBehaviour
{
    public GameObject[] objectsToReset;
    private void OnEnable()
    {
        for (int i=0; i< objectsToReset.Length; i++)
        {
            objectsToReset[i].SetActive(false);
        }
    }
}
