/*
 * Sets the Text on child 1 of this component's own object to a localized string, picked by number
 * through LocalizationManager's shared instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class TooltipMenuChar : MonoBehaviour {
    private MainMenu mainmenu;

    private void Awake() {
        // Throws if no object tagged "mainmenu" with a MainMenu exists when Awake runs.
        mainmenu = GameObject.FindGameObjectWithTag("mainmenu").GetComponent<MainMenu>();
    }

    public void SetTooltip(int number) {
        // 0 maps to "AllRandom" and 1 to 5 map to the strength, speed, focus, endurance and
        // intelligence info keys; any other number leaves the text as it was.
        switch (number) {
            case 0:
                transform.GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("AllRandom");
                break;
            case 1:
                transform.GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("strengthinfo");
                break;
            case 2:
                transform.GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("speedinfo");
                break;
            case 3:
                transform.GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("focusinfo");
                break;
            case 4:
                transform.GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("enduranceinfo");
                break;
            case 5:
                transform.GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("intelligenceinfo");
                break;
        }
    }
}
