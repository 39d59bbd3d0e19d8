/*
 * Fills a shared perk tooltip with a localized title and description when the pointer enters a
 * perk button, and hides it when the pointer leaves. Each button works in one of two modes, chosen
 * by isToChoose. For a perk the character already owns, buttonType is a slot index into the
 * selected character's perk list. For a perk on offer, buttonType is the perk id itself, and any
 * unmet level, intelligence or prerequisite-perk conditions are listed. Awake must run before any
 * hover, because both handlers rely on the GameManager and MapGenerator it finds by tag.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component per perk button. Every instance writes into the same object returned by
/// gameManager.TooltipPerk, so the tooltip always shows what the last entered button wrote, and
/// nothing here restores earlier text. The tooltip's children are addressed by position. Child 1
/// takes the title and child 2 the description. Child 3 is the requirement line, and its own child
/// 0 holds that text. Reordering those children in the scene would send each write to a different
/// object.
/// </summary>
public class PerkScript : MonoBehaviour
{

    /// <summary>
    /// Supplies the tooltip object, the language code (0, 1 or 2) and the index of the selected
    /// character card. It is assigned once in Awake and never reassigned here.
    /// </summary>
    private GameManager gameManager;
    /// <summary>
    /// Used only to reach selectedCharacterGroup, whose CharacterGroup component holds the
    /// character list that both tooltip paths index into with the selected card index.
    /// </summary>
    private MapGenerator mapGenerator;
    /// <summary>
    /// Written on every hover in owned-perk mode and read only by SetButtonStaticTooltip. The
    /// starting value -1 matches no case in that switch. The field keeps the last looked-up id
    /// between hovers instead of being reset on exit.
    /// </summary>
    private int numberOfPerkInTheCharListOfPerks = -1; // Used for the character static perks, that they have and we neef to show in the tooltip.
    /// <summary>
    /// Its meaning depends on isToChoose. When true, it is the perk id switched on directly, so 7
    /// shows Evasion. When false, it is a position in the character's perk list. With a list of [3,
    /// 50, 7], a value of 1 picks id 50 and shows the Police text, while a value of 3 would be past
    /// the end of the list.
    /// </summary>
    public int buttonType;
    /// <summary>
    /// Set per button from outside this script. It decides which tooltip method OnMouseEnter_Button
    /// calls, and inside SetButtonTypeTooltip it gates every requirement line.
    /// </summary>
    public bool isToChoose; // Used for the perks the character don't have and he may very soon earn. Requirement for this is a bool to know in what scene we are.

    /// <summary>
    /// Both lookups happen here, so they are done once per component before any pointer event can
    /// reach the hover handlers.
    /// </summary>
    void Awake ()
    {
        // FindGameObjectWithTag returns null when no active object carries the tag, and the
        // chained GetComponent call then throws. The scene therefore needs an active object tagged
        // "manager" that carries a GameManager when this component wakes.
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        // The same rule applies to the "generator" tag and its MapGenerator component. If either
        // lookup throws, the field stays null and later hovers fail on it.
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
    }

    /// <summary>
    /// Takes the button object as an argument instead of using this component's own gameObject. The
    /// highlight child toggled at the end of this method is therefore on whatever object the caller
    /// passes in.
    /// </summary>
    public void OnMouseEnter_Button (GameObject thisButtonObject)
    {
        // The tooltip is switched on before its text is filled. Both steps happen inside this one
        // call, so no frame is drawn between them.
        gameManager.TooltipPerk.SetActive(true);
        // Offered perks switch on buttonType directly. Owned perks first need the lookup below to
        // turn a slot position into a perk id.
        if (isToChoose)
        {
            // The tooltip is passed as a parameter, but it is the same object activated above, so
            // the method writes into the visible tooltip.
            SetButtonTypeTooltip(gameManager.TooltipPerk);
        }
        else
        {
            // As the character may have different perks in his perk list (as he can level up) we need to get the selected one
            numberOfPerkInTheCharListOfPerks = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()].GetPerkList()[buttonType];
            // Must come after the field is assigned on the line above, because
            // SetButtonStaticTooltip reads the id from the field, not from a parameter.
            SetButtonStaticTooltip(gameManager.TooltipPerk);
        }
        // Turns on the passed object's first child after the tooltip is filled. OnMouseExit_Button
        // turns the same child off, so both handlers must receive the same object for the pair to
        // stay balanced.
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// Undoes OnMouseEnter_Button in reverse order. It hides objects without clearing any text, and
    /// the next hover overwrites whatever is left.
    /// </summary>
    public void OnMouseExit_Button(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(false);
        // Hides the shared tooltip even if a different button filled it last, because all
        // instances use one object.
        gameManager.TooltipPerk.SetActive(false);
    }

    /// <summary>
    /// Writes the title and description for a perk the character already owns, using the id stored
    /// in numberOfPerkInTheCharListOfPerks. It hides the requirement line first and never shows it,
    /// so owned perks never list conditions. Each case checks the language code with three separate
    /// ifs: 0 writes English, 1 Spanish, 2 Portuguese. Any other code writes nothing, and the
    /// tooltip keeps its earlier text.
    /// </summary>
    private void SetButtonStaticTooltip (GameObject tooltip)
    {
        // Hide the requirements line:
        tooltip.transform.GetChild(3).gameObject.SetActive(false);

        // Ids 0 to 23 are ordinary perks and ids 50 to 65 are occupation perks. Any other value,
        // including the starting -1 and the gap from 24 to 49, matches no case. The title and
        // description then keep what an earlier hover wrote, and the requirement line stays
        // hidden.
        switch (numberOfPerkInTheCharListOfPerks)
        {
            // Example: a stored id of 0 with language 1 skips the English block, writes "Tirador
            // de Primera I" and its description, then skips the Portuguese block.
            case 0: // Perk weapon attack I
                // GetLanguage is called again for each check. Because the three codes are distinct
                // values, at most one of the three blocks writes in any case.
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Sharpshooter I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 Maximum Firearm damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de Daño Máximo con Armas de Fuego";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de Dano Máximo com Armas de Fogo";
                }
                break;
            // Id 1 is the second rank of the firearm line. Here it shows only its own bonus,
            // because its rank-I prerequisite is checked only in SetButtonTypeTooltip.
            case 1: // Perk weapon attack II
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Sharpshooter II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 Minimum Firearm damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo con Armas de Fuego";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo com Armas de Fogo";
                }
                break;
            // Id 2 is the third firearm rank. As an owned perk it shows its bonus with no mention
            // of rank II.
            case 2: // Perk weapon attack III
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Sharpshooter III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 Minimum/Maximum Firearm damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo/Máximo con Armas de Fuego";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo/Máximo com Armas de Fogo";
                }
                break;
            // Id 3, item finding. The owned and offered tooltips keep separate copies of every
            // text, so a wording change must be made in both methods to keep the two tooltips
            // matching.
            case 3: // Perk items found I
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Good Eyes";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+10% chance of finding Items";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Buenos Ojos";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+10% de posibilidades de encontrar Objetos";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bons Olhos";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+10% de chance de encontrar Artigos";
                }
                break;
            // Id 4 starts the melee line continued by ids 5 and 6. SetButtonTypeTooltip uses 4 as
            // the prerequisite for 5, and 5 as the prerequisite for 6.
            case 4: // Perk melee weapon attack I
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Savage I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 Max Melee Damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 daño Máximo con armas cuerpo a cuerpo";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de dano Máximo com armas corpo a corpo";
                }
                break;
            case 5: // Perk melee weapon attack II
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Savage II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 Minimum Melee Damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 daño Mínimo con armas cuerpo a cuerpo";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de dano Mínimo com armas corpo a corpo";
                }
                break;
            // Id 6, the third melee rank, named as a bonus to both minimum and maximum damage.
            case 6: // Perk melee weapon attack III
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Savage III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 Minimum/Maximum Melee damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo/Máximo con Armas cuerpo a cuerpo";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo/Máximo com Armas corpo a corpo";
                }
                break;
            // Id 7. The percentage exists only in the displayed string. This method writes text
            // and changes no character values.
            case 7: // Perk Evasion
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasion";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+5% Chance to dodge from a zombie attack";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasión";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+5% de probabilidad de esquivar un ataque zombie";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasão";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+5% de chance de se esquivar de um ataque de zumbis";
                }
                break;
            // Id 8. Its text halves negative morale and doubles positive morale. The text and its
            // translations are written verbatim.
            case 8: // Perk Morale
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Uplifted Spirit";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Takes only half of negative morale and doubles the positive morale";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeza Erguida";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Toma solo la mitad de la moral negativa y dobla la moral positiva";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeça Erguida";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Leva apenas metade da moral negativa e dobra a moral positiva";
                }
                break;
            // Id 9, reached when the slot holds 9, whatever position that slot has in the
            // character's list.
            case 9: // Perk Food
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Small Belly";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Food needs, halved";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Panza Pequeña";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Necesidade de Comida reducida a la mitad";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Barriga Pequena";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Necessidades de Comida reduzidas para metade";
                }
                break;
            // Id 10. When offered it requires level 5, but as an owned perk the requirement line
            // stays hidden and no level is shown.
            case 10: // Perk Munition
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Munitions Expert";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Can craft Ammunition";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Municiones";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede fabricar municiones";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Munições";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode fabricar Munições";
                }
                break;
            // Id 11. The +20% figure is part of the string in all three languages, so changing the
            // value means editing three literals here and three in SetButtonTypeTooltip.
            case 11: // Perk Butcher, amputation
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Butcher";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Amputations got +20% chance of being successfull";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Carnicero";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Amputaciones tienen +20% de posibilidades de tener éxito";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Carniceiro";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Amputações têm +20% de chance de serem bem sucedidas";
                }
                break;
            // Id 12. It is offered from level 8, but no level appears here because the requirement
            // line is hidden for owned perks.
            case 12: // Perk Craft Speed
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Craftsmanship";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Craft items 2x Faster";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Destreza Manual";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Produce objetos 2x más rapidos";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Destreza Manual";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Produz artigos 2x mais rápido";
                }
                break;
            // Id 13. The bonus applies, per its text, only when no weapon is equipped. That
            // condition is described and not evaluated here.
            case 13: // Perk Unarmed Combat
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptive";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+3 Attack if doesn't have a equipped weapon";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+3 Ataque si no tiene un arma equipada";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptativo";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+3 Ataque se não tiver arma equipada";
                }
                break;
            // Id 14, whose text adds a chance of a painkiller on top of a found item.
            case 14: // Perk Painkiller addiction, extra item
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Junkie";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Upon finding an item, can additionally find a painkiller";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Drogadicto";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Al encontrar un artículo, también puede encontrar un analgésico";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Drogado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Ao encontrar um item, também pode encontrar um analgésico";
                }
                break;
            // Id 15, displayed as Light Foot in English, with its -50% figure repeated in each
            // language.
            case 15: // Perk Malfunction reduction
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Light Foot";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "-50% chance of triggering traps or get in dangerous situations";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pie Ligero";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "-50% de probabilidad de activar trampas o entrar en situaciones peligrosas";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pé Leve";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "-50% de chance de ativar armadilhas ou meter-se em situações perigosas";
                }
                break;
            // Id 16. When offered it requires level 10. Its Spanish title is written exactly as it
            // stands here and in case 16 of SetButtonTypeTooltip.
            case 16: // Perk Craftsmanship Firearm
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Gun Expert";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Can craft and upgrade Firearms";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Armas de Fogo";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede crear y actualizar Armas de Fuego";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Armas de Fogo";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar e atualizar Armas de Fogo";
                }
                break;
            // Id 17, shown as Chemist Expert. It is also the perk that SetButtonTypeTooltip checks
            // for before offering id 18.
            case 17: // Perk Craftsmanship Consumable
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Chemist Expert";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Can craft medical items";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Quimicos";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede elaborar objetos médicos";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista Químico";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar artigos médicos";
                }
                break;
            // Id 18, the top of the crafting chain. When offered it has three requirements; when
            // owned it shows none.
            case 18: // Perk Craftsmansip antidote
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Virologist Expert";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Can craft the Z virus immunity";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Virólogo Experto";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede crear la inmunidad del virus Z";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Virologia";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar a imunidade ao vírus Z";
                }
                break;
            // Id 19 and id 20 are tied to low morale by their text. SetButtonTypeTooltip also has
            // cases for both, with no requirement line.
            case 19: // Perk Afraid
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Afraid";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% chance of not Attacking (from low morale)";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Asustado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de probabilidad de no Atacar (moral baja)";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Receoso";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de chance de não Atacar (moral baixa)";
                }
                break;
            // Id 20. Its 40% figure is double that of id 19. Both figures are plain literals in
            // each language.
            case 20: // Perk Scared
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Scared";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "40% chance of not Attacking (from very low morale)";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Atemorizado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "40% de probabilidad de no Atacar (moral muy baja)";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Apavorado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "40% de chance de não Atacar (moral muito baixa)";
                }
                break;
            // Id 21. This id and those from 22 upward have cases only in this method, because
            // SetButtonTypeTooltip's switch stops at 20. They can be shown for owned slots, but
            // not from an offered button.
            case 21: // Perk Encouraged
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Encouraged";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "10% chance of double damage (from positive morale)";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Alentado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "10% de probabilidad de duplicar el daño (moral positiva)";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Encorajado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "10% de chance de dobrar o dano (moral positiva)";
                }
                break;
            // Id 22, the stronger positive-morale counterpart of id 21, at 20% instead of 10%.
            case 22: // Perk Confident
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Confident";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% chance of double damage (from very positive morale)";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Confidente";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de probabilidad de duplicar el daño (moral muy positiva)";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Confiante";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de chance de dobrar o dano (moral muito positiva)";
                }
                break;
            // Id 23, the last ordinary perk id. The next case jumps to 50, so stored ids from 24
            // to 49 fall through with no text written.
            case 23: // Perk z virus
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Z Virus Immunity";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "This character is immune to the Z Virus.";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Inmunidad al virus Z";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Este sobreviviente es inmune al virus Z.";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Imunidade ao vírus Z";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Este sobrevivente é imune ao vírus Z.";
                }
                break;
            // Id 50 opens the occupation block, which runs without gaps to 65. Each occupation is
            // stored in the same perk list as ordinary perks and is reached the same way through a
            // slot index.
            case 50: // Perk Occupation Police
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Police";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Handguns and Shotguns +7 min/max attack damage and bonus XP";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Policía";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pistola y Escopeta +7 min/max daño de ataque y bonus XP";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Polícia";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pistola e Espingarda +7 min/max dano de ataque e bonus de XP";
                }
                break;
            // Id 51. Its description is the longest in the block. The Text component in child 2
            // has to have room or overflow handling for it in all three languages.
            case 51: // Perk Occupation Medic
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Medic";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Starts with a medic bag, crafts a medic bag every 100 turns. Increased amputation success";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Médico(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Comienza con una Bolsa de Doctor, hace una Bolsa de Doctor cada 100 turnos. Mayor éxito de la amputación";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Médico(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Começa com uma Bolsa de Médico, fabrica uma Bolsa de Médico a cada 100 turnos. Maior sucesso de amputação";
                }
                break;
            // Id 52. It shares the same title, description and requirement layout as every other
            // case: only children 1 and 2 are written.
            case 52: // Perk Occupation Civil Engineer
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Civil Engineer";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Builds twice as fast";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Ingeniero(a) Civil";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Construye el doble de velocidad";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Engenheiro(a) Civil";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Constrói duas vezes mais rápido";
                }
                break;
            // Id 53. The English description includes a "doesn't stack" clause that the Spanish
            // and Portuguese strings leave out. Each language is a separate literal, so they can
            // differ.
            case 53: // Perk Occupation Electrician
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Electrician";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Increase Electric Fence effectiveness by 100%, doesn't stack.";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Electricista";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Aumenta la eficacia de la Cerca Eléctrica en 100%";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Eletricista";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Aumenta a eficácia da Cerca Elétrica em 100%";
                }
                break;
            // Id 54, reached only from an owned slot, because no offered button's switch contains
            // occupation ids.
            case 54: // Perk Occupation Psychologist
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Psychologist";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Decreases bad moral situations";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Psicólogo(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Disminuye las malas situaciones morales";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Psicólogo(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Diminui situações morais ruins";
                }
                break;
            // Id 55. Its text applies the bonus to anyone in the group, not only the character
            // whose tooltip is shown.
            case 55: // Perk Occupation Nurse
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Nurse";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Painkillers restore an additional 2 HP for anyone in the group";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Enfermera(o)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Los Analgésicos restauran 2 de Salud adicionales para el grupo";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Enfermeira(o)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Analgésicos restauram 2 de Vida adicional para o grupo";
                }
                break;
            // Id 56. Like id 50, it names specific weapon classes and a flat min/max bonus, here
            // +5.
            case 56: // Perk Occupation Military
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Military";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Submachine-Guns and Assault Rifles +5 min/max attack damage and bonus XP";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Militar";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Ametralladora y Rifle de Asalto +5 min/max daño de ataque y bonus de XP";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Militar";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Metralhadora e Espingarda de Assalto +5 min/max dano de ataque e bonus de XP";
                }
                break;
            // Id 57, with its 10% figure as a literal in each language.
            case 57: // Perk Occupation Farmer
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Farmer";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Farms produce 10% faster";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Granjero(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Los cultivos producen 10% más rápido";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Agricultor(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Cultivos produzem 10% mais rápido";
                }
                break;
            // Id 58, with a +8 melee bonus. This is separate from the melee perk ids 4 to 6 and is
            // not checked against them here.
            case 58: // Perk Occupation Lumberjack
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Lumberjack";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "All melee weapons get +8 min/max attack damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Leñador(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Las armas cuerpo a cuerpo reciben +8 min/max daño de ataque";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Lenhador(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Todas as armas brancas recebem +8 min/max dano de ataque";
                }
                break;
            // Id 59. Its text raises group morale by 1. As with every case, that number is only
            // display text.
            case 59: // Perk Occupation Philosopher
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Philosopher";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Give good speeches from time to time, raising the group moral by 1";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Filósofo(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Da buenos discursos de vez en cuando, elevando la moral en 1 del grupo";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Filósofo(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Dá bons discursos de vez em quando, elevando a moral em 1 do grupo";
                }
                break;
            // Id 60. Its description has two sentences, both of them part of one string written to
            // child 2.
            case 60: // Perk Occupation Mechanic
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Mechanic";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Scraping items with mechanic parts result in 1 extra mechanic pieces resource. Can build cars";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Mecánico";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Al desguazar artículos con piezas mecánicas +1 recurso de piezas mecánicas extra. Puede construir coches";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Mecânico";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Reciclar items com peças mecânicas resulta em 1 Peça Mecânica extra. Pode construir carros";
                }
                break;
            // Id 61. The case label is matched on the number alone, so the wording of its trailing
            // comment has no effect.
            case 61: // Perk Occupation Politician VETERAN
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Politician";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Useless, blame him/her if a canned food just vanishes";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Político(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Inútil, culparlo(a) si una comida enlatada simplemente desaparece";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Político(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "É inútil, culpe-o(a) se uma comida enlatada simplesmente desaparecer";
                }
                break;
            // Id 62. The Spanish title uses a combined masculine/feminine form, as several
            // occupation titles do.
            case 62: // Perk Occupation Zombie Actor
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Zombie Actor";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Less likely to be attacked by zombies";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Zombie Actor/Actriz";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Menos probabilidades de ser atacado(a) por zombies";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Ator/Atriz Zumbi";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Menos probabilidade de ser atacado(a) por zumbis";
                }
                break;
            // Id 63. Its text states a cost floor of 1 for each resource. The floor is only
            // described, not applied here.
            case 63: // Perk Occupation Architect
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Architect";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Building/repairing buildings cost -2 of each resource, with a minimum cost of 1";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Arquitecto(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Construir/reparar edificios cuesta -2 de cada recurso, con un costo mínimo de 1";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Arquiteto(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Construir/reparar construções custam -2 de cada recurso, o custo mínimo é sempre 1";
                }
                break;
            // Id 64, whose text grants 1 extra XP per action.
            case 64: // Perk Occupation Unemployed
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Unemployed";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Gets 1 additional XP from actions";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Desempleado(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Obtiene 1 XP adicional de acciones";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Desempregado(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Obtém 1 XP adicional de ações";
                }
                break;
            // Id 65 is the highest id this switch handles. Any stored id above it leaves the
            // tooltip text unchanged.
            case 65: // Perk Occupation Chef
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Chef";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Farmed food heals +1 HP for the group";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cocinero(a)";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "La comida cultivada sana +1 de Salud en el grupo";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Chefe de Cozinha";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Comida cultivada cura +1 de Vida extra do grupo";
                }
                break;
        }
    }

    /// <summary>
    /// Writes the tooltip for a perk on offer, switching on buttonType as the perk id. It resolves
    /// the selected character first, because several cases compare that character's level,
    /// intelligence or owned perks against a requirement. The requirement line is hidden at the
    /// start and switched on only inside a failing check, so a requirement shown by an earlier
    /// hover does not remain on a perk that has none.
    /// </summary>
    private void SetButtonTypeTooltip (GameObject tooltip)
    {
        // Resolved before the switch on every call, even for perks with no requirement. An
        // out-of-range card index therefore throws here, whatever the buttonType.
        CharacterStats selectedCharacter = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.GetCurrentSelectedCardCharacterIndex()];
        // Hide the requirements line:
        tooltip.transform.GetChild(3).gameObject.SetActive(false);

        // Handles ids 0 to 20. Any other value writes nothing, leaving the previous title and
        // description in place with the requirement line hidden.
        switch (buttonType)
        {
            // Id 0 is the entry rank of the firearm line, so it has no requirement block.
            case 0: // Perk weapon attack I
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Sharpshooter I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 Maximum Firearm damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de Daño Máximo con Armas de Fuego";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de Dano Máximo com Armas de Fogo";
                }
                break;
            // Id 1 writes its texts first and then decides on the requirement line, so the title
            // and description appear whether or not the character qualifies.
            case 1: // Perk weapon attack II
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Sharpshooter II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 Minimum Firearm damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo con Armas de Fuego";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo com Armas de Fogo";
                }
                // Shows the requirement only while id 0 is absent from the character's perk list.
                // Example: a list of [3, 7] lacks 0, so "Requires Sharpshooter I" appears. Once 0
                // is in the list, the line stays hidden.
                if (isToChoose && !selectedCharacter.GetPerkList().Contains(0))
                {
                    // Switched on before its text is written, but both happen in this call, so the
                    // line is never drawn with stale text from another perk.
                    tooltip.transform.GetChild(3).gameObject.SetActive(true);
                    // Requirement text goes into child 0 of child 3, not into child 3 itself,
                    // which is only shown or hidden.
                    if (gameManager.GetLanguage() == 0) // ENG
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requires Sharpshooter I";
                    }
                    if (gameManager.GetLanguage() == 1) // ESP
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Require Tirador de Primera I";
                    }
                    if (gameManager.GetLanguage() == 2) // POR
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer Bom Atirador I";
                    }
                }
                break;
            // Id 2, the third firearm rank, whose requirement is rank II only.
            case 2: // Perk weapon attack III
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Sharpshooter III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 Minimum/Maximum Firearm damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Tirador de Primera III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo/Máximo con Armas de Fuego";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bom Atirador III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo/Máximo com Armas de Fogo";
                }
                // Checks only the immediately preceding rank, id 1. A list holding 1 but not 0
                // shows no requirement here.
                if (isToChoose && !selectedCharacter.GetPerkList().Contains(1))
                {
                    tooltip.transform.GetChild(3).gameObject.SetActive(true);
                    if (gameManager.GetLanguage() == 0) // ENG
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requires Sharpshooter II";
                    }
                    if (gameManager.GetLanguage() == 1) // ESP
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Require Tirador de Primera II";
                    }
                    if (gameManager.GetLanguage() == 2) // POR
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer Bom Atirador II";
                    }
                }
                break;
            // Id 3 has no requirement block, so the line hidden at the start of the method stays
            // hidden.
            case 3: // Perk items found I
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Good Eyes";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+10% chance of finding Items";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Buenos Ojos";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+10% de posibilidades de encontrar objetos";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Bons Olhos";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+10% de chance de encontrar Artigos";
                }
                break;
            // Id 4, the entry melee rank, without a requirement block, matching id 0 in the
            // firearm line.
            case 4: // Perk melee weapon attack I
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Savage I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 Max Melee Damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 daño Máximo con armas cuerpo a cuerpo";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem I";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de dano Máximo com armas corpo a corpo";
                }
                break;
            // Id 5, second melee rank.
            case 5: // Perk melee weapon attack II
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Savage II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 Minimum Melee Damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 daño Mínimo con armas cuerpo a cuerpo";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem II";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+4 de dano Mínimo com armas corpo a corpo";
                }
                // Same pattern as the firearm line. Example: a list of [0, 1] lacks 4, so
                // "Requires Savage I" is shown even though the character has two firearm ranks.
                if (isToChoose && !selectedCharacter.GetPerkList().Contains(4))
                {
                    tooltip.transform.GetChild(3).gameObject.SetActive(true);
                    if (gameManager.GetLanguage() == 0) // ENG
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requires Savage I";
                    }
                    if (gameManager.GetLanguage() == 1) // ESP
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Require Salvaje I";
                    }
                    if (gameManager.GetLanguage() == 2) // POR
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer Selvagem I";
                    }
                }
                break;
            // Id 6, third melee rank.
            case 6: // Perk melee weapon attack III
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Savage III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 Minimum/Maximum Melee damage";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Salvaje III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Daño Mínimo/Máximo con Armas cuerpo a cuerpo";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Selvagem III";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+2 de Dano Mínimo/Máximo com Armas corpo a corpo";
                }
                // Tests only id 5. Owning id 4 alone still shows "Requires Savage II".
                if (isToChoose && !selectedCharacter.GetPerkList().Contains(5))
                {
                    tooltip.transform.GetChild(3).gameObject.SetActive(true);
                    if (gameManager.GetLanguage() == 0) // ENG
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requires Savage II";
                    }
                    if (gameManager.GetLanguage() == 1) // ESP
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Require Salvaje II";
                    }
                    if (gameManager.GetLanguage() == 2) // POR
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer Selvagem II";
                    }
                }
                break;
            // Ids 7, 8 and 9 have no requirement block and behave like the owned tooltip apart
            // from the source of the id.
            case 7: // Perk Evasion
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasion";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+5% Chance to dodge from a zombie attack";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasión";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+5% de probabilidad de esquivar un ataque zombie";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Evasão";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+5% de chance de se esquivar de um ataque de zumbis";
                }
                break;
            // Id 8, no requirement block.
            case 8: // Perk Morale
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Uplifted Spirit";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Takes only half of negative morale and doubles the positive morale";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeza Erguida";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Toma solo la mitad de la moral negativa y dobla la moral positiva";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Cabeça Erguida";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Leva apenas metade da moral negativa e dobra a moral positiva";
                }
                break;
            // Id 9, no requirement block.
            case 9: // Perk Food
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Small Belly";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Food needs, halved";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Panza Pequeña";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Necesidade de Comida reducida a la mitad";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Barriga Pequena";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Necessidades de Comida reduzidas para metade";
                }
                break;
            // Id 10, the first perk here gated by character level instead of another perk.
            case 10: // Perk Munition
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Munitions Expert";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Can craft Ammunition";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Municiones";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede fabricar municiones";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Munições";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode fabricar Munições";
                }
                // The test is a strict less-than against currentLevel. Level 4 shows "Requires at
                // least Level 5", and level 5 or higher shows nothing.
                if (isToChoose && selectedCharacter.currentLevel < 5)
                {
                    tooltip.transform.GetChild(3).gameObject.SetActive(true);
                    if (gameManager.GetLanguage() == 0) // ENG
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requires at least Level 5";
                    }
                    if (gameManager.GetLanguage() == 1) // ESP
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requiere al menos Nivel 5";
                    }
                    if (gameManager.GetLanguage() == 2) // POR
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer pelo menos Nível 5";
                    }
                }
                break;
            // Id 11, no requirement block.
            case 11: // Perk Butcher, amputation
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Butcher";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Amputations got +20% chance of being successfull";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Carnicero";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Amputaciones tienen +20% de posibilidades de tener éxito";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Carniceiro";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Amputações têm +20% de chance de serem bem sucedidas";
                }
                break;
            // Id 12, gated by level.
            case 12: // Perk Craft Speed
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Craftsmanship";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Craft items 2x Faster";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Destreza Manual";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Produce objetos 2x más rapidos";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Destreza Manual";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Produz artigos 2x mais rápido";
                }
                // Level 7 shows "Requires at least Level 8", and level 8 or above leaves the line
                // hidden.
                if (isToChoose && selectedCharacter.currentLevel < 8)
                {
                    tooltip.transform.GetChild(3).gameObject.SetActive(true);
                    if (gameManager.GetLanguage() == 0) // ENG
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requires at least Level 8";
                    }
                    if (gameManager.GetLanguage() == 1) // ESP
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requiere al menos Nivel 8";
                    }
                    if (gameManager.GetLanguage() == 2) // POR
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer pelo menos Nível 8";
                    }
                }
                break;
            // Ids 13, 14 and 15 have no requirement block.
            case 13: // Perk Unarmed Combat
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptive";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+3 Attack if doesn't have a equipped weapon";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+3 Ataque si no tiene un arma equipada";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Adaptativo";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "+3 Ataque se não tiver arma equipada";
                }
                break;
            // Id 14, no requirement block.
            case 14: // Perk Painkiller addiction, extra item
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Junkie";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Upon finding an item, can additionally find a painkiller";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Drogadicto";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Al encontrar un artículo, también puede encontrar un analgésico";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Drogado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Ao encontrar um item, também pode encontrar um analgésico";
                }
                break;
            // Id 15, no requirement block.
            case 15: // Perk Malfunction reduction
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Light Foot";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "-50% chance of triggering traps or get in dangerous situations";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pie Ligero";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "-50% de probabilidad de activar trampas o entrar en situaciones peligrosas";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Pé Leve";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "-50% de chance de ativar armadilhas ou meter-se em situações perigosas";
                }
                break;
            // Id 16, gated by level 10.
            case 16: // Perk Craftsmanship Firearm
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Gun Expert";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Can craft and upgrade Firearms";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Armas de Fogo";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede crear y actualizar Armas de Fuego";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Armas de Fogo";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar e atualizar Armas de Fogo";
                }
                // A strict less-than again. Level 9 shows the line, and level 10 or more does not.
                if (isToChoose && selectedCharacter.currentLevel < 10)
                {
                    tooltip.transform.GetChild(3).gameObject.SetActive(true);
                    if (gameManager.GetLanguage() == 0) // ENG
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requires at least Level 10";
                    }
                    if (gameManager.GetLanguage() == 1) // ESP
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requiere al menos Nivel 10";
                    }
                    if (gameManager.GetLanguage() == 2) // POR
                    {
                        tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = "Requer pelo menos Nível 10";
                    }
                }
                break;
            // Id 17 is the first case with more than one condition. Both conditions can fail at
            // once and be shown together.
            case 17: // Perk Craftsmanship Consumable
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Chemist Expert";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Can craft medical items";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Experto en Quimicos";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede elaborar objetos médicos";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista Químico";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar artigos médicos";
                }
                // Unlike the single-condition cases, this block collects every failing condition
                // into one string and writes it once at the end.
                if (isToChoose)
                {
                    // Starts empty, so the newline test below can tell whether an earlier
                    // condition has already added text.
                    string errorMessage = "";
                    // Level below 12 fails. Level 12 exactly passes.
                    if (selectedCharacter.currentLevel < 12)
                    {
                        // Each failing branch switches the line on by itself. If every check
                        // passes, the line keeps the hidden state set at the start of the method.
                        tooltip.transform.GetChild(3).gameObject.SetActive(true);
                        if (gameManager.GetLanguage() == 0) // ENG
                        {
                            errorMessage += "Requires at least Level 12";
                        }
                        if (gameManager.GetLanguage() == 1) // ESP
                        {
                            errorMessage += "Requiere al menos Nivel 12";
                        }
                        if (gameManager.GetLanguage() == 2) // POR
                        {
                            errorMessage += "Requer pelo menos Nível 12";
                        }
                    }
                    // Intelligence below 5 fails. It is read through GetIntelligence, while level
                    // is read from the currentLevel field.
                    if (selectedCharacter.GetIntelligence() < 5)
                    {
                        // Adds a line break only between messages, never before the first one.
                        // Example: level 10 with intelligence 3 gives "Requires at least Level
                        // 12", then "Requires 5 Intelligence" on a new line. Level 12 with
                        // intelligence 3 gives only the intelligence line, with no leading break.
                        if (!errorMessage.Equals(""))
                        {
                            errorMessage += "\n";
                        }
                        tooltip.transform.GetChild(3).gameObject.SetActive(true);
                        if (gameManager.GetLanguage() == 0) // ENG
                        {
                            errorMessage += "Requires 5 Intelligence";
                        }
                        if (gameManager.GetLanguage() == 1) // ESP
                        {
                            errorMessage += "Requiere 5 de Inteligencia";
                        }
                        if (gameManager.GetLanguage() == 2) // POR
                        {
                            errorMessage += "Requer 5 de Inteligência";
                        }
                    }
                    // Written even when empty. In that case the line is hidden, so the empty text
                    // is never seen.
                    tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = errorMessage;
                }
                break;
            // Id 18 combines a level, a perk and an intelligence condition.
            case 18: // Perk Craftsmansip antidote
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Virologist Expert";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Can craft the Z virus immunity";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Virólogo Experto";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Puede crear la inmunidad del virus Z";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Especialista em Virologia";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "Pode criar a imunidade ao vírus Z";
                }
                // Three checks run in a fixed order: level, owning id 17, then intelligence. Their
                // messages appear in that order, each on its own line.
                if (isToChoose)
                {
                    // Local to this case, so nothing from case 17's message can carry over.
                    string errorMessage = "";
                    // A strict less-than: level 19 shows the level message, and level 20 or above
                    // passes.
                    if (selectedCharacter.currentLevel < 20)
                    {
                        tooltip.transform.GetChild(3).gameObject.SetActive(true);
                        if (gameManager.GetLanguage() == 0) // ENG
                        {
                            errorMessage += "Requires Level 20";
                        }
                        if (gameManager.GetLanguage() == 1) // ESP
                        {
                            errorMessage += "Requiere Nivel 20";
                        }
                        if (gameManager.GetLanguage() == 2) // POR
                        {
                            errorMessage += "Requer Nível 20";
                        }
                    }
                    // Ownership is tested by id 17, the perk whose texts in case 17 read Chemist
                    // Expert.
                    if (!selectedCharacter.GetPerkList().Contains(17))
                    {
                        // Same newline rule as case 17. Example: level 22, no id 17 and
                        // intelligence 6 gives "Requires Chemist Expert", then "Requires 8
                        // Intelligence" on the next line, with no level line before them.
                        if (!errorMessage.Equals(""))
                        {
                            errorMessage += "\n";
                        }
                        tooltip.transform.GetChild(3).gameObject.SetActive(true);
                        if (gameManager.GetLanguage() == 0) // ENG
                        {
                            errorMessage += "Requires Chemist Expert";
                        }
                        if (gameManager.GetLanguage() == 1) // ESP
                        {
                            errorMessage += "Requiere Experto en Quimicos";
                        }
                        if (gameManager.GetLanguage() == 2) // POR
                        {
                            errorMessage += "Requer Especialista Químico";
                        }
                    }

                    // Intelligence below 8 fails. A character meeting the 5 required for id 17 may
                    // still fail here.
                    if (selectedCharacter.GetIntelligence() < 8)
                    {
                        if (!errorMessage.Equals(""))
                        {
                            errorMessage += "\n";
                        }
                        tooltip.transform.GetChild(3).gameObject.SetActive(true);
                        if (gameManager.GetLanguage() == 0) // ENG
                        {
                            errorMessage += "Requires 8 Intelligence";
                        }
                        if (gameManager.GetLanguage() == 1) // ESP
                        {
                            errorMessage += "Requiere 8 de Inteligencia";
                        }
                        if (gameManager.GetLanguage() == 2) // POR
                        {
                            errorMessage += "Requer 8 de Inteligência";
                        }
                    }
                    // Written in every offered-perk hover of this case. When all three checks
                    // pass, the text is empty and the line stays hidden.
                    tooltip.transform.GetChild(3).GetChild(0).GetComponent<Text>().text = errorMessage;
                }
                break;
            // Ids 19 and 20 close this switch. Neither has a requirement block.
            case 19: // Perk Afraid
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Afraid";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% chance of not Attacking (from low morale)";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Asustado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de probabilidad de no Atacar (moral baja)";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Receoso";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "20% de chance de não Atacar (moral baixa)";
                }
                break;
            // Id 20, the last id this method handles.
            case 20: // Perk Scared
                if (gameManager.GetLanguage() == 0) // ENG
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Scared";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "40% chance of not Attacking (from very low morale)";
                }
                if (gameManager.GetLanguage() == 1) // ESP
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Atemorizado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "40% de probabilidad de no Atacar (moral muy baja)";
                }
                if (gameManager.GetLanguage() == 2) // POR
                {
                    tooltip.transform.GetChild(1).GetComponent<Text>().text = "Apavorado";
                    tooltip.transform.GetChild(2).GetComponent<Text>().text = "40% de chance de não Atacar (moral muito baixa)";
                }
                break;
        }
    }

}
