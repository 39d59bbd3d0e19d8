/*
 * Shows a shared tooltip panel while the pointer is over this UI element and hides it when the
 * pointer leaves. On enter, the panel's title (child 1) and body (child 2) Text are filled for the
 * configured tooltip number, in the language the GameManager found in Awake reports, and then the
 * panel is activated.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TooltipLarge : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {
    public GameObject tooltip;
    public int tooltipNumber;

    private GameManager gameManager;

    private void Awake() {
        // Needs an object tagged "manager" that carries a GameManager when Awake runs; otherwise
        // GetComponent is called on null and throws.
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    public void OnPointerEnter(PointerEventData eventData) {
        SetTooltip(tooltipNumber);
        tooltip.SetActive(true);
    }

    public void OnPointerExit(PointerEventData eventData) {
        tooltip.SetActive(false);
    }

    private void SetTooltip(int tooltipNumber) {
        // Only tooltip number 0 has text, so any other number leaves whatever text the panel last
        // showed.
        if(tooltipNumber == 0) {
            // Language 0 gives English, 1 Spanish and 2 Portuguese; any other value leaves the
            // text unchanged.
            if(gameManager.GetLanguage() == 0) {
                tooltip.transform.GetChild(1).GetComponent<Text>().text = "Locations";
                tooltip.transform.GetChild(2).GetComponent<Text>().text = "To explore locations, select the Area you wish to explore then click the survivor portraits to assign to explore.\n\nAlternatively you can drag and drop the survivor portrait cards on the area to explore.";
            }
            if(gameManager.GetLanguage() == 1) {
                tooltip.transform.GetChild(1).GetComponent<Text>().text = "Ubicaciones";
                tooltip.transform.GetChild(2).GetComponent<Text>().text = "Para explorar ubicaciones, seleccione la Área que desea explorar, luego haga clic en los retratos de supervivientes para asignarlos a explorar.\n\nAlternativamente, puede arrastrar y soltar las tarjetas de retrato de supervivientes en la Área para explorar.";
            }
            if(gameManager.GetLanguage() == 2) {
                tooltip.transform.GetChild(1).GetComponent<Text>().text = "Localizações";
                tooltip.transform.GetChild(2).GetComponent<Text>().text = "Para explorar Locais, selecione a Área que deseja explorar e clique nos retratos dos sobreviventes para atribuir a exploração.\n\nAlternativamente, você pode arrastar e soltar os cartões de retratos dos sobreviventes na área a ser explorada.";
            }
        }
    }

}
