/*
 * Shows a hover tooltip for a UI element. When the pointer enters, SetTooltip picks text by
 * tooltipNumber, writes it into the Text on the tooltip's child at index 1, and then the panel is
 * activated; when the pointer leaves, the panel is only deactivated. Fixed labels are chosen by
 * comparing GameManager.GetLanguage() with 0, 1 and 2. The stat and damage breakdowns (cases 20 to
 * 25) use LocalizationManager keys and values from the character at GameManager's selected card
 * index in MapGenerator.selectedCharacterGroup. After every call, the FollowMouse vertical offset
 * is reset to half the panel's height.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Receives pointer enter and exit callbacks through Unity's EventSystem interfaces. These fire
/// only when the scene has an EventSystem and a raycaster that can hit this element. All tooltip
/// text is produced inside this component; the panel itself only has to be shown or hidden.
/// </summary>
public class TooltipScript : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Panel that this component fills and toggles. Its child at index 1 must carry a Text
    /// component, and the panel itself must carry FollowMouse and RectTransform. If any of these is
    /// missing, SetTooltip throws before it finishes, and the offset update at its end is skipped.
    /// </summary>
    public GameObject tooltip;

    /// <summary>
    /// Cached once in Awake. It is queried on every hover: GetLanguage() selects the language
    /// branch of the fixed labels, and GetCurrentSelectedCardCharacterIndex() gives the index of
    /// the character used by cases 14 to 25.
    /// </summary>
    private GameManager gameManager;
    /// <summary>
    /// Cached once in Awake. selectedCharacterGroup supplies the character list for cases 14 to 25,
    /// and GetCurrentRainLevel() drives case 40. No other case touches it, so the fixed labels work
    /// even when no group is selected.
    /// </summary>
    private MapGenerator mapGenerator;

    /// <summary>
    /// Chooses the switch case in SetTooltip; it is meant to be set per element in the inspector.
    /// Values with no case, for example 26 to 39, 44 to 49, negatives or anything above 57, write
    /// no text, so the previous tooltip text stays visible. The offset update still runs for them.
    /// </summary>
    public int tooltipNumber;

    /// <summary>
    /// Resolves both managers by tag before any pointer event can arrive. FindGameObjectWithTag
    /// returns null when no active object has the tag, and calling GetComponent on that null
    /// throws. Objects tagged "manager" and "generator" must therefore be active in the scene when
    /// this component wakes.
    /// </summary>
    void Awake()
    {
        // If the tagged object lacks a GameManager, the field stays null, and the first hover
        // throws at the first GetLanguage() or index call.
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
    }

    /// <summary>
    /// Writes the text before the panel is activated, so the panel never appears showing the
    /// previous element's text. Text is built only here. Values that change while the pointer stays
    /// over the element, such as stats, infection or rain level, are not shown until the pointer
    /// leaves and enters again.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        SetTooltip(tooltipNumber);
        // Activation comes last. SetTooltip has already set the text and the FollowMouse offset
        // while the panel was still inactive.
        tooltip.SetActive(true);
    }

    /// <summary>
    /// Only hides the panel. The last text stays in the Text component until the next enter
    /// overwrites it. FollowMouse's distanceY is also left at its last value.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData)
    {
        tooltip.SetActive(false);
    }

    /// <summary>
    /// Overwrites the Text on the tooltip's child at index 1 with a string chosen by tipNumber,
    /// then updates the FollowMouse offset. This works on an inactive panel, because GetChild and
    /// GetComponent do not require the object to be active. Each case that writes text replaces the
    /// whole string, so nothing from an earlier hover is appended.
    /// </summary>
    void SetTooltip(int tipNumber)
    {
        switch (tipNumber)
        {
            // Cases 0 to 13 are fixed labels. The three language tests are separate ifs, not
            // else-if, but a single language value can match only one of them. Any language value
            // other than 0, 1 or 2 writes nothing and leaves the earlier text showing.
            case 0:
                if (gameManager.GetLanguage() == 0)
                {
                    // Every case writes to this same child index 1; no other child of the panel is
                    // read or changed in this component.
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Melee Weapons";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Armas Cuerpo-a-Cuerpo";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Armas Brancas";
                }
                break;
            // Same three-way language pattern as case 0. Only the strings differ, and they are
            // written directly rather than looked up through LocalizationManager.
            case 1:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Firearms";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Armas de Fuego";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Armas de Fogo";
                }
                break;
            case 2:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Clothes";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Ropa";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Roupas";
                }
                break;
            case 3:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Accessories";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Accesorios";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Acessórios";
                }
                break;
            case 4:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Consumables";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Consumibles";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Consumíveis";
                }
                break;
            // Languages 1 and 2 have identical text here. Each branch still makes its own
            // GetLanguage() comparison, so both entries must be kept or changed together.
            case 5:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Food";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Comida";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Comida";
                }
                break;
            // Languages 1 and 2 again share one string; the pattern matches case 5.
            case 6:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Resources";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Recursos";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Recursos";
                }
                break;
            case 7:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Wood";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Madera";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Madeira";
                }
                break;
            case 8:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Construction Materials";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Materiales de Construcción";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Materiais de Construçáo";
                }
                break;
            case 9:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tools";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Herramientas";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Ferramentas";
                }
                break;
            // Labels from case 7 through case 12 follow the same pattern with no character or map
            // data involved.
            case 10:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Mechanic Pieces";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Piezas Mecánicas";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Peças Mecânicas";
                }
                break;
            case 11:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Circuits";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Circuitos";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Circuitos";
                }
                break;
            case 12:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Advanced Tools";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Herramientas Avanzadas";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Ferramentas Avançadas";
                }
                break;
            // Last of the fixed labels before the character-dependent cases. Like the others, it
            // depends only on the language index.
            case 13:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Send to group inventory";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Transferir al inventario";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Transferir para o inventario";
                }
                break;
            // Cases 14 to 19 describe one body part of the selected character. Each language
            // branch first writes a plain label, and each later check that is true overwrites it,
            // so the last true check wins. The character is fetched again for every check.
            // selectedCharacterGroup must be non-null and carry a CharacterGroup, and the selected
            // index must lie within GetListOfCharacters(), or the lookup throws.
            case 14:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Head";
                    // Head has only an infection state: the plain label is replaced by the
                    // infected text when InfectedInTheHead is true. There are no amputation or
                    // prosthetic checks for it.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheHead)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Infected Head";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeza";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheHead)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeza Infectada";
                    }
                }
                // The Portuguese branch repeats the same lookup and override as the other two,
                // with its own strings.
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeça";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheHead)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeça Infectada";
                    }
                }
                break;
            // Left arm runs three checks in a fixed order: infected, then amputated, then
            // prosthetic. Example: an infected, amputated left arm shows the amputation text. If
            // HasArmProsthetic() is also true, the prosthetic text replaces that. A healthy arm
            // with no prosthetic keeps the plain label.
            case 15:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Left Arm";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Infected Left Arm";
                    }
                    // The negated flag selects the amputation text when HasLeftArm is false.
                    // Because this test runs after the infection check, an amputated arm is never
                    // shown as infected, even if InfectedInTheLeftArm is still true.
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Amputated Left Arm\n-2 STRENGTH";
                    }
                    // HasArmProsthetic() takes no side argument. Whenever it returns true, this
                    // text replaces whatever the left-arm checks wrote, including the plain label
                    // of an arm that is still present.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Prosthetic Arm\nNegates amputation negative bonus";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Brazo Izquierdo";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Brazo Izquierdo Infectado";
                    }
                    // Same order as the English branch. Only the strings differ, and the -2 figure
                    // is part of the fixed text rather than computed here.
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Brazo Izquierdo Amputado\n-2 FUERZA";
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Brazo protésico\nNiega la bonificación negativa de amputación";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Braço Esquerdo";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Braço Esquerdo Infectado";
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Braço Esquerdo Amputado\n-2 FORÇA";
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Braço protético\nNega bônus negativo de amputação";
                    }
                }
                break;
            // Mirrors case 15 using the right-arm fields. It calls the same HasArmProsthetic()
            // check, so a single true result puts the prosthetic text on both arm tooltips.
            case 16:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Right Arm";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Infected Right Arm";
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Amputated Right Arm\n-2 STRENGTH";
                    }
                    // Last check in the right-arm English branch. When true, it replaces the
                    // infection or amputation text written above it.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Prosthetic Arm\nNegates amputation negative bonus";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Brazo Derecho";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Brazo Derecho Infectado";
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Brazo Derecho Amputado\n-2 FUERZA";
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Brazo protésico\nNiega la bonificación negativa de amputación";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Braço Direito";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Braço Direito Infectado";
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightArm)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Braço Direito Amputado\n-2 FORÇA";
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasArmProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Braço protético\nNega bônus negativo de amputação";
                    }
                }
                break;
            // Leg version of the arm cases. Amputation text names a speed penalty instead of
            // strength, and the final override uses HasLegProsthetic(), which also takes no side
            // argument.
            case 17:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Left Leg";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Infected Left Leg";
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Amputated Left Leg\n-2 SPEED";
                    }
                    // As with the arms, a true HasLegProsthetic() replaces the left-leg text
                    // whether or not this leg was amputated or infected.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Prosthetic Leg\nNegates amputation negative bonus";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pierna Izquierda";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pierna Izquierda Infectada";
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pierna Izquierda Amputada\n-2 VELOCIDAD";
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pierna Protésica\nNiega la bonificación negativa de amputación";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Perna Esquerda";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Perna Esquerda Infectada";
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLeftLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Perna Esquerda Amputada\n-2 RAPIDEZ";
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Perna protética\nNega bônus negativo de amputação";
                    }
                }
                break;
            // Same as case 17 using the right-leg fields. HasLegProsthetic() is shared with it, so
            // both leg tooltips switch to prosthetic text together.
            case 18:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Right Leg";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Infected Right Leg";
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Amputated Right Leg\n-2 SPEED";
                    }
                    // Final override for the right leg in English. Earlier infection and
                    // amputation strings are discarded when it is true.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Prosthetic Leg\nNegates amputation negative bonus";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pierna Derecha";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pierna Derecha Infectada";
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pierna Derecha Amputada\n-2 VELOCIDAD";
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pierna Protésica\nNiega la bonificación negativa de amputación";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Perna Direita";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Perna Direita Infectada";
                    }
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasRightLeg)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Perna Direita Amputada\n-2 RAPIDEZ";
                    }
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].HasLegProsthetic())
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Perna protética\nNega bônus negativo de amputação";
                    }
                }
                break;
            // Torso, like the head, has only the infection override, with no amputation or
            // prosthetic handling.
            case 19:
                if (gameManager.GetLanguage() == 0)
                {
                    // The plain label is the same word in all three languages; only the infected
                    // variants differ.
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Torso";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheTorso)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Infected Torso";
                    }
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Torso";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheTorso)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Torso infectado";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Torso";
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].InfectedInTheTorso)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Torso Infectado";
                    }
                }
                break;
            // Cases 20 to 25 ignore GetLanguage() and take every label from
            // LocalizationManager.instance by key, so those keys must exist for the active
            // language. Each case builds a multi-line breakdown: a heading, a dashed separator
            // line, a base line, and then optional component lines, each introduced by a newline.
            case 20:
                // The character is fetched once into a local and reused for every field, unlike
                // cases 14 to 19, which fetch it again for each check. The same group and index
                // rules apply.
                CharacterStats c = mapGenerator.selectedCharacterGroup
                    .GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];

                // Key strings are used exactly as written. Renaming one here needs the same key in
                // the localization data, or the lookup will not find it.
                string info = LocalizationManager.instance.GetLocalizedValue("strengthinfo") + "\n-------------------------------------\n" +
                              LocalizationManager.instance.GetLocalizedValue("basetrength") + " -> " + c.GetBaseStrength();

                // The bonus line appears only for a strictly positive bonus. A zero or negative
                // BonusStrength adds no line.
                if (c.BonusStrength > 0)
                {
                    info = info + "\n" + LocalizationManager.instance.GetLocalizedValue("bonustrength") + " -> " + c.BonusStrength;
                }

                // The amputation penalty comes only from the two arm flags: 0 with both arms, -2
                // with one missing, -4 with both missing. Prosthetics are not consulted, so the
                // penalty line appears even when HasArmProsthetic() is true.
                int acc = 0;
                if (!c.HasLeftArm)
                {
                    acc = acc - 2;
                }

                if (!c.HasRightArm)
                {
                    acc = acc - 2;
                }

                // Line added only when the penalty is negative. Example: base 5, bonus 2 and a
                // missing left arm give the lines "... -> 5", "... -> 2" and "... -> -2". With
                // both arms present, acc stays 0 and the text ends after the bonus line.
                if (acc < 0)
                {
                    info = info + "\n" + LocalizationManager.instance.GetLocalizedValue("fromamp") + " -> " + acc;
                }

                // One assignment writes the finished string, so the panel never shows a partial
                // breakdown.
                tooltip.transform.GetChild(1).GetComponent<Text>().text = info;

                break;
            // Speed breakdown, built like case 20 but with the speed keys, BonusSpeed and the two
            // leg flags instead of the arm flags.
            case 21:
                CharacterStats d = mapGenerator.selectedCharacterGroup
                    .GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];

                string info2 = LocalizationManager.instance.GetLocalizedValue("speedinfo") + "\n-------------------------------------\n" +
                              LocalizationManager.instance.GetLocalizedValue("basespeed") + " -> " + d.GetBaseSpeed();

                // As with strength, only a bonus above zero earns its own line.
                if (d.BonusSpeed > 0)
                {
                    info2 = info2 + "\n" + LocalizationManager.instance.GetLocalizedValue("bonuspeed") + " -> " + d.BonusSpeed;
                }

                // Example: both legs missing gives acc2 = -4, shown as "... -> -4"; one missing
                // leg gives -2; both present gives 0 and no amputation line. Prosthetic legs are
                // not taken into account here.
                int acc2 = 0;
                if (!d.HasLeftLeg)
                {
                    acc2 = acc2 - 2;
                }

                if (!d.HasRightLeg)
                {
                    acc2 = acc2 - 2;
                }

                if (acc2 < 0)
                {
                    info2 = info2 + "\n" + LocalizationManager.instance.GetLocalizedValue("fromamp") + " -> " + acc2;
                }

                tooltip.transform.GetChild(1).GetComponent<Text>().text = info2;

                break;
            // Focus has no amputation component. The text is only heading, separator, base value
            // and an optional positive bonus.
            case 22:
                CharacterStats e = mapGenerator.selectedCharacterGroup
                    .GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];

                string info3 = LocalizationManager.instance.GetLocalizedValue("focusinfo") + "\n-------------------------------------\n" +
                              LocalizationManager.instance.GetLocalizedValue("basefocus") + " -> " + e.GetBaseFocus();

                if (e.BonusFocus > 0)
                {
                    info3 = info3 + "\n" + LocalizationManager.instance.GetLocalizedValue("bonusfocus") + " -> " + e.BonusFocus;
                }

                // Written even when BonusFocus is zero or negative; the text then has just the
                // heading and the base line.
                tooltip.transform.GetChild(1).GetComponent<Text>().text = info3;

                break;
            // Endurance breakdown with the same shape as case 22, using GetBaseEndurance() and
            // BonusEndurance.
            case 23:
                CharacterStats f = mapGenerator.selectedCharacterGroup
                    .GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];

                string info4 = LocalizationManager.instance.GetLocalizedValue("enduranceinfo") + "\n-------------------------------------\n" +
                              LocalizationManager.instance.GetLocalizedValue("basendurance") + " -> " + f.GetBaseEndurance();

                if (f.BonusEndurance > 0)
                {
                    info4 = info4 + "\n" + LocalizationManager.instance.GetLocalizedValue("bonusendurance") + " -> " + f.BonusEndurance;
                }

                tooltip.transform.GetChild(1).GetComponent<Text>().text = info4;

                break;
            // Intelligence breakdown with the same shape as case 22, using GetBaseIntelligence()
            // and BonusIntelligence.
            case 24:
                CharacterStats g = mapGenerator.selectedCharacterGroup
                    .GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];

                string info5 = LocalizationManager.instance.GetLocalizedValue("intelligenceinfo") + "\n-------------------------------------\n" +
                              LocalizationManager.instance.GetLocalizedValue("baseintelligence") + " -> " + g.GetBaseIntelligence();

                if (g.BonusIntelligence > 0)
                {
                    info5 = info5 + "\n" + LocalizationManager.instance.GetLocalizedValue("bonusintelligence") + " -> " + g.BonusIntelligence;
                }

                tooltip.transform.GetChild(1).GetComponent<Text>().text = info5;

                break;
            // Damage breakdown with two layouts, chosen by whether EquipmentWeaponItem is null.
            // Every line shows a range as low-high, and single-valued sources are printed on both
            // sides. Example: a value of 3 shows as 3-3.
            case 25:
                CharacterStats h = mapGenerator.selectedCharacterGroup
                    .GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];

                // Unarmed layout: the stats line is always present and shows GetStrengh() as both
                // ends of the range.
                if (h.EquipmentWeaponItem == null)
                {
                    string info6 = LocalizationManager.instance.GetLocalizedValue("daminfo") + "\n-------------------------------------\n" +
                              LocalizationManager.instance.GetLocalizedValue("fromstats") + " -> " + h.GetStrengh() + "-" + h.GetStrengh();

                    // Only the BOXER perk adds here, a flat 3. Contains is a membership test, so
                    // several BOXER entries in the list still add just 3. Example: with BOXER the
                    // text gains "... -> 3-3"; without it, no fist line appears.
                    int dmgbonus = 0;

                    if (h.GetPerkList().Contains(PerkManager.PerkList.BOXER))
                    {
                        dmgbonus = dmgbonus + 3;
                    }

                    if (dmgbonus > 0)
                    {
                        info6 = info6 + "\n" + LocalizationManager.instance.GetLocalizedValue("fromfist") + " -> " + dmgbonus + "-" + dmgbonus;
                    }
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = info6;
                }
                else
                {
                    // Armed layout: the weapon line always appears, with GetMinAttackBonus() and
                    // GetMaxAttackBonus() as its range. The stat, perk and mod lines follow only
                    // when their values are above zero.
                    string info6 = LocalizationManager.instance.GetLocalizedValue("daminfo") + "\n-------------------------------------\n" +
                              LocalizationManager.instance.GetLocalizedValue("fromweapon") + " -> " + h.EquipmentWeaponItem.GetMinAttackBonus() +
                              "-" + h.EquipmentWeaponItem.GetMaxAttackBonus();

                    // GetStatDamage() is shown as a fixed value on both sides of the range. A
                    // result of zero or less omits the line.
                    int statdamage = h.GetStatDamage();

                    if (statdamage > 0)
                    {
                        info6 = info6 + "\n" + LocalizationManager.instance.GetLocalizedValue("fromstats") + " -> " + statdamage + "-" + statdamage;
                    }

                    // GetPerkDamage() follows the same rule: shown as n-n when positive, otherwise
                    // omitted.
                    int perkdamage = h.GetPerkDamage();

                    if (perkdamage > 0)
                    {
                        info6 = info6 + "\n" + LocalizationManager.instance.GetLocalizedValue("fromperks") + " -> " + perkdamage + "-" + perkdamage;
                    }

                    // Each mod slot contributes a flat 4 when its entry equals exactly 1; any
                    // other value counts as 0. GetMods() must return at least two entries, or the
                    // index access throws.
                    int enemmoddmg = 0;
                    int weaponmoddmg = 0;
                    if (h.EquipmentWeaponItem.GetMods()[0] == 1)
                    {
                        weaponmoddmg = 4;
                    }

                    if (h.EquipmentWeaponItem.GetMods()[1] == 1)
                    {
                        enemmoddmg = 4;
                    }

                    // The mods line puts enemmoddmg on the left and weaponmoddmg on the right.
                    // Example: slot 0 set and slot 1 unset gives "... -> 0-4"; slot 1 only gives
                    // 4-0; both give 4-4. When neither slot is set, no mods line is added.
                    if (enemmoddmg > 0 || weaponmoddmg > 0)
                    {
                        info6 = info6 + "\n" + LocalizationManager.instance.GetLocalizedValue("frommods") + " -> " + enemmoddmg + "-" + weaponmoddmg;
                    }

                    tooltip.transform.GetChild(1).GetComponent<Text>().text = info6;
                }
                break;
            // Rain text depends on both the language and MapGenerator.GetCurrentRainLevel(), which
            // is queried again for each comparison. Only levels 1, 2 and 3 write text. Any other
            // level, such as 0, leaves whatever the panel showed before.
            case 40:
                if (gameManager.GetLanguage() == 0)
                {
                    // Level tests are separate ifs, but one level value can match at most one of
                    // them. The percentages and sight penalty are fixed text, not computed from
                    // game data here.
                    if (mapGenerator.GetCurrentRainLevel() == 1)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Light Rain\nNo adverse effect";
                    }
                    if (mapGenerator.GetCurrentRainLevel() == 2)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Medium Rain\n-10% melee damage\n-10% firearm damage";
                    }
                    if (mapGenerator.GetCurrentRainLevel() == 3)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Heavy Rain\n-20% melee damage\n-25% firearm damage\n-1 line of sight";
                    }
                }
                // The Spanish branch covers the same three levels, with the same numbers written
                // into its strings.
                if (gameManager.GetLanguage() == 1)
                {
                    if (mapGenerator.GetCurrentRainLevel() == 1)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Lluvia ligera\nSin efecto adverso";
                    }
                    if (mapGenerator.GetCurrentRainLevel() == 2)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Lluvia mediana\n-10% daño cuerpo a cuerpo\n-10% daño de arma de fuego";
                    }
                    if (mapGenerator.GetCurrentRainLevel() == 3)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Lluvia Fuerte\n-20% daño cuerpo a cuerpo\n-25% daño de arma de fuego\n-1 línea de visión";
                    }
                }
                if (gameManager.GetLanguage() == 2)
                {
                    if (mapGenerator.GetCurrentRainLevel() == 1)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Chuva leve\nNenhum efeito adverso";
                    }
                    if (mapGenerator.GetCurrentRainLevel() == 2)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Chuva Média\n-10% de dano corpo-a-corpo\n-10% danos por arma de fogo";
                    }
                    if (mapGenerator.GetCurrentRainLevel() == 3)
                    {
                        tooltip.transform.GetChild(1).GetComponent<Text>().text = "Chuva forte\n-20% de dano corpo-a-corpo\n-25% danos por arma de fogo\n-1 linha de visão";
                    }
                }
                break;
            // Cases 41 to 57 return to fixed labels, using the same three-way language test as
            // cases 0 to 13.
            case 41:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Advanced Satellite Dish";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Antena Parabólica Avanzada";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Antena Parabólica Avançada";
                }
                break;
            case 42:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Advanced Radio Transmissor";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Transmisor de Radio Avanzado";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Transmissor de Rádio Avançado";
                }
                break;
            case 43:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Military Radio Codes";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Códigos de Radio Militar";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Códigos de Rádio Militar";
                }
                break;
            case 50:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Special Military Safe";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Caja Fuerte Militar Especial";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cofre Militar Especial";
                }
                break;
            case 51:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Start Refueling";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Comenzar a Repostar";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Iniciar o reabastecimento";
                }
                break;
            // Its three strings are identical to those of case 56; editing one case does not
            // change the other.
            case 52:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Get Rescue";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Conseguir rescate";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Obter resgate";
                }
                break;
            case 53:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Repair the Communications Center";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Reparar el centro de comunicaciones";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Reparar o centro de comunicações";
                }
                break;
            case 54:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Use the Communications Center";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Usar el centro de comunicaciones";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Use o centro de comunicações";
                }
                break;
            case 55:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Contact about the rescue";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Contacte sobre el rescate";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Contato acerca do resgate";
                }
                break;
            // Same text as case 52 under a separate tooltip number, so either value gives the same
            // result.
            case 56:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Get Rescue";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Conseguir rescate";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Obter resgate";
                }
                break;
            // Last case. Any larger tipNumber reaches the end of the switch without writing text.
            case 57:
                if (gameManager.GetLanguage() == 0)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Research Safe Vault";
                }
                if (gameManager.GetLanguage() == 1)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bóveda Segura de Investigación";
                }
                if (gameManager.GetLanguage() == 2)
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cofre de Pesquisa";
                }
                break;

        }
        // Runs for every tipNumber, including values with no case. It sets FollowMouse's vertical
        // offset to half the panel's sizeDelta.y at this moment. Example: a panel 120 units tall
        // gives distanceY = 60. The height is read right after the text is assigned, as the
        // RectTransform reports it at that point.
        tooltip.GetComponent<FollowMouse>().distanceY =
            tooltip.GetComponent<RectTransform>().sizeDelta.y / 2;
    }
}
