/*
 * Builds the event dialog for one numbered game event on the shared EventPanel. SetGameEvent first
 * stores which group and which member the event concerns in class fields. It then puts every panel
 * child back into one baseline layout and draws a generated survivor portrait. A switch on the
 * event number fills the header, speech and three option labels in English, Spanish or Portuguese,
 * greys out options whose requirements the group fails, plays sounds and, for event 19, calls the
 * boss spawn on mapGenerator. The baseline reset must run before the switch, because each case
 * only changes what differs from it.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Opens the event panel for eventNumber on behalf of member characterNumberInvolved of the
    /// group held by thisCharacter. The language field picks the text: 0 writes English, 1 Spanish
    /// and 2 Portuguese. Any other value writes no text at all, so the labels keep whatever an
    /// earlier call left in them. Event numbers that have no case, or only an empty one, still get
    /// the full baseline reset and the generated portrait, but their labels are not rewritten.
    /// </summary>
    public void SetGameEvent(int eventNumber, GameObject thisCharacter, int characterNumberInvolved)
    {
        // Stores the member index in a field. This method never reads survivorNumberInEvent again
        // after writing it.
        survivorNumberInEvent = characterNumberInvolved;
        // The same event number goes into both currentEventNumber and currentEventOnCharacter.
        // Neither field is read again inside this method, so the switch below works only from the
        // eventNumber parameter.
        currentEventNumber = eventNumber;
        currentEventOnCharacter = eventNumber;
        // auxCharacterInEvent is the same object as thisCharacter. Cases 5, 6 and 232 query the
        // group through this field, while most other cases call GetComponent on thisCharacter
        // directly, so both routes reach the same CharacterGroup.
        auxCharacterInEvent = thisCharacter;
        // Caches the involved member's list entry, whose intelligence case 8 reads later.
        // characterNumberInvolved must be a valid index into the group's character list. An
        // out-of-range value fails here, before any panel child has been changed.
        auxCharacterStats = auxCharacterInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved];
        // Children are addressed only by sibling index. Child 1 holds the header text, 2 the
        // speech text, 3 the portrait Image, 4 to 6 the three option buttons (each with a label
        // Text at its own child 2), and 7 the prose text. Reordering these children in the scene
        // changes what every line in this method touches.
        EventPanel.SetActive(true);
        // Child 0 is shown by default. The prose cases hide it together with the header and
        // speech, so every call has to switch it back on.
        EventPanel.transform.GetChild(0).gameObject.SetActive(true);
        // The header starts hidden. Nearly every dialog case turns it back on as its first step,
        // and the prose cases leave it off.
        EventPanel.transform.GetChild(1).gameObject.SetActive(false);
        // The speech text is switched on explicitly because the prose cases switch it off. Without
        // this line, a dialog event that follows a prose event would have no speech line.
        EventPanel.transform.GetChild(2).gameObject.SetActive(true); 
        // The prose text starts hidden, the reverse of the speech text. Only the prose cases show
        // it, so it must not carry over into a dialog event.
        EventPanel.transform.GetChild(7).gameObject.SetActive(false);
        // Each option button has sub-children 0 and 1, which every event starts hidden. No case in
        // this method turns any of them on again.
        EventPanel.transform.GetChild(4).GetChild(0).gameObject.SetActive(false);
        EventPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
        EventPanel.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
        EventPanel.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
        EventPanel.transform.GetChild(6).GetChild(0).gameObject.SetActive(false);
        EventPanel.transform.GetChild(6).GetChild(1).gameObject.SetActive(false);
        // Sets all three button backgrounds to the normal grey of 40/255. This undoes the darker
        // 24/255 tint that a disabled option from an earlier event may have left, so it has to
        // come before any case disables a button.
        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(40f / 255f, 40f / 255f, 40f / 255f);
        EventPanel.transform.GetChild(5).GetComponent<Image>().color = new Color(40f / 255f, 40f / 255f, 40f / 255f);
        EventPanel.transform.GetChild(6).GetComponent<Image>().color = new Color(40f / 255f, 40f / 255f, 40f / 255f);
        // Option labels go back to white. Cases 6 and 8 later recolour option 1's label by a
        // success estimate, and disabled options switch their label to 66/255 grey.
        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(1, 1, 1);
        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().color = new Color(1, 1, 1);
        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().color = new Color(1, 1, 1);
        // raycastTarget true lets each background Image receive pointer raycasts again. A disabled
        // option sets it to false on its own button, and this reset keeps that from lasting past
        // the event.
        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
        EventPanel.transform.GetChild(5).GetComponent<Image>().raycastTarget = true;
        EventPanel.transform.GetChild(6).GetComponent<Image>().raycastTarget = true;
        // All three buttons are reactivated because many cases deactivate button 5 or 6 to get
        // two-option or single-option layouts. Without this, a hidden button would stay hidden in
        // the next event.
        EventPanel.transform.GetChild(4).gameObject.SetActive(true);
        EventPanel.transform.GetChild(5).gameObject.SetActive(true);        
        EventPanel.transform.GetChild(6).gameObject.SetActive(true);
        // A candidate survivor ID is generated for every event, including those that later replace
        // it with the involved member's own characterID. Later text uses male wording for IDs
        // below 16 and female wording otherwise. For example, ID 15 still gets "Kill him" and ID
        // 16 is the first to get "Kill her".
        survivorID_Found = GeneratePossiblePlayerCharacterID();
        // Draws the portrait for the generated ID into child 3 as the default. Many prose cases
        // overwrite this sprite straight from EventSprites, and cases 200 to 203 from
        // survivorPlayerLargePortraitSprites. The member-centred cases redraw it for their own
        // member.
        SetCorrectPortrait(survivorID_Found, EventPanel.transform.GetChild(3).gameObject);
        // Dialog layout (header, speech, options) is used by 4 to 18, 21, 27 and 200 to 203. Prose
        // layout at child 7 is used by 19, 20, 22 to 24, 28, 30, 100 to 108, 210 to 213, 220 to
        // 225, 230 to 232 and 240 to 246. Numbers that only break, or are not listed, leave the
        // panel as the baseline set it.
        switch (eventNumber)
        {
            // A stranger asks to join. Nothing in this case disables an option, so all three
            // buttons keep the clickable baseline look. The gendered wording follows the generated
            // survivorID_Found.
            case 4: //Friendly Survivor
                {
                    // Turns the header back on after the baseline hid it. Both the header and the
                    // speech text are needed for this two-line dialog.
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // Only the third option changes with gender in English, so a single inline
                    // test on survivorID_Found chooses between "Kill him" and "Kill her". The
                    // other four strings are the same for every ID.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "You've found a survivor";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "I'm all alone, my friends are all dead. Can I join you?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Accept the offer. Adds 1 character to the group.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Decline the offer.";
                        if (survivorID_Found < 16) EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Kill him and check if he has any item.";
                        else EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Kill her and check if she has any item.";
                    }
                    // Spanish branches around the whole block because the speech line also changes
                    // ("solo" versus "sola"), not just the third option ("Mátalo" versus
                    // "Mátala"). The header and the first two options are the same in both
                    // branches.
                    if (language == 1)
                    {
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Has encontrado un único sobreviviente";
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Estoy solo, mis amigos están todos muertos. ¿Puedo unirme a ustedes?";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Acepta la oferta. Agrega 1 personaje al grupo.";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Rechazar la oferta.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátalo y verifica si tiene algún item.";
                        }
                        else
                        {
                            EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Has encontrado un único sobreviviente";
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Estoy sola, mis amigos están todos muertos. ¿Puedo unirme a ustedes?";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Acepta la oferta. Agrega 1 personaje al grupo.";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Rechazar la oferta.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátala y verifica si tiene algún item.";
                        }
                    }
                    // Portuguese branches the same way as Spanish: the speech uses "sozinho" or
                    // "sozinha" and the third option "Mate-o" or "Mate-a". With ID 3 the survivor
                    // says "Eu estou sozinho", and with ID 20 "Estou sozinha".
                    if (language == 2)
                    {
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Você encontrou um sobrevivente";
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Eu estou sozinho, meus amigos estão todos mortos. Posso me juntar a vocês?";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Aceite a oferta. Adiciona 1 personagem ao grupo.";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Recuse a oferta.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mate-o e verifique se tem algum item.";
                        }
                        else
                        {
                            EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Você encontrou um sobrevivente";
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Estou sozinha, meus amigos estão todos mortos. Posso me juntar a vocês?";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Aceite a oferta. Adiciona 1 personagem ao grupo.";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Recuse a oferta.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mate-a e verifique se tem algum item.";
                        }
                    }
                    break;
                }
            // A wounded stranger. Helping needs medical supplies in the group, so option 1 can be
            // greyed out. The other two options are never gated.
            case 5: //Wounded Survivor
                {
                    // The header is re-enabled before the gate below runs. The order does not
                    // matter, because the gate only touches button 4.
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // Option 1 is disabled only when HasFirstAidKit and HasMedicBag both return
                    // false. Either item alone keeps the baseline look. For example, a group with
                    // a medic bag but no kit can still pick "Help the survivor".
                    if (!auxCharacterInEvent.GetComponent<CharacterGroup>().HasFirstAidKit() && !auxCharacterInEvent.GetComponent<CharacterGroup>().HasMedicBag())
                    {
                        // This is the disabled look that every gated case uses: no raycasts on the
                        // background, background at 24/255 and label at 66/255. It runs after the
                        // baseline reset, so it lasts only until the next call.
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    // In English the header, the speech and the first two options are fixed. The
                    // third option is gendered inline on the generated ID, as in case 4.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "You've found a wounded survivor";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "I'm wounded, please help me.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Help the survivor. Requires a First Aid Kit or Medic Bag.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Decline to help and leave.";
                        if (survivorID_Found < 16) EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Kill him and check if he has any item.";
                        else EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Kill her and check if she has any item.";
                    }
                    // Spanish writes the header once and then branches on the ID. The speech
                    // adjective ("herido" or "herida"), the wording of option 1 and the third
                    // option all change between the branches.
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Has encontrado un sobreviviente herido";
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Estoy herido, por favor, ayúdame.";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Ayuda al sobreviviente Requiere botiquín de primeros auxilios o Bolsa de Doctor";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Rechaza de ayudar e irse.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátalo y verifica si tiene algún item.";                           
                        }
                        else
                        {
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Estoy herida, por favor, ayúdame.";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Ayuda la sobreviviente, requiere botiquín de Primeros Auxilios o Bolsa de Doctor";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Rechaza de ayudar e irse.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátala y verifica si tiene algún item.";
                        }
                    }
                    // The Portuguese speech line reads "Estou ferido" for every ID. Only the third
                    // option chooses between "Mate-o" and "Mate-a".
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Você encontrou um sobrevivente ferido";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Estou ferido, por favor me ajude.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Ajude o sobrevivente. Requer um kit Médico ou Bolsa de Médico";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Recuse ajudar e vá-se embora.";
                        if (survivorID_Found < 16) EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mate-o e verifique se tem algum item.";
                        else EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mate-a e verifique se tem algum item.";
                    }
                        break;
                }
            // A zombie bite. The first option's label is tinted by a success chance that depends
            // on the group's perks, so the player sees the odds before choosing.
            case 6: //Zombie Bite
                {
                 
                    // The header is enabled before the chance is computed. The computation never
                    // touches the header.
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // percentage starts at 5 and grows by 2 when HasButcherPerkSomeone returns
                    // true and by 3 when HasDoctor does. Its only possible values are therefore 5,
                    // 7, 8 and 10.
                    int percentage = 5;
                    // The two checks are independent and add up. A group with both adds 5, giving
                    // 10, while a group with neither stays at 5.
                    if (auxCharacterInEvent.GetComponent<CharacterGroup>().HasButcherPerkSomeone()) percentage += 2;
                    if (auxCharacterInEvent.GetComponent<CharacterGroup>().HasDoctor()) percentage += 3;
                   
                    // Integer Random.Range excludes its upper bound, so randomDeath lies between 0
                    // and percentage minus 1. For example, it is 0 to 6 when percentage is 7.
                    int randomDeath = UnityEngine.Random.Range(0, percentage);
                    // chanceOfSuccess = 1 - 2/percentage, computed in float so the fraction is
                    // kept. A percentage of 5 gives 0.6, 7 gives about 0.714, 8 gives 0.75 and 10
                    // gives exactly 0.8.
                    float chanceOfSuccess = 1.0f - (2.0f/ percentage);
                    // Three bands set option 1's label colour. All three keep red at 241/255 and
                    // blue at 19/255 and differ only in green: about 0.92 below 0.3, about 0.59
                    // from 0.3 up to 0.8, and about 0.19 at 0.8 or more.
                    if (chanceOfSuccess < 0.3f)
                    {
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(241f / 255f, 0.9236001f, 19f / 255f);
                    }
                    // The bands are separate ifs whose ranges do not overlap and together cover
                    // every value, so exactly one colour is applied. With only a doctor,
                    // percentage 8 gives 0.75 and lands in this middle band.
                    if (chanceOfSuccess >= 0.3f && chanceOfSuccess < 0.8f)
                    {
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(241f / 255f, 0.5935637f, 19f / 255f);
                    }
                    // The top band uses >=, so a group with both perks (percentage 10, chance
                    // exactly 0.8) gets the lowest green component and not the middle one.
                    if (chanceOfSuccess >= 0.8f)
                    {
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(241f / 255f, 0.1907208f, 19f / 255f);
                    }

                    // Setting the text does not undo the colour chosen above, because only the
                    // label's text is written and not its colour.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "You've found a survivor who was just bitten by a zombie";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh no! What do I do?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Amputate the infected limb immediately.";
                        // In English, options 2 and 3 both carry a pronoun, so both change with
                        // the generated ID ("Leave him" or "Leave her", "his items" or "her
                        // items").
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Leave him to his fate.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Intimidate to steal his items.";
                        }
                        else
                        {
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Leave her to her fate.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Intimidate to steal her items.";
                        }
                    }
                    // In Spanish the header is shared. Inside the branches only option 2 differs
                    // ("Déjalo" or "Déjala"); the speech, option 1 and option 3 are identical.
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Has encontrado un sobreviviente que acaba de ser mordido por un zombie";
                        // Both branches repeat the speech, option 1 and option 3 word for word.
                        // Editing one branch without the other would make the texts drift apart by
                        // gender.
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¡Oh no! ¿Qué hago?";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Amputar la extremidad infectada inmediatamente.";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Déjalo a su suerte.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Intimidar para robar sus objetos.";
                        }
                        else
                        {
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¡Oh no! ¿Qué hago?";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Amputar la extremidad infectada inmediatamente.";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Déjala a su suerte.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Intimidar para robar sus objetos.";
                        }
                    }
                    // Portuguese sets the header, speech and option 1 once and branches only for
                    // option 2 ("Deixe-o" or "Deixe-a"). Option 3 is the same in both branches.
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Você encontrou um sobrevivente que foi mordido por um zumbi";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Ah não! O que eu faço?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Amputar o membro infectado imediatamente.";
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Deixe-o ao seu destino.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Intimidar para roubar seus itens.";
                        }
                        else
                        {
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Deixe-a ao seu destino.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Intimidar para roubar seus itens.";
                        }
                    }
                    break;
                }
            // A survivor caught in a trap. No option is gated, and all three texts come from the
            // generated survivor's ID.
            case 7: //Trapped Survivor
                {
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // In English, options 2 and 3 are gendered ("Leave him/her to his/her fate",
                    // "Steal his/her items"). Options 1 to 3 stay clickable at the baseline look.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "You've found a survivor trapped in a zombie trap.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Help please, get me out of here!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Help the survivor.";
                        // The branch follows the generated ID, since this case does not replace it
                        // with a member's ID. ID 7, for example, gives "Steal his items".
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Leave him to his fate.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Steal his items.";
                        }
                        else
                        {
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Leave her to her fate.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Steal her items.";
                        }
                    }
                    // In Spanish only option 2 changes with gender; "Roba sus objetos" is the same
                    // for both branches.
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Has encontrado a un sobreviviente atrapado en una trampa para zombies.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Ayuda por favor, sácame de aquí!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Ayuda el sobreviviente.";
                        // The pronoun choice sits on "Déjalo" or "Déjala". The header and the
                        // first option are shared above the branch.
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Déjalo a su suerte.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Roba sus objetos.";
                        }
                        else
                        {
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Déjala a su suerte.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Roba sus objetos.";
                        }
                    }
                    // Portuguese follows the same pattern as Spanish, with only option 2 gendered
                    // ("Deixe-o" or "Deixe-a").
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Você encontrou um sobrevivente preso em uma armadilha para zumbies.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Ajuda por favor, tire-me daqui!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Ajudar o sobrevivente a libertar-se.";
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Deixe-o ao seu destino.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Roube seus itens.";
                        }
                        else
                        {
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Deixe-a ao seu destino.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Roube seus itens.";
                        }
                    }
                    break;
                }
            // A member of the group finds a safe. This event is about the group's own member, so
            // the generated ID from before the switch is replaced by that member's characterID.
            // From here on, any gender test refers to the member.
            case 8: //Found a safe
                {
                    survivorID_Found = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID;
                    // Redraws child 3 with the member's portrait, replacing the stranger's
                    // portrait drawn before the switch.
                    SetCorrectPortrait(thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID, EventPanel.transform.GetChild(3).gameObject);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // survivorName comes from the same list entry as auxCharacterStats and is put
                    // at the front of the header, as in "<name> found a safe."
                    string survivorName = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName;
                    // The member's intelligence tints option 1 with the same three green levels as
                    // case 6. Below 4 gives about 0.92, 4 up to 7 about 0.59, and 7 or more about
                    // 0.19.
                    float intelligence = auxCharacterStats.GetIntelligence();
                    // Worked values: intelligence 3.5 takes the first band, 5 the second, and
                    // exactly 7 the third, because that test is >= while the middle band stops
                    // below 7.
                    if (intelligence < 4) EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(241f / 255f, 0.9236001f, 19f / 255f);
                    if (intelligence>=4 && intelligence<7) EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(241f / 255f, 0.5935637f, 19f / 255f);
                    if (intelligence >= 7) EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(241f / 255f, 0.1907208f, 19f / 255f);
                    // The English gender branches below write identical option texts, so in this
                    // case the output does not depend on the ID.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " found a safe.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Should I open it?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Open the safe [Intelligence]";
                        if (survivorID_Found < 16)
                        {                           
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ingore the safe.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Force the safe.";
                        }
                        else
                        {                        
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ingore the safe.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Force the safe.";
                        }
                        }
                    // Spanish writes no gender branch at all; all five texts are fixed apart from
                    // the member's name in the header.
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName +" encontró una caja fuerte.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¿Debería abrirlo?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Intenta abrir la caja fuerte [Inteligencia].";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignora la caja fuerte";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Fuerza la caja fuerte";
                    }
                    // Portuguese is also fixed text, with the name in the header. Option 1 carries
                    // the "[Inteligência]" tag that matches the tint set above.
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " achou um cofre.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Devo abri-lo?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Tente abrir o cofre [Inteligência].";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignore o cofre.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Force o cofre.";
                    }
                    break;
                }
            // A member sets off a car alarm. The member's ID and portrait replace the generated
            // ones, and the three options are each tagged with the stat they appeal to.
            case 9: //Found a car
                {
                    survivorID_Found = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID;
                    SetCorrectPortrait(thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID, EventPanel.transform.GetChild(3).gameObject);
                    // The header is enabled after the portrait swap. Neither step depends on the
                    // other.
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // The name is read once into a local and reused in all three language headers.
                    string survivorName = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName;
                    // No option is gated here. Speed, intelligence and focus appear only as label
                    // tags, and nothing in this case reads those stats.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " accidentally touched a car, the alarm went off.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "What should I do?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Run. [Speed]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Keep calm and disable the alarm [Intelligence].";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Hide nearby. [Focus]";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " accidentalmente tocó en un coche, ¡la alarma se disparó!";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¿Que debo hacer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Correr. [Velocidad]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Mantenga la calma y desactive la alarma [Inteligencia]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Esconderse. [Atención]";                       
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " acidentalmente tocou em um carro, o alarme disparou!";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "O que devo fazer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Correr. [Rapidez]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Mantenha a calma e desative o alarme [Inteligência]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Esconder-se nas proximidades. [Foco]";
                    }
                    // The alarm sound is outside the language blocks, so it plays for every
                    // language value and after all the text has been written.
                    sound_alarmCar.Play();
                    break;
                }
            // A member is caught between two zombie groups. The member's ID and portrait are used,
            // and the third option is tagged with speed.
            case 10: //Got locked between zombies
                {
                    survivorID_Found = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID;
                    SetCorrectPortrait(thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID, EventPanel.transform.GetChild(3).gameObject);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    string survivorName = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName;
                    // The English header is gender-neutral, so English needs no ID test.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " got caught between two zombie groups in a corridor, there's no way out.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "What should I do?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Accept the terrible fate.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Fight to the death.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Try to reach the ventilation duct. [Speed]";
                        
                    }
                    // Spanish tests the member's ID only for the header participle: "atrapado"
                    // below 16, "atrapada" otherwise.
                    if (language == 1)
                    {
                        // The unbraced if/else covers just the header assignment. The lines after
                        // the blank line run for both genders.
                        if (survivorID_Found < 16)
                            EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName +" quedó atrapado entre dos grupos de zombis en un corredor, no hay escapatoria.";
                        else EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " quedó atrapada entre dos grupos de zombis en un corredor, no hay escapatoria.";

                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Que debo hacer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Grita y acepta el terrible destino.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Pelear hasta la muerte.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Intente alcanzar la conducta de ventilación. [Velocidad]";
                        
                    }
                    // Portuguese tests the ID for the header: "foi pego" for IDs below 16, "foi
                    // pega" otherwise. The other four texts are shared.
                    if (language == 2)
                    {
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " foi pego entre dois grupos de zumbis em um corredor, não há saída.";
                        }
                        else EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " foi pega entre dois grupos de zumbis em um corredor, não há saída.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Que devo fazer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Gritar e aceitar o terrível destino.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Lutar até a morte.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Tentar alcançar a conduta de ventilação. [Rapidez]";                       
                    }
                    break;
                }
            // A group member finds that someone close to them is now a zombie. Who that person is
            // gets chosen at random and named in the header.
            case 11: //Zombie survivor bitten
                {
                    // Integer Random.Range excludes 7, so auxRandom is 0 to 6 and each of the
                    // seven named labels can be picked. The default branch repeats the label for
                    // 0.
                    int auxRandom = UnityEngine.Random.Range(0, 7);
                    string auxNameReallyTragic = "";
                    // The English labels carry no possessive, because the header sentence adds
                    // "his" or "her" in front of the label.
                    if (language == 0)
                    {
                        switch (auxRandom)
                        {
                            case 0: { auxNameReallyTragic = "Husband"; break; }
                            case 1: { auxNameReallyTragic = "Wife"; break; }
                            case 2: { auxNameReallyTragic = "Mother"; break; }
                            case 3: { auxNameReallyTragic = "Father"; break; }
                            case 4: { auxNameReallyTragic = "Brother"; break; }
                            case 5: { auxNameReallyTragic = "infancy friend"; break; }
                            case 6: { auxNameReallyTragic = "neighbour"; break; }
                            default: { auxNameReallyTragic = "Husband"; break; }
                        }
                    }
                    // Spanish labels also carry no possessive. The header adds "su", which needs
                    // no gender.
                    if (language == 1)
                    {
                        switch (auxRandom)
                        {
                            case 0: { auxNameReallyTragic = "Marido"; break; }
                            case 1: { auxNameReallyTragic = "Esposa"; break; }
                            case 2: { auxNameReallyTragic = "Madre"; break; }
                            case 3: { auxNameReallyTragic = "Padre"; break; }
                            case 4: { auxNameReallyTragic = "Hermano"; break; }
                            case 5: { auxNameReallyTragic = "amigo de infancia"; break; }
                            case 6: { auxNameReallyTragic = "vecino"; break; }
                            default: { auxNameReallyTragic = "Marido"; break; }
                        }
                    }
                    // The Portuguese labels include their own possessive ("seu" or "sua") that
                    // agrees with the relative, because the Portuguese header puts nothing before
                    // the label.
                    if (language == 2)
                    {
                        switch (auxRandom)
                        {
                            case 0: { auxNameReallyTragic = "seu Marido"; break; }
                            case 1: { auxNameReallyTragic = "sua Esposa"; break; }
                            case 2: { auxNameReallyTragic = "sua Mãe"; break; }
                            case 3: { auxNameReallyTragic = "seu Pai "; break; }
                            case 4: { auxNameReallyTragic = "seu Irmão "; break; }
                            case 5: { auxNameReallyTragic = "seu amigo da infância"; break; }
                            case 6: { auxNameReallyTragic = "seu vizinho"; break; }
                            default: { auxNameReallyTragic = "seu Marido"; break; }
                        }
                    }
                    // The member's ID replaces the generated one before the English header tests
                    // it, so "his" or "her" follows the group member involved.
                    survivorID_Found = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID;
                    SetCorrectPortrait(thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID, EventPanel.transform.GetChild(3).gameObject);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    string survivorName = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName;
                    // For any language other than 0 to 2, the relation is picked and then never
                    // used.
                    if (language == 0)
                    {
                        // Worked example: a member with ID 20 and auxRandom 1 gives "What a
                        // terrible fate, <name> found that her Wife is now a zombie."
                        if(survivorID_Found < 16) EventPanel.transform.GetChild(1).GetComponent<Text>().text = "What a terrible fate, " + survivorName + " found that his " + auxNameReallyTragic +" is now a zombie.";
                        else EventPanel.transform.GetChild(1).GetComponent<Text>().text = "What a terrible fate, " + survivorName + " found that her " + auxNameReallyTragic + " is now a zombie.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "What should I do?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Brutally attack the zombie.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Give the most humane death possible.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Hug the zombie.";
                    }
                    // The Spanish header reads "... descubrió que su <relation> ahora es un
                    // zombie." No gender test is needed.
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Qué terrible destino, " + survivorName + " descubrió que su " + auxNameReallyTragic + " ahora es un zombie.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¿Que debo hacer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Atacar brutalmente el zombi.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Da la muerte más humana posible.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Abraza al zombi.";
                    }
                    // The Portuguese header reads "... descobriu que seu Pai  agora é um zumbi."
                    // for auxRandom 3. The label's trailing space plus the header's own space give
                    // a double space there.
                    if (language==2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Que destino terrível, " + survivorName +" descobriu que " + auxNameReallyTragic + " agora é um zumbi.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "O que devo fazer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Atacar brutalmente o zumbi.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Dê a morte mais humana possível.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Abraçar o zumbi.";
                    }
                    break;
                }
            // A member meets a particular female zombie. The member's ID and portrait are used.
            case 12: //Bimbo
                {
                    // The member's characterID is assigned here even though no text in this case
                    // tests it.
                    survivorID_Found = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID;
                    SetCorrectPortrait(thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID, EventPanel.transform.GetChild(3).gameObject);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    string survivorName = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName;
                    // In every language all three options carry the same words. The only
                    // difference between the buttons is their index in the panel.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " found a female zombie that looks exactly like that annoying celebrity with that mindless show.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "What should I do?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Kill her!";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Kill her!";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Kill her!";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName +" encontró un zombie femenino que parece como esa celebridad molestosa con ese espectáculo sin contenido.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¿Que debo hacer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Mátala.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Mátala.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátala.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " encontrou um zumbi feminino que parece exatamente como aquela celebridade chata com esse show sem conteudo.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "O que devo fazer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Mate ela.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Mate ela.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mate ela.";
                    }
                    break;
                }
            // A survivor inside a car. This uses the generated stranger's ID and portrait, not a
            // group member's.
            case 13: //Friendly survivor (inside car)
                {
                    // The header is re-enabled. No option is gated in this case.
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "You've found a survivor inside the car.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "The zombies took my friends. I can't believe it.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Invite to join the group.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignore.";
                        // In English only the third option is gendered, chosen inline on the
                        // generated ID.
                        if (survivorID_Found < 16)
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Kill him and check if he has any item.";
                        else EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Kill her and check if she has any item.";
                    }
                    // Spanish writes the header once and branches on the ID. Option 1's wording
                    // also differs slightly between the branches, along with "Mátalo" and
                    // "Mátala".
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Has encontrado un sobreviviente dentro del auto.";
                        // Both branches share the same speech and option 2 text. Only options 1
                        // and 3 differ.
                        if (survivorID_Found < 16)
                        {
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¡Los zombies se llevaron a mis amigos! No puedo creer";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Invita a unirte a tu grupo.";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátalo y verifica si tiene algún item.";
                        }
                        else
                        {
                            EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¡Los zombies se llevaron a mis amigos! No puedo creer";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Invita a unirse a tu grupo.";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar.";
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátala y verifica si tiene algún item.";
                        }                        
                    }
                    // Portuguese shares every text except option 3, which chooses between "Mate-o"
                    // and "Mate-a".
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Você encontrou um sobrevivente dentro do carro.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Os zumbis levaram meus amigos! Eu não posso acreditar.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Convidar para se juntar a você.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar.";
                        if (survivorID_Found < 16)
                            EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mate-o e verifique se tem algum item.";
                        else EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mate-a e verifique se tem algum item.";
                    }
                    break;
                }
            // A locked car with items inside. The involved member's ID and portrait are used, but
            // no text here depends on the member's gender.
            case 14: //Car has items, but is locked
                {
                    // Replaces the generated ID so that any later use of survivorID_Found in this
                    // call refers to the member.
                    survivorID_Found = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID;
                    SetCorrectPortrait(thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID, EventPanel.transform.GetChild(3).gameObject);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // No option is disabled in this case, whatever the group's stats are.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "There's items inside the car, but the car is locked.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "What should I do?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Try to open and retrieve the items.[Group Intelligenge]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignore.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Smash the windows and retrive the items.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Hay objetos dentro del auto, pero el auto esta encerrado.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¿Que debo hacer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Intenta abrir y recuperar los elementos. [Inteligencia de grupo].";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Rompe las ventanas y recupera los objetos.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Há itens dentro do carro, mas o carro está trancado.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "O que devo fazer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Tente abrir e recuperar os itens. [Inteligência de Grupo].";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Esmague as janelas e recupere os itens.";                       
                    }
                    break;
                }
            // A room of zombies next to an item. The member's ID and portrait are used, and
            // options 1 and 2 are tagged with speed and focus.
            case 15: //Location has items, but is full of zombies
                {
                    // The member's characterID is stored as in the other member-centred cases,
                    // although this case's texts have no gender test.
                    survivorID_Found = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID;
                    SetCorrectPortrait(thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID, EventPanel.transform.GetChild(3).gameObject);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // The member's name is read inline from the list in each language, rather than
                    // through a survivorName local. It is the same value.
                    if (language == 0)
                    {
                        // The header begins with the name, as in "<name> found a room full of
                        // zombies ...".
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName + " found a room full of zombies staring at a tv. Next to them there's an item.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "What should I do?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Retrieve the item as fast as you can. [Speed]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Sneak and try to retrieve the item. [Focus]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Ignore.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName +" encontró una habitación llena de zombis mirando una televisión. Al lado de ellos hay un objeto.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¿Que debo hacer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Recupera el objeto lo más rápido que pueda. [Velocidad]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Sneak and try to retrieve the item. [Atención]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Ignorar.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName + " encontrou uma sala cheia de zumbis olhando para uma tv. Ao lado deles há um item.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "O que devo fazer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Recupere o item o mais rápido que puder. [Rapidez]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Esgueirar-se e tente recuperar o item. [Foco]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Ignorar.";
                    }
                    break;
                }
            // A survivor cornered on top of a construction. Unlike the member-centred cases, this
            // keeps the generated ID, so the gendered first option refers to the stranger.
            case 16: //Trapped survivor
                {
                    // The header is enabled. None of the three options is gated, even though
                    // options 1 and 2 are tagged with group stats.
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "You've found a survivor pinned down on a top a construction, surrounded by zombies.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "\"Help! Please! Help!\"";
                        // In English the unbraced if/else picks "save him" or "save her" for
                        // option 1. The remaining lines run for both genders.
                        if(survivorID_Found<16) EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Kill all zombies and save him. [Group Strenght/Focus]";
                        else EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Kill all zombies and save her. [Group Strenght/Focus]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Try to attract all zombies to another location. [Group Intelligence]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Ignore.";
                    }
                    // Spanish genders only option 1 ("sálvalo" or "sálvala"). The header and the
                    // other options are fixed.
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Has encontrado a un sobreviviente inmovilizado en cima de una construccíon, rodeada de zombis.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "\"Ayuda! ¡Por favor! ¡Ayuda!\"";
                        // An ID of 16 or more picks the feminine "sálvala".
                        if (survivorID_Found < 16) EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Mata a todos los zombies y sálvalo. [Fuerza/Atención del Grupo]"; 
                        else EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Mata a todos los zombies y sálvala. [Fuerza/Atención del Grupo]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Intenta atraer a todos los zombies a otro lugar. [Inteligencia de grupo]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Ignorar.";                       
                    }
                    // Portuguese likewise genders only option 1, choosing "salve-o" or "salve-a".
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Você encontrou um sobrevivente preso no topo de uma construção, cercada por zumbis.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "O que devo fazer?";
                        if(survivorID_Found < 16) EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Mate todos os zumbis e salve-o. [Força/Foco do Grupo]";
                        else EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Mate todos os zumbis e salve-a. [Força/Foco do Grupo]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Tente atrair todos os zumbis para outro local. [Inteligência de Grupo]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Ignorar.";

                    }
                    break;
                }
            // The floor gives way under a member. Only two options are offered.
            case 17: //fell from floor
                {
                    // Button 6 is deactivated first, leaving options 1 and 2. The baseline
                    // reactivates it on the next call, so the two-option layout lasts only for
                    // this event.
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    // The member's ID replaces the generated one, and the English header then
                    // tests it for "he's" or "she's".
                    survivorID_Found = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID;
                    SetCorrectPortrait(thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID, EventPanel.transform.GetChild(3).gameObject);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    
                    // In English, an ID below 16 produces "... fell and suffered damage, he's now
                    // surrounded by zombies."
                    if (language == 0)
                    {
                        // The member's name is read inline from the group's list in both branches.
                        if(survivorID_Found<16) EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Suddenly the floor collapsed, " + thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName + " fell and suffered damage, he's now surrounded by zombies.";
                        else EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Suddenly the floor collapsed, " + thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName + " fell and suffered damage, she's now surrounded by zombies.";

                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "What should I do?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Run to the nearest windows and flee. [Speed]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Fight the zombies.";
                    }
                    // Spanish writes a single header with the combined form "rodeada(o)" for every
                    // member, so no ID test is needed.
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "De repente, el suelo se derrumbó, " + thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName + " cayó y sufrió daños, ahora está rodeada(o) de zombies.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¿Que debo hacer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Corre hacia las ventanas más cercanas y huye. [Velocidad]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Lucha contra los zombies.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "De repente, o chão desmoronou, " + thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName + " caiu e sofreu danos, ela agora está cercada(o) por zumbis.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "O que devo fazer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Corra para as janelas mais próximas e fuja. [Rapidez]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Lute contra os zumbis.";
                    }
                    break;
                }
            // A member triggers a grenade trap. All three options are offered, each tagged with a
            // different stat.
            case 18: //Traps
                {
                    // The member's ID and portrait are used, although no text in this case is
                    // gendered.
                    survivorID_Found = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID;
                    SetCorrectPortrait(thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID, EventPanel.transform.GetChild(3).gameObject);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // In English, options 1 and 2 both read "Disable the trap" and differ only by
                    // their [Intelligence] and [Focus] tags.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName + " just triggered a pressure plate, wired to a grenade trap. ";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "What should I do?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Disable the trap [Intelligence]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Disable the trap [Focus]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Run as fast as you can [Speed]";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName +" acaba de disparar una placa de presión, conectada a una trampa de granadas.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¿Que debo hacer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Desactivar la trampa [Inteligencia]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Desactivar la trampa [Atención]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Corre tan rápido como puedas [Velocidad]";                       
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName + " acionou uma placa de pressão, ligada a uma granada armadilhada.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "O que devo fazer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Desativar a armadilha [Inteligência]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Desativar a armadilha [Focus]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Corra o mais rápido que puder [velocidade]";
                    }
                    break;
                }
            // The boss appears. This is a prose layout with one "Continue" option.
            case 19: //Boss Fight!
                {
                    // Child 0, the header and the speech are hidden. Child 7 takes their place.
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    // Prose text on, with buttons 5 and 6 hidden, so button 4 is the only choice
                    // left.
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    
                    // Overwrites the portrait drawn before the switch with EventSprites[0].
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[0];
                    // Each language writes the prose at child 7 and the word for "Continue" on
                    // button 4's label.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "From a far, a gruesome and dreadful roar has been heard. \nSomething is coming...";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";                        
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Desde lejos, se ha escuchado un rugido espantoso y terrible. \nAlgo esta viniendo ...";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "De longe, um rugido horrível e terrível foi ouvido. \nAlgo está chegando ...";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    // These two calls sit outside the language blocks, so they run for every
                    // language value: PlayBruteZombieAppear first, then
                    // mapGenerator.SpawnZombieBossBrute.
                    PlayBruteZombieAppear();
                    // Because the spawn call is made here, every call to SetGameEvent with event
                    // 19 calls SpawnZombieBossBrute once more.
                    mapGenerator.SpawnZombieBossBrute();
                    break;
                }
            // First radio broadcast. A prose layout with a single "Continue".
            case 20: //Audio Log 1
                {
                    // Same visibility set as the boss case: child 0, header and speech off,
                    // buttons 5 and 6 off, prose on.
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);                    
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Uses EventSprites[1], the same image as case 100, case 105, case 107 and the
                    // transmission tower cases 240 and 241.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[1];
                    if (language == 0)
                    {
                        // The broadcast text is built with "+" across three lines. The "\n"
                        // escapes put the interference markers on their own lines in the Text.
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "Please help! I'm stuck in a situation! Come and help me!\n" +
                            "*** RADIO INTERFERENCE ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "¡Por favor ayuda! Estoy atrapado en una situación! ¡Ven y ayudame!\n" +
                            "*** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "Por favor, ajude! Estou preso em uma situação! Venha e me ajude!\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    // sound_Radio plays after the text for every language value.
                    sound_Radio.Play();
                    break;
                }
            // Finding the broadcast's survivor. This uses the dialog layout with the generated
            // stranger's portrait and ID.
            case 21: //Audio Log 2
                {
                    // Only the header is re-enabled. The speech and all three buttons are already
                    // on from the baseline, and no option is gated.
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "You've found the survivor";
                        // The speech is a single long line. The Text component wraps it as it is
                        // laid out.
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "I've barricaded myself escaping those zombies. By mistake, I installed the door lock outside, how silly of me. Would you please open it for me? Since I'm all alone, I'll join your group.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Unlock door and accept the survivor into the group.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Unlock door and rob";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Ignore";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Has encontrado al sobreviviente";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Me he encerrado escapándome de esos zombies, pero por error instalé la cerradura de la puerta afuera, qué locura ¿Me lo puedes abrir por favor? Me uniré a tu grupo.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Desbloquear la puerta y acepte al sobreviviente en el grupo";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Desbloquear la puerta y robar al sobreviviente";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Ignorar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = "Você encontrou o sobrevivente";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Eu me tranquei cá dentro, mas por engano instalei a fechadura da porta do lado de fora, que bobo que fui. Você poderia por favor abri-lo para mim? Eu vou me juntar ao seu grupo.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Desbloqueie a porta e aceite o sobrevivente no grupo";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Desbloquear a porta e roubar o/a sobrevivente";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Ignorar";
                    }
                        break;
                }
            // The broadcast turns out to be a trap. Prose layout with one "Continue".
            case 22: //Audio Log 3
                {
                    // Hides child 0, speech and header, and buttons 5 and 6, then shows the prose
                    // text.
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // EventSprites[2] is used only by this case in this method.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[2];
                    if (language == 0)
                    {
                        // The two sentences are joined with "\n" and given no space after "area."
                        // in English, so they run together at the join.
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "An intense and loud alarm was set as soon as the door unlocked.\nThe noisy sound attracted the zombies in the surrounding area.The broadcast was a trap.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Una alarma intensa y fuerte se activó tan pronto como la puerta se abrió.\nEl sonido ruidoso atrajo a los zombies en el área circundante. La transmisión fue una trampa.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Um alarme intenso e alto foi definido assim que a porta se abriu.\nO som barulhento atraiu os zumbis na área circundante. A transmissão era uma armadilha.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    // sound_alarmVault plays here and again in case 27.
                    sound_alarmVault.Play();
                    break;
                }
            // The broadcaster was killed and items remain. Prose layout with one "Continue".
            case 23: //Audio Log 4
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // EventSprites[3] is shared with case 24.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[3];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Upon arriving at the broadcast location, the entrance door was completely open. Inside you've found a bloodbath. It seems that the survivor responsible for the broadcast was eat by zombies. There were some items left.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "La puerta de entrada estaba completamente abierta. Dentro has encontrado un baño de sangre. Parece que el sobreviviente responsable por la transmisión fue comido por zombies. Quedaron algunos artículos.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "A porta de entrada estava completamente aberta. Dentro, encontrou um banho de sangue. Parece que o sobrevivente responsável pela transmissão foi comido por zumbis. Restaram alguns itens.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    break;
                }
            // An empty location. Prose layout with one "Continue" and the same image as case 23.
            case 24: //Audio Log 5
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Same sprite index as case 23, so both outcomes show the same picture.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[3];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "The location is empty. It seems it was a rogue transmission.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "La ubicación está vacía. Parece haber sido una falsa transmisión.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "A localização está vazia. Parece ter sido uma transmissão falsa.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    break;
                }
            // A member sets off a house alarm. This uses the dialog layout but offers only one
            // option.
            case 27: //Lost control, home alarm
                {
                    // The member's ID and portrait replace the generated ones, as in the other
                    // member-centred cases.
                    survivorID_Found = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID;
                    SetCorrectPortrait(thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].characterID, EventPanel.transform.GetChild(3).gameObject);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // Buttons 5 and 6 are hidden after the header is enabled, leaving button 4 as
                    // "Continue".
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    // The member's name starts the header in each language.
                    string survivorName = thisCharacter.GetComponent<CharacterGroup>().GetListOfCharacters()[characterNumberInvolved].CharacterName;
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " accidentally triggered a house alarm..";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh no, what have I done?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName +" accidentalmente activó una alarma de una casa.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh no, que he hecho?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorName + " acidentalmente acionou um alarme de uma casa.";
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh não, o que eu fiz?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    // Plays the same sound as case 22, for every language value.
                    sound_alarmVault.Play();
                    break;
                }
            // A police armory. Prose layout, but all three buttons stay visible: two gated ways in
            // and "Abandon".
            case 28: //Police Armory
                {
                    // Hides child 0, speech and header and shows the prose. Buttons 5 and 6 stay
                    // on from the baseline.
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Shows EventSprites[11] in place of the generated portrait.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[11];
                    // Option 1 is disabled when HasPolice returns false for the group. This check
                    // is independent of the inventory check below, so a group with police but a
                    // full inventory keeps option 1 clickable.
                    if (!thisCharacter.GetComponent<CharacterGroup>().HasPolice())
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    // Option 2 is disabled on a full inventory or when GetTotalStat(2) is below
                    // 25; the label calls this stat group focus. For example, 24 greys it out even
                    // with inventory room, while 25 passes because the test is strictly less than.
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull() || thisCharacter.GetComponent<CharacterGroup>().GetTotalStat(2) < 25)
                    {
                        EventPanel.transform.GetChild(5).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(5).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    // Either gated option and "Abandon" always get their text, even when disabled,
                    // so a greyed button still shows what it would have done.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "You found a Police armory. It probably contains some weapons but looks locked.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Unlock. [Requires Police Profession]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Pick the lock. [Requires total 25 Group Focus]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Abandon.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Encontraste un arsenal policial. Probablemente contiene algunas armas pero parece cerrado.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Desbloquear. [Requiere profesión de Policía]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Forzar la cerradura. [Requiere un total de 25 de Atención de grupo]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Abandonar.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Você encontrou um arsenal da polícia. Provavelmente contém algumas armas, mas parece bloqueado.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Desbloqueie. Requer profissão de polícia";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Arrombar o cadeado. [Requer total de 25 focos em grupo]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Abandonar.";
                    }
                    break;
                }
            // A military vehicle. Prose layout with two gated options and "Abandon".
            case 30: //Military Safe
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Shows EventSprites[9] in place of the generated portrait.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[9];
                    // Option 1 needs room in the inventory and GetTotalStat(0) of at least 32,
                    // which the label calls group strength. A total of 31 greys it.
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull() || thisCharacter.GetComponent<CharacterGroup>().GetTotalStat(0) < 32)
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    // Option 2 needs room and GetTotalStat(2) of at least 28. A full inventory
                    // fails both tests, leaving only "Abandon" clickable.
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull() || thisCharacter.GetComponent<CharacterGroup>().GetTotalStat(2) < 28)
                    {
                        EventPanel.transform.GetChild(5).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(5).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }


                    // The label texts state the same thresholds, 32 and 28, as the tests above.
                    // Changing a threshold means editing both the test and each language's label.
                    if (language == 0)                       
                    {

                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "You found a military trashed vehicle. It probably contains some military-grade items but looks locked.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Force the entry. [Requires total of 32 GroupStrength]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Pick the lock. [Requires total of 28 Group Focus]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Abandon.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Encontraste un vehículo militar destrozado. Probablemente contiene algunos elementos de grado militar, pero parece bloqueado.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Forzar la entrada. [Requiere un total de 32 de Fuerza de grupo]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Forzar la cerradura. [Requiere un total de 28 de Atención de grupo]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Abandonar.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Você encontrou um veículo militar destruído. Provavelmente contém alguns itens de nível militar, mas parece bloqueado.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Force a entrada. [Requer 32 Força do grupo]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Pegue o cadeado. [Requer total de 28 focos em grupo]";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Abandonar.";
                    }
                        break;
                }
            // A mayday broadcast. Prose layout with one "Continue".
            case 100://Emergency 1 Radio Talk
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Uses the same radio image as case 20.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[1];
                    if (language == 0)
                    {
                        // The mayday text is framed by interference markers on their own lines,
                        // built from three string pieces.
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "MAYDAY, MAYDAY, THIS IS AN EMERGENCY. WE'RE GOING DOWN!\n" +
                            "*** RADIO INTERFERENCE ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "MAYDAY, MAYDAY, ESTO ES UNA EMERGENCIA. ¡ESTAMOS CAYENDO!\n" +
                            "*** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "MAYDAY, MAYDAY, ISTO É UMA EMERGÊNCIA. Nós estamos caindo!\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    // emergencyRadio plays after the text, for every language value.
                    emergencyRadio.Play();
                    break;
                }
            // A crash site with cargo. Prose layout with two options: collect or ignore.
            case 101: //Crash Site With Items
                {
                    // A full inventory greys only "Collect cargo". "Ignore" on button 5 stays
                    // usable. This check comes before the layout lines, which is fine because they
                    // never touch button 4.
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    // Child 0, speech and header are hidden, and button 6 too. Button 5 stays on
                    // from the baseline.
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // EventSprites[4] is also used by cases 103, 104 and 106.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[4];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "You reached the plane crash site. It seems there were no survivors, only a terrifying sight of more death and destruction. For anyone aboard this plane, whatever happened was a better fate. It seems the plane was carrying special cargo.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Collect cargo";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignore";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Llegaste al lugar del accidente del avión. Parece que no hubo sobrevivientes, solo una visión aterradora de más muerte y destrucción. Para cualquiera a bordo de este avión, lo que sucedió fue un destino mejor. Parece que el avión llevaba carga especial.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Recolectar la carga";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Você chegou ao local do acidente de avião. Parece que não houve sobreviventes, apenas uma visão aterrorizante de mais morte e destruição. Para qualquer um a bordo deste avião, o que aconteceu foi um destino melhor. Parece que o avião estava carregando carga especial.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Recolher a carga";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    break;
                }
            // A tower with a satellite dish at a crash site. Two options, with the first gated on
            // group totals.
            case 102: //Crash Site With Survivor
                {
                    // Option 1 is disabled on a full inventory or when GetTotalStat(4) is below
                    // 30; the label calls this stat total group intelligence. A total of 29 blocks
                    // it, and 30 passes.
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull() || thisCharacter.GetComponent<CharacterGroup>().GetTotalStat(4) < 30)
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    // Layout: child 0, speech, header and button 6 hidden, and the prose text
                    // shown.
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // EventSprites[5] is used only here.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[5];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "The satellite dish on the tower may be useful for something.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Remove the satellite dish. [Requires 30 total group intelligence]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignore";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "La antena parabólica en la torre puede ser útil para algo.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Retire la antena parabólica. [Requiere 30 de inteligencia total del grupo]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "A antena parabólica da torre pode ser útil para alguma coisa.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Remover a antena parabólica. [Requer 30 de inteligência total do grupo]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    break;
                }
            // A second crash site with one injured survivor. Option 1 is gated on room in the
            // group.
            case 103://Crash Site 2 - With Survivor
                {
                    // Helping is blocked once the player's survivor count from mapGenerator has
                    // reached GetCharacterMaxLimit. With a limit of 8, a count of 8 is already
                    // blocked, because the test is >=.
                    if(mapGenerator.GetTotalNumberOfPlayerSurvivors() >= GetCharacterMaxLimit())
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    // Two-option prose layout: button 6 hidden and button 5 left on for "Abandon
                    // survivor".
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[4];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "You reached the plane crash site. You've found one sole survivor very injured.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Help the survivor.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Abandon survivor.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Llegaste al lugar del accidente aéreo. Has encontrado a un único sobreviviente muy herido.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Ayuda al sobreviviente.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Abandonar sobreviviente.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Você chegou ao local do acidente de avião. Você encontrou um único sobrevivente muito ferido.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Ajude o sobrevivente.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Abandone o sobrevivente.";
                    }
                    break;
                }
            // Cargo at the second crash site. Same gate and layout as case 101, with different
            // prose.
            case 104: //Crash Site 2 - With Items
                {
                    // Only a full inventory disables "Collect cargo". No stat is checked.
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[4];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Upon some searching on the crash site, you've found what appears to be some special cargo..";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Collect cargo";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignore";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Después de buscar en el lugar del accidente, ha encontrado lo que parece ser una carga especial.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Recolectar la carga";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Após algumas pesquisas no local do acidente, você encontrou o que parece ser uma carga especial.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Recolher a carga";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    break;
                }
            // The story of a plane going down. Prose layout with one "Continue".
            case 105://Crash Site - Zombies - OnCrash
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Reuses the radio image EventSprites[1].
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[1];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "In a very unlucky turn of events, somehow, a zombie managed to get aboard the plane throughout the cockpit emergency exit. The pilot unaware of the danger was killed. The plane lost control and the inevitable was about to happen.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "En un desafortunado giro de acontecimientos, de alguna manera, un zombi logró subir al avión a través de la salida de emergencia de la cabina. El piloto inconsciente del peligro fue muerto. El avión perdió el control y lo inevitable estaba por suceder.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Em uma reviravolta muito infeliz, de alguma forma, um zumbi conseguiu subir a bordo do avião pela saída de emergência da cabine. O piloto inconsciente do perigo foi morto. O avião perdeu o controle e o inevitável estava prestes a acontecer.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    // emergencyRadioZombi plays here and in case 107.
                    emergencyRadioZombi.Play();
                    break;
                }
            // The survivors' plane crashes and everyone lives. Prose layout with one "Continue".
            case 106://Crash Site 2 - With Survivor - OnCrash
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Uses the crash-site image EventSprites[4].
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[4];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "The plane carrying the survivors crashed, but in a lucky turn of events, all the survivors managed to survive, with some bruises and injuries but all alive.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "El avión que transportaba a los sobrevivientes se estrelló, pero en un evento afortunado, todos los sobrevivientes lograron sobrevivir, con algunas moretones y heridas, pero todos vivos.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "O avião que transportava os sobreviventes caiu, mas em um momento de sorte, todos os sobreviventes conseguiram sobreviver, machucados e ferimentos, mas todos vivos.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    // planeCrashAudio plays after the text, for every language value.
                    planeCrashAudio.Play();
                    break;
                }
            // A helicopter going down. Prose layout with one "Continue".
            case 107: //Chopper 1 - Zombies - OnCrash
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Uses EventSprites[1], like case 105.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[1];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "The chopper started losing control, it was clear that the pilot was turning into a zombie. In a moment of despair he tossed himself from the chopper, the inevitable was about to occur.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "El helicóptero comenzó a perder el control, estaba claro que el piloto se estaba convirtiendo en un zombi. En un momento de desesperación se arrojó del helicóptero, lo inevitable estaba a punto de ocurrir.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "O helicóptero começou a perder o controle, ficou claro que o piloto estava se transformando em um zumbi. Em um momento de desespero, ele se jogou do helicóptero, o inevitável estava prestes a ocorrer.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    // Shares emergencyRadioZombi with case 105.
                    emergencyRadioZombi.Play();
                    break;
                }
            // The survivors' helicopter crashes and everyone lives. Prose layout with one
            // "Continue".
            case 108://Chopper 2 - With Survivors - OnCrash
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // EventSprites[10] is used only by this case.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[10];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "The chopper carrying the survivors crashed, but in a lucky turn of events, all the survivors managed to survive, with some bruises and injuries but all alive.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "El helicóptero que transportaba a los sobrevivientes se estrelló, pero en un evento afortunado, todos los sobrevivientes lograron sobrevivir, con algunas moretones y heridas, pero todos vivos.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "O helicóptero  que transportava os sobreviventes caiu, mas em um momento de sorte, todos os sobreviventes conseguiram sobreviver, machucados e ferimentos, mas todos vivos.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    // chopperCrashSound plays after the text.
                    chopperCrashSound.Play();
                    break;
                }
            // An encounter with another survivor group. This uses the dialog layout, with the
            // group's name as the header.
            case 200://Super Survivor Encounter
                {                    
                    // Every NPC group encounter (200 to 203) shows
                    // survivorPlayerLargePortraitSprites[0], whatever the generated ID was.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = survivorPlayerLargePortraitSprites[0];
                    // The header is enabled, while the speech and all three buttons stay on from
                    // the baseline.
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // Option 2 (give up the selected survivor) is always disabled in this case,
                    // whatever state the group is in. Only options 1 and 3 can be clicked.
                    EventPanel.transform.GetChild(5).GetComponent<Image>().raycastTarget = false;
                    EventPanel.transform.GetChild(5).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                    EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    if (language == 0)
                    {
                        // The name is looked up in survivorGroupNames by the numberOfZombies field
                        // of auxNPCGroupInEvent's CharacterGroup. This method never sets
                        // auxNPCGroupInEvent, so it must already point at the encountered group,
                        // and that field must be a valid index into survivorGroupNames.
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Halt! Give us one of yours and we let the rest of you live.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Accept. (A random survivor from your group will be gone.)";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Accept. (The selected survivor from your group will be gone.)";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Refuse. (The group will turn hostile.)";
                    }
                    if (language == 1)
                    {                      
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¡Detenganse! ¡Danos uno de los tuyos y dejaremos que el resto de ustedes viva!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Aceptar. (Un sobreviviente al azar de su grupo se irá.)";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Aceptar. (El sobreviviente seleccionado de su grupo se irá.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Negar. (El grupo se volverá hostil.)";                       
                    }
                    if (language == 2)
                    {                       
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Pare! Dê-nos um dos seus e vamos deixar o resto de vocês viver!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Aceitar. (Um sobrevivente aleatório do seu grupo desaparecerá)";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Aceitar. (O sobrevivente selecionado do seu grupo desaparecerá)";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Rejeitar. (O grupo se tornará hostil)";                       
                    }
                    break;
                }
            // A second group encounter, with the same layout and the same permanent disabling of
            // option 2 as case 200. Only the speech differs.
            case 201://Benevolent Survivor Encounter
                {                    
                    // Same large portrait index as case 200.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = survivorPlayerLargePortraitSprites[0];
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // Option 2 is always greyed and unclickable here too, regardless of the group.
                    EventPanel.transform.GetChild(5).GetComponent<Image>().raycastTarget = false;
                    EventPanel.transform.GetChild(5).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                    EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);

                    if (language == 0)
                    {
                        
                        // The header uses the same lookup as case 200, so the same
                        // auxNPCGroupInEvent precondition applies.
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Hold on right there! You people seem nice but there's no place for good people anymore. Give us one of yours and we let the rest of you live.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Accept. (A random survivor from your group will be gone.)";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Accept. (The selected survivor from your group will be gone.)";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Refuse. (The group will turn hostile.)";
                    }
                    if (language == 1)
                    {                        
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¡Sosténganse justo ahí! Ustedes parecen agradables, pero ya no hay lugar para buenas personas. ¡Danos uno de los tuyos y dejaremos que el resto de ustedes viva!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Aceptar. (Un sobreviviente al azar de su grupo se irá.)";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Aceptar. (El sobreviviente seleccionado de su grupo se irá.";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Negar. (El grupo se volverá hostil.)";                       
                    }
                    if (language == 2)
                    {                        
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Quietos ai! Vocês parecem legais, mas já não há lugar para boas pessoas. Dê-nos um dos seus e vamos deixar o resto de vocês viver!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Aceitar. (Um sobrevivente aleatório do seu grupo desaparecerá)";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Aceitar. (O sobrevivente selecionado do seu grupo desaparecerá)";
                        EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Rejeitar. (O grupo se tornará hostil)";                       
                    }
                    break;
                }
            // A group demanding supplies. Two options, neither one gated.
            case 202://Neutral Survivor Encounter
                {                    
                    // Shows the shared large portrait and enables the header.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = survivorPlayerLargePortraitSprites[0];
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);      
                    // Button 6 is hidden, so only "Accept" and "Refuse" remain.
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    if (language == 0)
                    {
                        
                        // The group name lookup depends on auxNPCGroupInEvent having been set
                        // before this call.
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Hold on right there! You people seem nice but there's no place for good people anymore. Hand over your supplies, all of it!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Accept. (Group inventory will be emptied)";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Refuse. (The group will turn hostile)";
                    }
                    if (language == 1)
                    {                       
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¡Sosténganse justo ahí! Ustedes parecen agradables, pero ya no hay lugar para buenas personas. ¡Entregue sus suministros, todo!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Aceptar. (El inventario del grupo se vaciará)";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Negar. (El grupo se volverá hostil.)";    
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Quietos ai! Vocês parecem legais, mas já não há lugar para boas pessoas. Entregue seus suprimentos, tudo!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Aceitar. (O inventário do grupo será esvaziado)";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Rejeitar. (O grupo se tornará hostil)";
                    }
                    break;
                }
            // A group offering supplies to be left alone. Two ungated options.
            case 203://Aggressive Survivor Encounter
                {
                    
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = survivorPlayerLargePortraitSprites[0];
                    EventPanel.transform.GetChild(1).gameObject.SetActive(true);
                    // Hides button 6. The baseline brings it back on the next call.
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    if (language == 0)
                    {
                        
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        // The speech refers to earlier kills by the player. This method does not
                        // check any kill count; the case shows this text whenever event 203 is
                        // requested.
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Stop, stop! You already killed people of our group, accept these supplies and leave us alone.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Accept.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Refuse. (The group will turn hostile)";
                    }
                    if (language == 1)
                    {                        
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¡Param! Ya mataron a personas de nuestro grupo, acepta estos suministros y déjanos en paz.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Aceptar.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Negar. (El grupo se volverá hostil.)";
                    }
                    if (language == 2)
                    {                      
                        EventPanel.transform.GetChild(1).GetComponent<Text>().text = survivorGroupNames[auxNPCGroupInEvent.GetComponent<CharacterGroup>().numberOfZombies];
                        EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Parem! Já matou pessoas do nosso grupo, aceite estes suprimentos e nos deixa em paz.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Aceitar.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Rejeitar. (O grupo se tornará hostil)";
                    }
                    break;
                }
            // A military safe found while exploring. Two prose options, with the first gated.
            case 210: //Military Safe
                {
                    // Option 1 needs room in the inventory and GetTotalStat(4) of at least 14,
                    // which the label calls total group intelligence. A total of 13 greys it out.
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull() || thisCharacter.GetComponent<CharacterGroup>().GetTotalStat(4) < 14)
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    // Layout: child 0, speech, header and button 6 hidden, and the prose shown.
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // EventSprites[6] is shared with case 211.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[6];



                    // The prose mentions coming back later. This method only shows text; it stores
                    // nothing about the safe.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Upon exploring you've found a special military safe. (You can come back to it later, by accessing the Explore Location panel)";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Try to open [Requires 14 total group intelligence]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignore";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Al explorar has encontrado una caja fuerte militar especial. (Puede volver más tarde, accediendo al panel Explore la Ubicación)";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Intentar abrir [Requiere 14 de inteligencia total del grupo]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Ao explorar, você encontrou um cofre militar especial. (Você pode voltar mais tarde acessando o painel Explorar Localização)";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Tentar abrir [Requer 14 de inteligência total do grupo]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    break;
                }
            // The same safe on a return visit, with the same sprite and the same threshold of 14.
            case 211: //Item Location Memory A
                {
                    // Option 1 is disabled on a full inventory or a GetTotalStat(4) total below
                    // 14, just as in case 210.
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull() || thisCharacter.GetComponent<CharacterGroup>().GetTotalStat(4) < 14)
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Uses the same safe image as case 210.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[6];



                    // English and Spanish carry the requirement on option 1's label. In Portuguese
                    // the bracketed requirement is part of option 2's label instead.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "You came back for the special military safe.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Try to open [Requires 14 total group intelligence]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignore";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Regresaste por la caja fuerte militar especial.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Intentar abrir [Requiere 14 de inteligencia total del grupo]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Você voltou para o cofre militar especial.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Tentar abrir";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar [Requer 14 de inteligência total do grupo]";
                    }
                    break;
                }
            // A laboratory vault. Option 1 is gated on one capable member, not on a group total.
            case 212: //Item Location Memory B
                {
                    // The option needs room in the inventory and
                    // HasAtLeastOneCharWithIntelligence(8) returning true. Unlike the GetTotalStat
                    // gates, the group's combined intelligence does not count here.
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull()  || !thisCharacter.GetComponent<CharacterGroup>().HasAtLeastOneCharWithIntelligence(8))
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // EventSprites[12] is shared with case 213.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[12];



                    // Each label states the single-member requirement of 8 intelligence, matching
                    // the test above.
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "You've found a vault in the laboratory research area. It must contain some important research information. (You can come back to it later, by accessing the Explore Location panel)";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Try to open [Requires at one 1 survivor with 8 Intelligence]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignore";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Has encontrado una bóveda segura en el laboratorio. Debe contener alguna información de investigación importante. (Puedes volver más tarde, accediendo al panel Explore la Ubicación)";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Intentar abrir [Requiere a un 1 sobreviviente con 8 Inteligencia]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Você encontrou um cofre na área de pesquisa de laboratório. Ele deve conter algumas informações importantes de pesquisa. (Você pode voltar mais tarde acessando o painel Explorar Localização)";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Tentar abrir [Requer um sobrevivente com 8 de Inteligência]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    break;
                }
            // The laboratory vault on a return visit. Same gate, sprite and layout as case 212.
            case 213: //Item Location Memory C
                {
                    // Option 1 is disabled on a full inventory or when
                    // HasAtLeastOneCharWithIntelligence(8) returns false.
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull() || !thisCharacter.GetComponent<CharacterGroup>().HasAtLeastOneCharWithIntelligence(8))
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    if (thisCharacter.GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Uses the vault image from case 212.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[12];



                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "You've returned to the vault in the laboratory research area. It must contain some important research information. ";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Try to open [Requires at one 1 survivor with 8 Intelligence]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignore";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Has vuelto a la bóveda segura en el laboratorio. Debe contener alguna información de investigación importante. ";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Intentar abrir [Requiere a un 1 sobreviviente con 8 Inteligencia]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Você voltou ao cofre na área de pesquisa de laboratório. Ele deve conter algumas informações importantes de pesquisa. ";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Tentar abrir [Requer um sobrevivente com 8 de Inteligência]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    break;
                }
            // First military radio contact. Two prose options, neither one gated.
            case 220://Military Contact 1 Radio Talk
                {
                    // Hides child 0, speech, header and button 6. Button 5 stays on for the second
                    // reply.
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    // Only button 6 is hidden, so this case offers two replies.
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // EventSprites[7] is the image for the military contact cases 220 to 225.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[7];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "This is a military emergency frequency only, identify your self.\n" +
                            " *** RADIO INTERFERENCE ***";
                        // The two replies sit on buttons 4 and 5, and each language fills both.
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. We are survivors, we need to be rescue immediately!";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Brains, we need brains!";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "Esta es una frecuencia de emergencia militar solamente, identifícate.\n" +
                            "*** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Somos sobrevivientes, ¡necesitamos evacuación de inmediato!";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. ¡Cerebros, necesitamos cerebros!";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "Esta é apenas uma frequência militar de emergência, identifique-se.\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Somos sobreviventes, precisamos de evacuação imediatamente!";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Cérebros, precisamos de cérebros!";
                    }
                    // militaryContactRadioSound plays in cases 220, 221, 222 and 225.
                    militaryContactRadioSound.Play();
                    break;
                }
            // Military contact refusing rescue. Option 1 is gated on an immunity skill.
            case 221: //Military Contact 2 With Z-Immunity
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[7];
                    // This check reads mapGenerator.selectedCharacterGroup rather than
                    // thisCharacter or auxCharacterInEvent, so it follows whichever group is
                    // selected on the map at the time of the call. Option 1 is greyed when
                    // HasAtLeastOneCharWithZImmunitySkill returns false for that group.
                    if(!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneCharWithZImmunitySkill())
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "Civilian rescues have been canceled, we are sorry to say but you are on your own. Good luck.\n" +
                            " *** RADIO INTERFERENCE ***";
                        // Option 1 claims the cure, and option 2 only pleads, so option 2 stays
                        // clickable for every group.
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Wait! We have the cure! We know how to make it!";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Please save us!";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "Se han cancelado las evacuaciones civiles, lamentamos decirlo, pero ustedes estan por su cuenta. Buena suerte.\n" +
                            "*** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. ¡Espere! Tenemos la cura! ¡Sabemos cómo hacerlo!";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. ¡Por favor sálvanos!";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "As evacuações civis foram canceladas, lamentamos dizer, mas estão por sua conta. Boa sorte.\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Esperarem! Nós temos a cura! Nós sabemos como a fazer!";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Por favor, salve-nos!";
                    }
                    militaryContactRadioSound.Play();
                    break;
                }
            // Military contact promising rescue. Two ungated replies.
            case 222: //Military Contact 3
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Uses the same military image as the other contact cases.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[7];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "What? That's not possible. An immediate rescue will be requested, hang in there, we will contact you shortly.\n" +
                            " *** RADIO INTERFERENCE ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Confirmed, we will wait then.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Good to hear, just don't take to long!";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "¿Qué? Eso no es posible. Se solicitará una evacuación inmediata, espere allí, nos contactaremos con brevedad.\n" +
                            "*** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Confirmado, esperaremos entonces.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Es bueno saberlo, ¡no tarden demasiado!";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "O que? Isso não é possível. Uma evacuação imediata será solicitada, aguarde, entraremos em contato com você brevemente.\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Confirmado, vamos esperar então.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. É bom ouvir, só não demore muito!";
                    }
                    // Plays the same radio sound as cases 220 and 221.
                    militaryContactRadioSound.Play();
                    break;
                }
            // End of a transmission. Prose layout with one "Continue".
            case 223: //Military Contact 3 - NoRadioChat
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    // Buttons 5 and 6 are both hidden here, unlike case 222, which keeps button 5.
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[7];
                    if(language==0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "END OF TRANSMISSION\n" +
                            " *** RADIO INTERFERENCE ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "FIN DE LA TRANSMISIÓN\n" +
                            "*** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "FIM DA TRANSMISSÃO\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    // militaryContactRadioNoChatSound is the sound shared by cases 223, 224 and
                    // the runway and tower cases.
                    militaryContactRadioNoChatSound.Play();
                    break;
                }
            // A dismissive military reply. Prose layout with one "Continue".
            case 224://Military Contact 4 - NoRadioChat
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Same image as the other military contact cases.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[7];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "Very funny, don't waste my time.\n" +
                            " *** RADIO INTERFERENCE ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "Muy gracioso, no pierdas mi tiempo.\n" +
                            "*** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "Muito engraçado, não perca meu tempo.\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar";
                    }
                    militaryContactRadioNoChatSound.Play();
                    break;
                }
            // The military arranges an air rescue. Prose layout with one confirming reply.
            case 225: //Military Contact - Rescue 1
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    // Button 5 is hidden as well as button 6, so "Confirmed" is the only choice.
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[7];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "We've arranged an aerial rescue. There's an inbound rescue plane flying near your region. Get to the nearest airport to be rescued. Make sure the runway it's clear for landing.\n" +
                            " *** RADIO INTERFERENCE ***";
                        // The English label is a single "Confirmed."; the Spanish and Portuguese
                        // labels add "we will wait then".
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Confirmed.";                        
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "Hemos organizado una evacuación aérea. Hay un avión de rescate volando cerca de su región. Llegue al aeropuerto más cercano para la evacuación. Asegúrese de que la pista esté despejada para aterrizar.\n" +
                            "*** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Confirmado, esperaremos entonces.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "Combinamos uma evacuação aérea. Há um avião de resgate voando perto da sua região. Chegue ao aeroporto mais próximo para evacuação. Verifique se a pista está limpa para o pouso.\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Confirmado, vamos esperar então.";
                    }
                    militaryContactRadioSound.Play();
                    break;
                }
            // At the runway: protect the plane while it refuels. Two ungated replies.
            case 230: //Military Contact - Runway 1
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // EventSprites[8] is the image for the runway cases 230 to 232 and the tower
                    // cases 242 to 246.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[8];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Hello, nice work with the runway by the way. However, we might have a little problem over here. The plane is almost out of fuel, can you protect us until it's refueled? Wherever this plane goes, always attracts huge hordes.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Let's do it.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Wait, let's be cautious and prepare us first.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Hola, buen trabajo con la pista. Pero tenemos un pequeño problema aquí, el avión está casi sin combustible, ¿puedes protegernos hasta que se reabastezca? Dondequiera que vaya este avión, siempre atrae a grandes hordas.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Vamos a hacerlo.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Espera, seamos cautelosos y prepáranos primero.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Olá, bom trabalho com a pista. No entanto, podemos ter um pequeno problema aqui. O avião está quase sem combustível, você nos pode proteger até que seja reabastecido? Onde quer que este avião vá, sempre atrai enormes hordas.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Vamos fazer isso.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Espere, vamos ser cautelosos e nos preparar primeiro.";
                    }
                    // militaryContactRadioNoChatSound plays after the text.
                    militaryContactRadioNoChatSound.Play();
                    break;
                }
            // A prompt to start refuelling. Two ungated replies: start now or not yet.
            case 231: //Military Contact - Runway 2
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[8];
                    if (language == 0)
                    {
                        // "Not yet" sits on button 5, so both choices stay clickable.
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Ready to start refueling?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Let's do it.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Not yet.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "¿Listo para comenzar a repostar?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Vamos a hacerlo.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Aún no.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Pronto para começar a reabastecer?";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Vamos a isso.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ainda não.";
                    }
                    militaryContactRadioNoChatSound.Play();
                    break;
                }
            // Refuelling is done and the plane is ready to leave. Option 1 is gated on an immunity
            // skill.
            case 232: //Military Contact - Runway 3
                {
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[8];
                    // This check reads auxCharacterInEvent, the group passed in. Option 1 is
                    // disabled when HasAtLeastOneCharWithZImmunitySkill returns false for it.
                    if (!auxCharacterInEvent.GetComponent<CharacterGroup>().HasAtLeastOneCharWithZImmunitySkill())
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Refueling is complete, let's get the hell out of here!";
                        // The labels state the requirement as one survivor with a virology perk.
                        // The test above is the one that decides.
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Let's go [1 survivor with Virologist Expert perk required]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Not yet.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "El repostaje está completo, ¡salgamos de aquí!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Vamos. [1 superviviente Virólogo Experto requerido]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Aún no.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "O reabastecimento está completo, vamos dar o fora daqui!";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Vamos. [é necessário 1 sobrevivente Especialista em Virologia]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ainda não.";
                    }
                    militaryContactRadioNoChatSound.Play();
                    break;
                }
            // A damaged communication centre. Option 1 needs a capable member and materials.
            case 240: //Transmission Tower 1
                {
                    // HasAtLeastOneCharWithIntelligence(7), HasAtLeastMaterials(5) and
                    // HasAtLeastCircuits(5) must all return true for option 1 to stay clickable.
                    // If only the circuits check fails, the option is still greyed out.
                    if (!thisCharacter.GetComponent<CharacterGroup>().HasAtLeastOneCharWithIntelligence(7) || !thisCharacter.GetComponent<CharacterGroup>().HasAtLeastMaterials(5) || !thisCharacter.GetComponent<CharacterGroup>().HasAtLeastCircuits(5))
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Reuses the radio image EventSprites[1].
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[1];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "You found what appears to be a communication center damaged just at the top of a hospital building. This surely can be used to get rescued.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Repair [Requires 1 survivor with at least 7 Intelligence, 5 Circuits, 5 Constructions Materials]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Leave.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Encontraste lo que parece ser un centro de comunicación dañado justo en la parte superior del edificio de un hospital. Esto seguramente se puede usar para ser rescatado.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Reparación [Requiere 1 sobreviviente con al menos 7 Inteligencia, 5 Circuitos, 5 Materiales de Construcción]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Você encontrou o que parece ser um centro de comunicação danificado no topo de um hospital. Isso certamente pode ser usado para ser resgatado.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Reparar [Requer 1 sobrevivente com pelo menos 7 inteligência, 5 Circuitos, 5 Materiais de Construção]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    break;
                }
            // The communication centre on a return visit. Same three-part gate and layout as case
            // 240.
            case 241: //Transmission Tower 2
                {

                    // Any one of the three checks returning false disables "Repair". The other
                    // option, "Leave", is never gated.
                    if (!thisCharacter.GetComponent<CharacterGroup>().HasAtLeastOneCharWithIntelligence(7) || !thisCharacter.GetComponent<CharacterGroup>().HasAtLeastMaterials(5) || !thisCharacter.GetComponent<CharacterGroup>().HasAtLeastCircuits(5))
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[1];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "You came back to the communication center damaged at the top of a hospital building.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Repair [Requires 1 survivor with at least 7 Intelligence, 5 Circuits, 5 Constructions Materials]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Leave.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Volviste al centro de comunicación dañado en la parte superior del edificio de un hospital.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Reparación [Requiere 1 sobreviviente con al menos 7 Inteligencia, 5 Circuitos, 5 Materiales de Construcción]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "Você voltou ao centro de comunicações danificado no topo de um hospital.";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Reparar [Requer 1 sobrevivente com pelo menos 7 inteligência, 5 Circuitos, 5 Materiais de Construção]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ignorar";
                    }
                    break;
                }
            // The tower reaches a rescue team that refuses at first. Two ungated replies.
            case 242: //Transmission Tower 3
                {
                    // The sound starts before the layout changes. Both happen within the same
                    // call, so the player sees no difference from the cases that play it last.
                    militaryContactRadioNoChatSound.Play();
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    // Uses EventSprites[8], which is shared with the runway cases.
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[8];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "Hello!? Survivors, we are really sorry but we only have one chopper left for evacuations. We didn't expect someone to be alive at this moment. We can't risk it, we are really sorry.\n" +
                            "*** RADIO INTERFERENCE ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Please, we need evacuation.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Go to hell!";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "¿Hola? Sobrevivientes, lo sentimos mucho, pero solo nos queda un helicóptero para las evacuaciones. No esperábamos que alguien estuviera vivo en este momento. No podemos arriesgarnos, lo sentimos mucho.\n" +
                            "*** *** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Por favor, necesitamos evacuación.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. ¡Vete al infierno!";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "Olá !? Sobreviventes, sentimos muito, mas só temos um helicóptero para as evacuações. Não esperávamos que alguém estivesse vivo neste momento. Não podemos arriscar, sentimos muito.\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Por favor, precisamos de evacuação.";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Vá para o inferno!";
                    }
                    break;
                }
            // The rescue team offers a deal. Prose layout with one reply.
            case 243://Transmission Tower 4
                {
                    militaryContactRadioNoChatSound.Play();
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    // Buttons 5 and 6 are both hidden, so "We have a deal" is the only choice.
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[8];
                    if (language == 0)
                    {
                        // The English prose is joined so that the closing interference marker
                        // follows a "\n" inside the second string.
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "I will be straight with you, a researcher who was near some kind of a cure left important information on his lab. If you can retrieve this precious information we will come and rescue you. \n*** RADIO INTERFERENCE ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. We have a deal.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "¿Voy a ser sincero con usted, un investigador que estaba cerca de algún tipo de cura dejó información importante en su laboratorio. Si puedes recuperar esta preciosa información, iremos a rescatarte.\n" +
                            "*** *** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. De acuerdo.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "Serei sincero com você, um cientista que estava perto de algum tipo de cura deixou informações importantes em seu laboratório. Se você puder recuperar essas informações preciosas, nós os resgataremos.\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. De acordo.";
                    }
                    break;
                }
            // The rescue team asks for the research information. Option 1 is gated on having it.
            case 244://Transmission Tower 5
                {
                    militaryContactRadioNoChatSound.Play();
                    // "We have the information" is greyed when HasTheResearchInformation returns
                    // false for the group. "Not yet" on button 5 stays clickable.
                    if (!thisCharacter.GetComponent<CharacterGroup>().HasTheResearchInformation())
                    {
                        EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                        EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                    }
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[8];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "Survivors, do you have the research information?\n" +
                            "*** RADIO INTERFERENCE ***";
                        // The labels name the requirement that the test above enforces.
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. We have the information. [Research Information required]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Not yet.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "¿Sobrevivientes, ¿tienen la información de la investigación?\n" +
                            "*** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Tenemos la información. [Se requiere Información de Investigación]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Todavía no.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "Sobreviventes, você tem as informações da pesquisa?\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Nós temos a informação. [Informações de Pesquisa necessárias]";
                        EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ainda não.";
                    }
                        break;
                }
            // The rescue team dispatches a helicopter. Prose layout with one "Continue".
            case 245: //Transmission Tower 6 - Wins
                {
                    militaryContactRadioNoChatSound.Play();
                    EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                    // Buttons 5 and 6 are hidden, so only "Continue" remains.
                    EventPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                    EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                    EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[8];
                    if (language == 0)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                            "Right! We will dispatch our chopper right now! ETA unknown, just hang in there.\n" +
                            "*** RADIO INTERFERENCE ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continue.";
                    }
                    if (language == 1)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                            "¿¡Correcto! ¡Enviaremos nuestro helicóptero ahora mismo! ETA desconocida, solo espera.\n" +
                            "*** *** INTERFERENCIA DE RADIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar.";
                    }
                    if (language == 2)
                    {
                        EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                            "Certo! Vamos despachar nosso helicóptero agora mesmo! ETA desconhecido, apenas aguente firme.\n" +
                            "*** INTERFERÊNCIA DE RÁDIO ***";
                        EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Continuar.";
                    }
                    break;
                }
            // The helicopter has arrived. The same gate as case 244 is checked again before
            // boarding.
            case 246: //Transmission Tower 7 - Information IS Present
                {
                    {
                        militaryContactRadioNoChatSound.Play();
                        // Boarding on option 1 is greyed when HasTheResearchInformation returns
                        // false. "Not yet" stays available.
                        if (!thisCharacter.GetComponent<CharacterGroup>().HasTheResearchInformation())
                        {
                            EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                            EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(24f / 255f, 24f / 255f, 24f / 255f);
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(66f / 255f, 66f / 255f, 66f / 255f);
                        }
                        EventPanel.transform.GetChild(0).gameObject.SetActive(false);
                        EventPanel.transform.GetChild(2).gameObject.SetActive(false);
                        EventPanel.transform.GetChild(1).gameObject.SetActive(false);
                        EventPanel.transform.GetChild(6).gameObject.SetActive(false);
                        EventPanel.transform.GetChild(7).gameObject.SetActive(true);
                        EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = EventSprites[8];
                        if (language == 0)
                        {
                            EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** RADIO INTERFERENCE ***\n" +
                                "Let's go! Let's go! Get in!\n" +
                                "*** RADIO INTERFERENCE ***";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Get in. [Research Information required]";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Not yet.";
                        }
                        if (language == 1)
                        {
                            EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERENCIA DE RADIO ***\n" +
                                "¡Vamonos! ¡Vamonos! ¡Entra!\n" +
                                "*** INTERFERENCIA DE RADIO ***";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Entra. [Se requiere Información de Investigación]";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Todavía no.";
                        }
                        if (language == 2)
                        {
                            EventPanel.transform.GetChild(7).GetComponent<Text>().text = "*** INTERFERÊNCIA DE RÁDIO ***\n" +
                                "Vamos lá! Vamos lá! Entrar!\n" +
                                "*** INTERFERÊNCIA DE RÁDIO ***";
                            EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Nós temos a informação. [Informações de Pesquisa necessárias]";
                            EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Ainda não.";
                        }
                    }
                    break;
                }
            // These event numbers only break. The panel shows the baseline: header and prose
            // hidden, speech and all three buttons visible, the generated portrait, and whatever
            // label text the previous call wrote.
            case 25://Unconscious Survivor
                break;
            case 26://Infected Survivor
                break;
            case 29://Military Truck
                break;
            case 204://Black Market
                break;
            case 205://Brutal Killer
                break;
            case 206://Pathetic Loser
                break;
            case 207://Alpha Dog Encounter
                break;
            case 208://Cynic or Pessimist Encounter
                break;
            case 209://Predator Jogger Towards Location
                break;
            case 214://Item Location Memory D Legendary
                break;
            case 215://Blue And Red Medicine Wins
                break;
            case 216://Blue And Red Medicine Loses Small Damage
                break;
            case 217://Blue And Red Medicine Loses Big Damaage
                break;
            case 218://Blue And Red Medicine Dosage Calculator
                break;
            case 219://Black Market Arms and Ammo
                break;       
            case 226://Salted The Area - Did It
                break;
            case 227://Salted The Area - Did Not
                break;
            case 228://Salted The Area - Not Enough Salt
                break;
            case 229://Wounded Survivor - Rescue
                break;
            case 233://Runway 4 - Replenish Wins
                break;
            case 234://Runway 5 - Replenish Group Heavy
                break;
            case 235://Runway 6 - Replenish Group Lights
                break;
            case 236://Runway 7 - Replenish Group Scattered
                break;
            case 237://Runway 8 - Replenish Group Split
                break;
            case 238://Runway 9 - Replenish Group Small Split
                break;
            case 239://Runway 10 - Replenish Group And Hero
                break;
            // Any number not listed, such as 0 to 3 or a negative value, ends up in the same
            // baseline state as the empty cases above.
            default:
                {
                    break;
                }
        }
    }
}
