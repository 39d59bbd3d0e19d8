/*
 * Shows and fills one shared, localized hover tooltip for UI buttons. Awake caches the GameManager
 * found on the object tagged "manager", and that component supplies both the tooltip object
 * (TooltipButton) and the current language index from GetLanguage. On pointer enter,
 * OnMouseEnter_Button may reveal the hovered button's first child, activates the tooltip and calls
 * SetButtonTypeTooltip. That method picks a title and a description from the Inspector-set
 * buttonType and the language (0 English, 1 Spanish, 2 Portuguese). On exit, OnMouseExit_Button
 * hides the child and the tooltip again. Every button writes into the same tooltip object, so each
 * hover overwrites the text left by the previous one.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
/// <summary>
/// One instance sits on each button that needs a tooltip. The enter and exit methods take the
/// button object as an argument instead of using this component's own GameObject. The item-type
/// cases in SetButtonTypeTooltip, however, read the Image of the GameObject this script is attached
/// to, so the two objects are not interchangeable.
/// </summary>
public class ButtonScript : MonoBehaviour
{
    /// <summary>
    /// Assigned once in Awake and read by every other method. Nothing here reassigns it, so the
    /// GameManager found at startup serves for the whole lifetime of this component.
    /// </summary>
    private GameManager gameManager;

    /// <summary>
    /// Set per button in the Inspector. It chooses the case in SetButtonTypeTooltip, and the values
    /// 17, 18 and 24 also switch off the child highlight in the hover methods. Values 5 to 7,
    /// negative values and values above 31 have no case, so they only reach the default branch.
    /// </summary>
    public int buttonType; // 0 = Build Encampment, 1 = Explore Area, 2 = Split/Add group, 3 = Group Inventory, 4 = Encampment Management, 8 = Encampment Managemente -> Buildings, 9 = Encampment Managemente -> Storage
    //10 = Encampment Storage Item Type -> Weapon, 11 = Encampment Storage Item Type -> Clothes, 12 = Encampment Storage Item Type -> Accessory
    //13 = Encampment Storage Item Type -> Medical Item, 14 = Encampment Storage Item Type -> Resource, 15 = Encampment Storage Item Type -> Food
    //16 = Build Structure Outside Encampment, 17 = AP counter, 18 = Attack power, 19 = Settings, 20 = Video settings, 21 = Audio settings, 
    // 22 Pack up encampment, 23 Dismiss survivor, 24 Unspent level points, 25 = Build Structures, 26 = Extend encampment
    // 27 = Throw Items, 28 = Guard Mode, 29 = Raid Enemy Encampment, 30 = Place mine, 31 = Auto Feed Survivor
    private void Awake()
    {
        // FindGameObjectWithTag returns null when no active object carries the tag, and
        // GetComponent returns null when that object has no GameManager. In either case every
        // later hover call throws, so the tagged manager must be present and active when this
        // Awake runs. The GameManager's own Awake does not need to have run first, because only
        // the component reference is taken here.
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }
    /// <summary>
    /// Called on pointer enter with the hovered button object as its argument. The tooltip texts
    /// are rewritten on every entry, because other buttons have changed the same tooltip since this
    /// one was last hovered.
    /// </summary>
    public void OnMouseEnter_Button(GameObject thisButtonObject)
    {
        // The first child serves as a hover highlight. Buttons with no children skip this step, so
        // GetChild(0) cannot throw for them. Types 17, 18 and 24 leave their first child as it is,
        // whatever it holds, while still getting a tooltip below.
        if (thisButtonObject.transform.childCount != 0 && buttonType != 17 && buttonType != 18 && buttonType != 24)
        {
            // Only child 0 is switched; any later children of the button stay as they are.
            thisButtonObject.transform.GetChild(0).gameObject.SetActive(true);
        }
        // TooltipButton is one object owned by GameManager and used by all buttons, so activating
        // it here also shows whatever it held before SetButtonTypeTooltip runs.
        gameManager.TooltipButton.SetActive(true);
        // Fills the title and description for this buttonType. For a type without a case, or a
        // language index outside 0 to 2, the texts written by the previous hover stay visible.
        SetButtonTypeTooltip(gameManager.TooltipButton);
    }
    /// <summary>
    /// Mirrors OnMouseEnter_Button with the same child-count and type test, so a highlight switched
    /// on at enter is switched off here for the same button.
    /// </summary>
    public void OnMouseExit_Button(GameObject thisButtonObject)
    {
        // The test must match the one in OnMouseEnter_Button. If the two differ, a highlight could
        // be shown and never hidden, or the reverse.
        if (thisButtonObject.transform.childCount != 0 && buttonType != 17 && buttonType != 18 && buttonType != 24)
        {
            thisButtonObject.transform.GetChild(0).gameObject.SetActive(false);
        }
        // Only deactivates the tooltip. Its texts and the state of children 3 and 4 stay as they
        // are until the next SetButtonTypeTooltip call.
        gameManager.TooltipButton.SetActive(false);
    }
    /// <summary>
    /// Finds the tooltip parts purely by child index: child 1 is the title, child 2 the
    /// description, and children 3 and 4 are optional extras. Inserting or reordering children in
    /// the tooltip object shifts every lookup, and children 1 and 2 must carry a UnityEngine.UI
    /// Text component, or GetComponent returns null and the assignment throws. Each language is
    /// tested with its own if rather than else-if, and GetLanguage is called anew each time, so
    /// while the language stays unchanged at most one block runs per case.
    /// </summary>
    private void SetButtonTypeTooltip(GameObject tooltip)
    {
        // Children 3 and 4 are hidden on every call, so the extras turned on by the throw and
        // guard cases (27, 28) do not remain on the next button's tooltip. They are reset before
        // the switch so those two cases can turn them back on afterwards.
        tooltip.transform.GetChild(3).gameObject.SetActive(false);
        tooltip.transform.GetChild(4).gameObject.SetActive(false);
        // The cases follow the numbering in the buttonType comment. There is no case for 5, 6 or
        // 7.
        switch (buttonType)
        {
            // Build Encampment. Like most cases, it writes a title and a description for languages
            // 0, 1 and 2 and nothing else. The letter in parentheses is only part of the displayed
            // text; this script reads no keys.
            case 0:
                // Language 0 holds the English texts, 1 below the Spanish and 2 the Portuguese. An
                // index outside 0 to 2 matches none of the three blocks, and the title and
                // description keep their earlier values.
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Build Encampment (Q)";
                    // The \n breaks the description into two lines in the Text component, with the
                    // Action Point cost on the second line.
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "An encampment is built in the current location.\nConsume 1 Action Point.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Construir Campamento (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Se construye un campamento en la ubicación actual.\nConsume 1 Punto de Acción.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Construir Acampamento (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Um acampamento é construído na localização atual.\nConsume 1 Ponto de Ação.";
                }
                break;
            // Explore Area. Only the title and description change, and no cost line is written.
            case 1:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Explore Location (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Exploring a location enables a group to search for items in the current location.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Explore la Ubicación (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Explorar una ubicación permite que un grupo busque elementos en la ubicación actual.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Explorar Localização (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "A exploração de um local permite que um grupo encontre itens no local atual.";
                }
                break;
            // Split or add group. Its description mentions that all Action Points are used, again
            // on a second line after \n.
            case 2:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Split/Add Group (Z)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Enables to split/join groups of player survivors.\nConsumes all Action Points.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Dividir/Agregar Grupo (Z)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Permite dividir/unir a grupos de supervivientes.\nConsume todos los Puntos de Acción.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Dividir/Juntar Grupo (Z)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Permite dividir/juntar grupos de sobreviventes.\nConsume todos os Pontos de Ação.";
                }
                break;
            // Group Inventory. This case writes title and description only and reads no game
            // state.
            case 3:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Group Inventory (E)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Display the Inventory of the current selected group.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Inventario del Grupo (E)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muestra el inventario del actual grupo seleccionado.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Inventário de Grupo (E)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Exibe o Inventário atual do grupo selecionado.";
                }
                break;
            // Encampment Management. It has the same three-language layout as case 0.
            case 4:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Manage Encampment (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Opens the management of the current encampment.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Administrar Campamento (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Abre la administración del Campamento actual.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Gerenciar Acampamento (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Abre o gerenciamento do Acampamento atual.";
                }
                break;
            // Buildings tab of encampment management.
            case 8:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Buildings";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Set available buildings to be constructed.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Edificios";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Edificios disponibles para ser construidos.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Edifícios";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Edifícios disponíveis para serem construídos.";
                }
                break;
            // Storage tab of encampment management.
            case 9:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Storage";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Set the encampment storage. You can manage your items here.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Almacenamiento";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Almacenamiento del Campamento. Puede administrar sus artículos aquí.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Armazenamento";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Armazenamento do Acampamento. Você pode gerenciar seus itens aqui.";
                }
                break;
            // Weapons, the first of the item-type cases 10 to 15. These are the only cases whose
            // description depends on state: the red channel of this object's Image selects one of
            // three likelihood texts.
            case 10:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Weapons";
                    // The "average" text is written first as the default, and the two checks below
                    // may replace it.
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Average likelihood to find.";
                    // GetComponent reads the Image on the GameObject this script is attached to,
                    // not the thisButtonObject passed to the hover methods, so item-type buttons
                    // need an Image on that same object. The test is exact float equality: a red
                    // value set from the literal 0.65f matches, but a color stored as 166/255
                    // (about 0.651) does not and keeps the average text.
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Unlikely to find.";
                    }
                    // 0.25 and 0.65 cannot both match, so at most one replacement applies. For
                    // example, red 0.25 gives "Very unlikely to find.", red 0.65 gives "Unlikely
                    // to find." and red 1.0 keeps "Average likelihood to find.".
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Very unlikely to find.";
                    }
                }
                // The Spanish block runs the same three-step choice: default text first, then the
                // 0.65 and 0.25 checks on the same red channel.
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Armas";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidad media de encontrar.";
                    // GetComponent is called again in each check and each language block. Every
                    // call reads the current color, so a color changed elsewhere between hovers
                    // shows up on the next hover.
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Poco probable de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muy poco probable de encontrar.";
                    }
                }
                // The Portuguese block repeats the same choice. Any new likelihood level would
                // have to be added in all three language blocks of all six item cases.
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Armas";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidade média de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Improvável de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muito improvável de encontrar.";
                    }
                }
                break;
            // Clothes. It uses the same red-channel likelihood logic as case 10, with its own
            // titles.
            case 11:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Clothes";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Average likelihood to find.";
                    // The thresholds are the same literals as in case 10, so one Image color means
                    // the same likelihood across all item types.
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Unlikely to find.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Very unlikely to find";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Ropa";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidad media de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Poco probable de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muy poco probable de encontrar.";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Roupas";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidade média de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Improvável de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muito improvável de encontrar.";
                    }
                }
                break;
            // Accessories. The likelihood logic is the same as in case 10.
            case 12:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Accessories";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Average likelihood to find.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Unlikely to find.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Very unlikely to find";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Accesorios";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidad media de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Poco probable de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muy poco probable de encontrar.";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Acessórios";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidade média de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Improvável de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muito improvável de encontrar.";
                    }
                }
                break;
            // Medical Items. The likelihood logic is the same as in case 10.
            case 13:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Medical Items";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Average likelihood to find.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Unlikely to find.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Very unlikely to find";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Artículos Médicos";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidad media de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Poco probable de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muy poco probable de encontrar.";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Itens Médicos";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidade média de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Improvável de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muito improvável de encontrar.";
                    }
                }
                break;
            // Resources or Junk. The likelihood logic is the same as in case 10.
            case 14:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Resources or Junk";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Average likelihood to find.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Unlikely to find.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Very unlikely to find";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Recursos ó Basura";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidad media de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Poco probable de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muy poco probable de encontrar.";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Recursos ou Lixo";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidade média de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Improvável de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muito improvável de encontrar.";
                    }
                }
                break;
            // Food, the last item-type case. Its likelihood text follows the same red-channel
            // rule, and the Spanish and Portuguese titles are identical.
            case 15:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Food";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Average likelihood to find.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Unlikely to find.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Very unlikely to find";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Comida";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidad media de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Poco probable de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muy poco probable de encontrar.";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Comida";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Probabilidade média de encontrar.";
                    if (GetComponent<Image>().color.r == 0.65f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Improvável de encontrar.";
                    }
                    if (GetComponent<Image>().color.r == 0.25f)
                    {
                        tooltip.transform.GetChild(2).GetComponent<Text>().text = "Muito improvável de encontrar.";
                    }
                }
                break;
            // Type 16. The displayed title and description talk about collecting wood every turn
            // for 1 Action Point.
            case 16:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Collect Wood (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Collects wood every turn, consume 1 Action Point.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Recoger Madera (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Recolecta madera todos los turnos, consume 1 Punto de Acción.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Colete Madeira (Q)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Coleta Madeira todos os turnos, consome 1 Ponto de Ação.";
                }
                break;
            // Action Points counter. It still receives a full tooltip here; only its child
            // highlight is left alone in the hover methods.
            case 17:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Action Points";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Current available points to do actions.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Puntos de Acción";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puntos actuales disponibles para hacer acciones.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pontos de Ação";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pontos atuais disponíveis para fazer ações.";
                }
                break;
            // Attack Power display. Like 17, it is excluded from the highlight toggle but not from
            // the tooltip.
            case 18:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Attack Power";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "The available attack power of the entire group.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Poder de Ataque";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "El Poder de Ataque disponible de todo el grupo.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Poder de Ataque";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "O Poder de Ataque disponível de todo o grupo.";
                }
                break;
            // Settings. This case and the next two write only static texts.
            case 19:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Settings";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Gameplay options.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Configuraciones";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Opciones del juego.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Configurações";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Opções de jogabilidade.";
                }
                break;
            // Video settings. The Spanish and Portuguese titles are the same word.
            case 20:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Video";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Screen and video options.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Vídeo";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Opciones de pantalla y video.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Vídeo";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Opções de tela e vídeo.";
                }
                break;
            // Audio settings. The title is "Audio" in all three languages.
            case 21:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Audio";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Sounds, music and ambient fx.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Audio";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Sonidos, música y ambiente fx.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Audio";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Sons, musica e ambiente fx.";
                }
                break;
            // Pack up encampment. The description states the condition (nothing built yet) as text
            // only; this script does not check it.
            case 22:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pack up Encampment";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "You can only pack up encampment as long you haven't build anything.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Empacar Campamento";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Solo puedes empacar un campamento mientras no hayas construido nada.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Empacotar acampamento";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Você só pode empacotar o acampamento desde que não tenha construído nada.";
                }
                break;
            // Dismiss survivor. The description refers to the currently selected survivor, but no
            // selection is read here.
            case 23:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Dismiss survivor";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "The current selected survivor will be dismissed from the group.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Expulsar al sobreviviente";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "El sobreviviente seleccionado actual será expulso del grupo.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Descartar sobrevivente";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "O atual sobrevivente selecionado será dispensado do grupo.";
                }
                break;
            // Unspent level points. Like 17 and 18, it keeps its first child untouched in the
            // hover methods while still getting this tooltip.
            case 24:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Unspent Level Points";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Can be spent on increasing Stats or Perks.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Puntos de Nivel no gastados";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Se puede usar para aumentar las Estadísticas o Beneficios.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pontos de Nível por gastar";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode ser gasto para aumentar as Estatísticas ou Habilidades.";
                }
                break;
            // Build Structures. Title and description only.
            case 25:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Build Structures";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Build structures next to your encampment.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Construir Estructuras";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Construye estructuras al lado de tu campamento.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Construir Estruturas";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Construa estruturas ao lado do seu acampamento.";
                }
                break;
            // Extend encampment. Its title is the longest in the switch, so it needs room in the
            // title Text.
            case 26:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Manage Encampment Extension";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Opens the management of the current encampment expansion.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Administrar la Extensión del Campamento";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Abre la gestión de la expansión del campamento actual.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Gerenciar Extensão de Acampamento";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Abre o gerenciamento da atual expansão do acampamento.";
                }
                break;
            // Throw Items. This and case 28 are the only cases that turn on children 3 and 4. They
            // do it after the reset at the top of the method, so the extras stay visible for this
            // hover.
            case 27:
                // These must stay after the reset at the top. If the order were swapped, the
                // extras would be hidden again before the tooltip is shown.
                tooltip.transform.GetChild(3).gameObject.SetActive(true);
                tooltip.transform.GetChild(4).gameObject.SetActive(true);
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Throw";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Press to throw at a designated location.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Lanzar";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Presione para lanzar en el lugar designado.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Lançar";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pressione para jogar no local designado.";
                }
                break;
            // Guard Mode. It shows children 3 and 4 the same way as case 27.
            case 28:
                tooltip.transform.GetChild(3).gameObject.SetActive(true);
                tooltip.transform.GetChild(4).gameObject.SetActive(true);
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Guard Mode";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Group will auto attack any hostile in range.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Modo de Guarda";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Grupo atacará automaticamente qualquier enemigo.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Modo de Guarda";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Grupo atacará automaticamente qualquer inimigo ao alcance.";
                }
                break;
            // Raid Enemy Encampment. The description gives only the Action Point cost.
            case 29:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Raid Encampment";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Consumes 1 action point.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Saquear Campamento";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Consume 1 Punto de Acción.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Saquear Acampamento";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Consome 1 Ponto de Ação.";
                }
                break;
            // Place mine. The title is a full sentence ending in a period, unlike the other
            // titles.
            case 30:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Plant the proximity mine.";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Proximity mine will remain concealed until triggered.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Planta la mina de proximidad.";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Consume 1 Punto de Acción.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Plante a mina da proximidade.";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "A mina de proximidade permanecerá oculta até ser acionada.";
                }
                break;
            // Auto Feed Survivor, the last handled case. The description speaks of the 'ON' state,
            // but this tooltip does not read that state.
            case 31:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Auto Feed Survivor";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "If 'ON', survivor will consume any food available in the inventory or encampment.";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Alimentación Automática";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Si 'ON', el sobreviviente consumirá cualquier alimento disponible en el inventario o en el campamento.";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Alimentação Automática";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Se 'On', o sobrevivente consumirá qualquer alimento disponível no inventário ou acampamento.";
                }
                break;
            // Nothing is written here. The tooltip has already been activated by
            // OnMouseEnter_Button, so it appears with children 3 and 4 hidden and the texts left
            // by the previous hover.
            default:
                break;
        }
    }
}
