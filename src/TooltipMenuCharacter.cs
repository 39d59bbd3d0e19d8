/*
 * Fills this object's tooltip with the profession at an index in MainMenu's name and description
 * lists.
 */
using UnityEngine;
using UnityEngine.UI;

public class TooltipMenuCharacter : MonoBehaviour {
    private MainMenu mainmenu;

    private void Awake() {
        mainmenu = GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>();
    }

    public void SetButtonTypeTooltip(int setTextNumber) {
        // The index must be valid for both lists, or the indexing throws.
        transform.GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("profession") + "\n-----------------------------------\n" + mainmenu.GetProfessionsNameList()[setTextNumber];
        transform.GetChild(2).GetComponent<Text>().text = mainmenu.GetProfessionsDescList()[setTextNumber];
    }

}
