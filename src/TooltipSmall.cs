/*
 * Shows a tooltip object while the pointer is over this UI element and fills it with a label
 * picked from a fixed table by tooltipNumber and the game's current language index. Awake looks up
 * the GameManager and MapGenerator by tag. On pointer enter, SetTooltip writes the label into the
 * tooltip's first child, the tooltip's FollowMouse gets this element's offsets, and then the
 * tooltip is switched on. On pointer exit it is only switched off, so the last label stays in the
 * Text until the next enter overwrites it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The pointer callbacks arrive through Unity's EventSystem, so this component must sit on an
/// object that receives UI raycasts.
/// </summary>
public class TooltipSmall : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Must carry a FollowMouse component, and its first child must carry a legacy UI Text;
    /// otherwise the enter handler throws.
    /// </summary>
    public GameObject tooltip;
    private GameManager gameManager;
    private MapGenerator mapGenerator;

    /// <summary>
    /// Values 0 to 9 select a label; any other value falls to the default case and leaves whatever
    /// text was already there.
    /// </summary>
    public int tooltipNumber;
    /// <summary>
    /// Passed to FollowMouse on every enter, so elements that share one tooltip object can each
    /// place it at their own offset.
    /// </summary>
    public float distanceX, distanceY;

    // Use this for initialization
    void Awake()
    {
        // FindGameObjectWithTag returns null when no object has the tag, so objects tagged
        // "manager" and "generator" must already be in the scene when this wakes, or the lookup
        // throws.
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
         // The text is written before SetActive(true), so the tooltip appears already showing this
         // element's label.
         SetTooltip(tooltipNumber);
         tooltip.GetComponent<FollowMouse>().SetValues(distanceX, distanceY);
         tooltip.SetActive(true);

    }

    public void OnPointerExit(PointerEventData eventData)
    {
        tooltip.SetActive(false);
    }

    private void SetTooltip(int tipNumber)
    {
        // Inside each case, the language index 0, 1 or 2 picks one of three translations, and any
        // other index leaves the text unchanged. For example, tooltipNumber 5 with language 1
        // writes "Sobreviviente Anterior (C)".
        switch (tipNumber)
        {
            case 0:
                //Next Survivor
                if (gameManager.GetLanguage() == 0)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Next survivor (X)";
                if (gameManager.GetLanguage() == 1)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Sobreviviente seguiente (X)";
                if (gameManager.GetLanguage() == 2)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Sobrevivente Seguinte (X)";
                break;
            case 1:
                // Objectives
                if (gameManager.GetLanguage() == 0)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Objectives";
                if (gameManager.GetLanguage() == 1)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Objetivos";
                if (gameManager.GetLanguage() == 2)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Objetivos";
                break;
            case 2:
                // NPC
                if (gameManager.GetLanguage() == 0)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "NPC Groups & Locations";
                if (gameManager.GetLanguage() == 1)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "NPC Grupos y Ubicaciones";
                if (gameManager.GetLanguage() == 2)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "NPC Grupos e Localizações";
                break;
            case 3:
                // Survival Book
                if (gameManager.GetLanguage() == 0)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Survival Book";
                if (gameManager.GetLanguage() == 1)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Libro de Supervivencia";
                if (gameManager.GetLanguage() == 2)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Livro de Sobrevivência";
                break;
            case 4:
                // Home Encampment
                if (gameManager.GetLanguage() == 0)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Home Encampment";
                if (gameManager.GetLanguage() == 1)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Campamento Casa";
                if (gameManager.GetLanguage() == 2)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Acampamento Casa";
                break;
            case 5:
                // Previous Survivor
                if (gameManager.GetLanguage() == 0)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Previous Survivor (C)";
                if (gameManager.GetLanguage() == 1)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Sobreviviente Anterior (C)";
                if (gameManager.GetLanguage() == 2)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Sobrevivente Anterior (C)";
                break;
            case 6:
                // Next Survivor
                if (gameManager.GetLanguage() == 0)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Next Survivor (V)";
                if (gameManager.GetLanguage() == 1)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Sobreviviente Siguiente (V)";
                if (gameManager.GetLanguage() == 2)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Próximo Sobrevivente (V)";
                break;
            case 7:
                // Swap Weapons
                if (gameManager.GetLanguage() == 0)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Swap to the alternative weapon";
                if (gameManager.GetLanguage() == 1)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Cambia al arma alternativa";
                if (gameManager.GetLanguage() == 2)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Troque para a arma alternativa";
                break;
            case 8:
                // Show Grids
                if (gameManager.GetLanguage() == 0)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Show Grids";
                if (gameManager.GetLanguage() == 1)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Mostrar Cuadrículas";
                if (gameManager.GetLanguage() == 2)
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Mostrar Grelhas";
                break;
            case 9:
                // Make Camera Follow
                switch (gameManager.GetLanguage())
                {
                    case 0:
                        tooltip.transform.GetChild(0).GetComponent<Text>().text = "Camera Follows Group";
                        break;
                    case 1:
                        tooltip.transform.GetChild(0).GetComponent<Text>().text = "La cámara sigue al grupo";
                        break;
                    case 2:
                        tooltip.transform.GetChild(0).GetComponent<Text>().text = "Câmera segue o grupo";
                        break;
                }
                break;
            // Unlisted tooltip numbers still get shown on enter, but with the previous label.
            default:
                break;
        }

    }
}
