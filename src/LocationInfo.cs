/*
 * Clicking this element moves the RTS camera's target to the MapGenerator child at
 * indexOfLocation, raised 60 units on Y, so the camera centres on that location.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LocationInfo : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Used as a child index of the MapGenerator's transform.
    /// </summary>
    public int indexOfLocation;
    private MapGenerator mapGenerator;
    private GameManager gameManager;

    public void Awake()
    {
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.transform.GetChild(indexOfLocation).transform.position + new Vector3(0f, 60f, 0f);            
    }
}
