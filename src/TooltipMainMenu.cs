/*
 * Drives the MainMenu's single shared TooltipButton panel for one menu button. The enter handler
 * activates the panel and writes a title and body chosen by this button's type and the menu's
 * language, and the exit handler hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TooltipMainMenu : MonoBehaviour {
    public MainMenu mainmenu;
    public int buttonType;
    private void Awake() {}

    public void OnMouseEnter_Button(GameObject thisButtonObject) {
        mainmenu.TooltipButton.SetActive(true);
        // Both steps run in one call, so the panel never shows stale text once it is drawn.
        SetButtonTypeTooltip(mainmenu.TooltipButton);
    }

    public void OnMouseExit_Button(GameObject thisButtonObject) {
        mainmenu.TooltipButton.SetActive(false);
    }

    private void SetButtonTypeTooltip(GameObject tooltip) {
        // Only button type 0 has text; other types keep the shared panel's previous text.
        switch (buttonType) {
            case 0:
                // Language indexes map the same way as in the in-game tooltip: 0 English, 1
                // Spanish, 2 Portuguese.
                if(mainmenu.GetLanguage() == 0) {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Change Portrait";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Click to change the survivor portrait";
                }
                if(mainmenu.GetLanguage() == 1) {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cambiar retrato";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Haga clic para cambiar el retrato del sobreviviente";
                }
                if(mainmenu.GetLanguage() == 2) {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Alterar retrato";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Clique para mudar o retrato do sobrevivente";
                }
                break;
        }

    }
}
