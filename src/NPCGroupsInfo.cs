/*
 * Moves the RTS camera target to a character group's home location when this UI element is
 * clicked. It finds the group by indexOfGroup in the map generator's list and places the target 60
 * units above that location.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class NPCGroupsInfo : MonoBehaviour , IPointerClickHandler
{
    public int indexOfGroup;
    private MapGenerator mapGenerator;
    private GameManager gameManager;

    public void Awake()
    {
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        //here we go to the home location of this group
        Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.GetListOfCharactersGroup()[indexOfGroup].GetComponent<CharacterGroup>().currentHomePoint).transform.position + new Vector3(0, 60, 0);
    }
}
