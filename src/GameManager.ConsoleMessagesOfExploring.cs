/*
 * Builds localized rich-text console messages for exploration, survivor, crafting, trap, raid and
 * radio events, and starts a coroutine to display each one. Each public method takes the same
 * path: it starts from an empty string and picks one of three hard-coded sentences by comparing
 * the shared language field with 0, 1 or 2. It then inserts the character's CharacterName and any
 * damage count the caller passed, and hands the result to SetTextConsoleScrollCorrect through
 * StartCoroutine. These methods write no fields, so in the shown code the only shared inputs are
 * language and the coroutine, and no call order between them is required.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
    
{
    /// <summary>
    /// Reports a zombie that was avoided. It reads only CharacterName and changes no stats. The
    /// name sits between #ffdb00 color tags so TextMeshPro rich text highlights it.
    /// </summary>
    public void SetMessageExploringEventSneakZombie(CharacterStats thisCharacter)
    {
        // The empty initializer is needed because the three language checks are not exhaustive;
        // without it, C# definite-assignment rules would reject passing message to the coroutine
        // below.
        string message = "";
        // The checks are separate ifs rather than else-if. Since language holds one value, at most
        // one branch assigns. Any value outside 0, 1 and 2 leaves message at its initial value,
        // and that is what gets passed on.
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> saw a zombie but decided to sneak past it.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> vio un zombie pero decidió escabullirse.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> viu um zumbi, mas decidiu fugir dele.";
        }
        // StartCoroutine is a MonoBehaviour call, so the message is handed off only while this
        // GameManager's GameObject is active. Unity will not start a coroutine on an inactive
        // object.
        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Formats a zombie kill whose cost has already been worked out by the caller. damTaken is only
    /// printed here, never subtracted. For example, with language 0 and damTaken 3 the text ends
    /// "lost &lt;color=#FF0000&gt;3&lt;/color&gt; HP." and the number is shown in red.
    /// </summary>
    public void SetMessageExploringEventKillZombie(int damTaken, CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            // The int is converted with ToString during concatenation, so it appears exactly as
            // passed: zero gives "lost 0 HP" and a negative value such as -2 gives "lost -2 HP".
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> saw a zombie and decided to kill it, lost <color=#FF0000>" + damTaken + "</color> HP.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> vio un zombie y decidió matarlo, perdió <color=#FF0000>"+ damTaken + "</color> de Salud.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> viu um zumbi e decidiu matá-lo, perdeu <color=#FF0000>" + damTaken +"</color> de Vida.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// The cheap-soda sentence carries no number and no second color span. The premium variant
    /// below is the one that shows a restore amount.
    /// </summary>
    public void SetMessageExploringEventsSipCheapSoda(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> took a sip from a closed can of cheap soda.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomó un sorbo de una lata cerrada de refresco barato.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomou um gole de uma lata fechada de refrigerante barato.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// The restored amount is the literal 1 inside 00FF00 (green) tags in all three strings, not a
    /// parameter. If the healing applied elsewhere changes, each of these strings must be edited to
    /// match.
    /// </summary>
    public void SetMessageExploringEventsSipPremiumSoda(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> took a sip from a closed can of cheap soda, restored <color=#00FF00>1</color> HP.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomó un sorbo de una lata cerrada de una gaseosa premium, restauró <color=#00FF00>1</color> de Salud.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomou um gole de uma lata fechada de refrigerante premium, restaurou <color=#00FF00>1</color> de Vida.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// The morale gain is the literal "+1" written into each sentence without color tags. Keeping
    /// the text in step with the real effect means editing all three languages.
    /// </summary>
    public void SetMessageExploringEventsSipWine(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> took a sip from a closed bottle of wine, +1 Morale.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomó un sorbo de una botella de vino cerrada, ganó +1 Moral.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> tomou um gole de uma garrafa fechada de vinho, ganhou +1 Moral.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Like the wine message, the morale gain is fixed text ("3+") rather than a value passed in.
    /// Only the character name is colored.
    /// </summary>
    public void SetMessageExploringEventChocolateBar(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> found a chocolate bar, delicious, 3+ Morale.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> encontró una barra de chocolate, deliciosa, 3+ moral.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> encontrou uma barra de chocolate, deliciosa, 3+ moral";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the only method here that branches on something besides language. GetIsFemale
    /// chooses a pronoun set first, and then language picks one of three strings inside that
    /// branch, so there are six possible sentences. The damage number is red-tagged as in
    /// SetMessageExploringEventKillZombie, but the parameter order here is damage first, then
    /// character.
    /// </summary>
    public void SetMessageExploringEventsOpenCloset(int damTaken, CharacterStats thisCharacter)
    {
        string message = "";
        // GetIsFemale is called before any language test, so thisCharacter is dereferenced for
        // every language value. A null character throws NullReferenceException here, before any
        // coroutine starts.
        if (thisCharacter.GetIsFemale())
        {
            if (language == 0)
            {
                // The sentence opens with plain text and the color span starts mid-sentence around
                // the name, unlike most character messages in this class, which lead with the
                // name.
                message = "Upon opening a closet a zombie surprised <color=#ffdb00>" + thisCharacter.CharacterName + "</color>, but she managed to kill it, lost <color=#FF0000>" + damTaken + "</color> HP.";
            }
            if (language == 1)
            {
                message = "Al abrir un armario, un zombi sorprendió a <color=#ffdb00>" + thisCharacter.CharacterName + "</color>, pero ella logró matarlo, perdió <color=#FF0000>" + damTaken + "</color> de Salud.";
            }
            if (language == 2)
            {
                message = "Ao abrir um armário, um zumbi surpreendeu <color=#ffdb00>" + thisCharacter.CharacterName + "</color>, mas ela conseguiu matá-lo, perdeu <color=#FF0000>" + damTaken + "</color> de Vida.";
            }
        }
        else
        {
            // This branch covers every character for which GetIsFemale returns false. Its strings
            // keep the same structure and damage formatting as the branch above; only the pronoun
            // in each language differs.
            if (language == 0)
            {
                message = "Upon opening a closet a zombie surprised <color=#ffdb00>" + thisCharacter.CharacterName + "</color>, but he managed to kill it, lost <color=#FF0000>" + damTaken + "</color> HP.";

            }
            if (language == 1)
            {
                message = "Al abrir un armario, un zombi sorprendió a <color=#ffdb00>" + thisCharacter.CharacterName + "</color>, pero elle logró matarlo, perdió <color=#FF0000>" + damTaken + "</color> de Salud.";

            }
            if (language == 2)
            {
                message = "Ao abrir um armário, um zumbi surpreendeu <color=#ffdb00>" + thisCharacter.CharacterName + "</color>, mas ele conseguiu matá-lo, perdeu <color=#FF0000>" + damTaken + "</color> de Vida.";

            }
        }
        // Both gender branches fall through to this single call, so exactly one coroutine is
        // started whichever branch ran.
        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Announces a successful retrieve. It receives no item, so the text names none; what was
    /// retrieved must be shown elsewhere if needed.
    /// </summary>
    public void SetMessageRunAndRetrieveItemSuccessful(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> retrieved the item successfully.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> recuperó el objeto con éxito.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> recuperou o item com sucesso.";
        }

            StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// The parameter order is character first, damage second, the reverse of the closet and
    /// kill-zombie methods, and callers must follow each signature. The damage number is plain
    /// text, not color-tagged. For example, language 1 with damageTaken 5 ends "Perdió 5 de Salud."
    /// </summary>
    public void SetMessageRunFailedZombiesDidDamage(CharacterStats thisCharacter, int damageTaken)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> failed to retrieve the item. Took " + damageTaken + "HP damage.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> no pudo recuperar el objeto. Perdió " + damageTaken + " de Salud.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> não conseguiu recuperar o item. Perdeu " + damageTaken + " de Vida.";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// The methods from here to SetMessageZombiesFailedToBeAttractedSurvivorFleed take no
    /// parameters. Each wraps the whole sentence, including the closing tag, in one #ffdb00 span,
    /// so the coroutine receives fixed text for each language.
    /// </summary>
    public void SetMessageSurvivorRescuedZombiesKilledJoin()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>You managed to kill all zombies. The survivor appreciated the help and decided to join you.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Has logrado matar a todos los zombies. El sobreviviente agradeció la ayuda y decidió unirse al grupo.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Você conseguiu matar todos os zumbis. O sobrevivente apreciou a ajuda e decidiu se juntar a você.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the reward outcome of the same rescue as the Join variant above. It announces that
    /// an item was given but receives none, so it cannot say which one.
    /// </summary>
    public void SetMessageSurvivorRescuedZombiesKilledItem()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>You managed to kill all zombies. The survivor appreciated the help and rewarded you an item.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Has logrado matar a todos los zombies. El sobreviviente agradeció la ayuda y te recompensó con un objeto.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Você conseguiu matar todos os zumbis. O sobrevivente apreciou a ajuda e recompensou-o com um item.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Reports that the zombies died but the survivor left. It only displays text and passes
    /// nothing about the survivor.
    /// </summary>
    public void SetMessageSurvivorsKilledZombiesSurvivorFleed()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>Although you killed all the zombies, the survivor took advantage of an opening and ran away.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Aunque mataste a todos los zombies, el sobreviviente aprovechó la oportunidad y escapó.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Embora você tenha matado todos os zumbis, o sobrevivente aproveitou uma abertura e fugiu.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This and the Item variant below share the opening distraction sentence and differ in what
    /// follows it. The caller selects the outcome by choosing which method to call.
    /// </summary>
    public void SetMessageZombiesAttractedElsewhereJoin()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>You managed to distract enough zombies for the survivor to escape. The survivor appreciated the help and decided to join you.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Usted consiguió distraer zombis suficientes para que el sobreviviente escapara. El sobreviviente decidió unirse al grupo.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Você conseguiu distrair zumbis suficientes para o sobrevivente escapar.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This text is fixed for each language, with the reward stated generically, because the method
    /// takes no item argument.
    /// </summary>
    public void SetMessageZombiesAttractedElsewhereItem()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>You managed to distract enough zombies for the survivor to escape. The survivor appreciated the help and rewarded you an item.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Usted consiguió distraer zombis suficientes para que el sobreviviente escapara. El sobreviviente agradeció la ayuda y te recompensó con un objeto.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Você conseguiu distrair zumbis suficientes para o sobrevivente escapar. O sobrevivente apreciou a ajuda e recompensou-o com um item.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the failure case of the distraction attempt. Like its success siblings, it carries
    /// no character name, so it does not say which survivor was lost.
    /// </summary>
    public void SetMessageZombiesFailedToBeAttractedSurvivorFleed()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>You failed to distract enough zombies for the survivor to escape. The survivor panicked, slipped and became zombie lunch.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>No lograste distraer a suficientes zombis para que el sobreviviente escapara. El sobreviviente entró en pánico, resbaló y se convirtió en un almuerzo zombie.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Você não conseguiu distrair zumbis suficientes para o sobrevivente escapar. O sobrevivente entrou em pânico, escorregou e virou almoço de zumbi.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Error-style notices use the eight-digit #FF0000FF, where the last pair is an alpha channel
    /// at full opacity, instead of the #ffdb00 used for event reports. The same color appears in
    /// the four crafting-requirement messages that follow.
    /// </summary>
    public void SetMessageNoMoreSlotsAvailable()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#FF0000FF>No slots available</color>";
        }
        if (language == 1)
        {
            message = "<color=#FF0000FF>No hay espacios disponibles</color>";
        }
        if (language == 2)
        {
            message = "<color=#FF0000FF>Não há slots disponíveis</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the first of four requirement messages that differ only in the perk named. None of
    /// them checks a perk; each only displays text, so the decision that the craft is blocked has
    /// to be made before calling.
    /// </summary>
    public void SetMessageCharacterRequiresGunExpertSkillToCraft()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#FF0000FF>Requires Gun Expert perk</color>";
        }
        if (language == 1)
        {
            message = "<color=#FF0000FF>Requiere la habilidad Experto en Armas de Fogo</color>";
        }
        if (language == 2)
        {
            message = "<color=#FF0000FF>Requer a habilidade Especialista em Armas de Fogo</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the same requirement pattern as the gun variant, naming the chemist perk in each
    /// language.
    /// </summary>
    public void SetMessageCharacterRequiresChemistExpertSkillToCraft()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#FF0000FF>Requires Chemist Expert perk</color>";
        }
        if (language == 1)
        {
            message = "<color=#FF0000FF>Requiere la habilidad Experto en Quimicos</color>";
        }
        if (language == 2)
        {
            message = "<color=#FF0000FF>Requer a habilidade Especialista Químico</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the same requirement pattern, naming the virologist perk. The three strings are
    /// built the same way as the other requirement messages.
    /// </summary>
    public void SetMessageCharacterRequiresVirulogistToCraft()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#FF0000FF>Requires Virologist Expert perk</color>";
        }
        if (language == 1)
        {
            message = "<color=#FF0000FF>Requiere la habilidad Virólogo Experto</color>";
        }
        if (language == 2)
        {
            message = "<color=#FF0000FF>Requer a habilidade Especialista em Virologia</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the last of the requirement messages, naming the munitions perk, with the same
    /// #FF0000FF error color.
    /// </summary>
    public void SetMessageCharacterRequiresMunitionsExpertSkillToCraft()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#FF0000FF>Requires Munitions Expert perk</color>";
        }
        if (language == 1)
        {
            message = "<color=#FF0000FF>Requiere la habilidad Experto en Municiones</color>";
        }
        if (language == 2)
        {
            message = "<color=#FF0000FF>Requer a habilidade Especialista em Munições</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// The harvest notice includes no quantity or character, so the amount produced is not part of
    /// this text.
    /// </summary>
    public void SetMessageFarmProducedFood()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>Farm harvested</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Cultivos cosechados</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Cultivos colhidos</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the failure counterpart of SetMessageDoctorCreatedBag. Both put the crafting
    /// character's name first in #ffdb00; this one adds the full-inventory reason.
    /// </summary>
    public void SetMessageDoctorCouldNotCreateBag(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> couldn't craft a Medic Bag, inventory is full";

        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> no pudo crear una Bolsa de Médico, inventario lleno";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> não pode criar uma Bolsa de Médico, inventário cheio";

        }
        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Reads only CharacterName and touches no exploration state. Deciding that nothing is left to
    /// explore happens before this call.
    /// </summary>
    public void SetMessageCharacterAlreadyExplored(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> has nothing more to explore";

        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> no tiene nada más que explorar";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> não tem mais nada a explorar";

        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the success counterpart of SetMessageDoctorCreatedBag's failure message. The text
    /// states only that one Medic Bag was crafted, with no count.
    /// </summary>
    public void SetMessageDoctorCreatedBag(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> crafted a Medic Bag";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> creó una Bolsa de Médico";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> criou uma Bolsa de Médico";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is one of three escape outcomes, alongside the damaged and fatal ones below. Each takes
    /// the character first, and the caller picks the method that matches the result.
    /// </summary>
    public void SetMessageSurvivorEscapedSuccessful(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> escaped sucessfuly.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> escapó con éxito.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> escapou com sucesso.";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// The method does not test HP itself; choosing between this and
    /// SetMessageSurvivorTookDamageWhileTryingToEscape is left to the caller. The text reports the
    /// death without a number.
    /// </summary>
    public void SetMessageSurvivorTookDamageWhileTryingToEscapeAndDied(CharacterStats thisCharacter, int damageTaken)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> died while trying to escape.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> murió intentando escapar.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> morreu enquanto tentava escapar.";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// The damage is concatenated uncolored. For example, with language 0 and damageTaken 2 the
    /// result reads "&lt;name&gt; escaped but took 2HP damage."
    /// </summary>
    public void SetMessageSurvivorTookDamageWhileTryingToEscape(CharacterStats thisCharacter, int damageTaken)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> escaped but took " + damageTaken + "HP damage.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> escapó pero perdió " + damageTaken + " de Salud.";                        
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> escapou mas perdeu " + damageTaken + " de Vida.";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This method takes no damage parameter, so the caller chooses it instead of
    /// SetMessageSurvivorKilledAllZombies when the fight cost no HP.
    /// </summary>
    public void SetMessageSurvivorKilledAllTheZombiesNoDamage(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> killed all the zombies without taking any damage.";

        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> mató a todos los zombies sin recibir daño.";

        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> matou todos os zumbis.";

        }
        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the fatal fight outcome. Like the escape death message, it prints no damage figure
    /// and leaves deciding on death to the caller.
    /// </summary>
    public void SetMessageSurvivorDiedFightingZombies(CharacterStats thisCharacter, int damageTaken)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> died fighting the zombies.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> murió luchando contra los zombies.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> morreu lutando contra os zumbis.";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the damaged fight outcome. For example, language 2 with damageTaken 4 ends "mas
    /// perdeu 4 de Vida." with the number uncolored.
    /// </summary>
    public void SetMessageSurvivorKilledAllZombies(CharacterStats thisCharacter, int damageTaken)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> killed all zombies but took " + damageTaken + "HP damage.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> mató a todos los zombies pero perdió " + damageTaken + " de Salud.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> matou todos os zumbis mas perdeu " + damageTaken + " de Vida.";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the first step of the trap outcomes: a successful disable. The failure, outrun and
    /// death variants follow with the same character-first signature.
    /// </summary>
    public void SetMessageSurvivorSuccessfulDisableTrap(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> successfully disabled the trap.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> deshabilitó la trampa.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> conseguiu desativar a armadilha.";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Failed disable with the explosion damage reported. With language 0 and damageTaken 6 the
    /// text ends "took 6 HP damage." in plain text.
    /// </summary>
    public void SetMessageSurvivorFailedDisableTrapGrenadeExplode(CharacterStats thisCharacter, int damageTaken)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> failed to disable the trap, took " + damageTaken + " HP damage.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> no pudo deshabilitar la trampa, perdió " + damageTaken + " de Salud.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> não conseguiu desativar a armadilha, perdeu " + damageTaken + " de Vida.";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Reports a successful outrun of the trap. It takes no damage value because the outcome
    /// involves none.
    /// </summary>
    public void SetMessageSurvivorSuccessfulRunBeforeTrapExploded(CharacterStats thisCharacter)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> ran before the trap exploded.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> corrió antes de que la trampa explotara.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> correu antes da armadilha explodir.";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Failed outrun, worded as the trap exploding; damageTaken is inserted uncolored into each
    /// sentence.
    /// </summary>
    public void SetMessageSurvivorFailedToOutRunGrenadeExplode(CharacterStats thisCharacter, int damageTaken)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> was not fast enough, the trap exploded, took " + damageTaken + "HP damage.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> no fue lo suficientemente rápido, la trampa explotó, perdió " + damageTaken + " de Salud.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> não foi rápido o suficiente, a armadilha explodiu, perdeu " + damageTaken + " de Vida.";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the fatal trap outcome. The text names the character and the explosion but shows no
    /// damage number.
    /// </summary>
    public void SetMessageSurvivorDiedInTheTrap(CharacterStats thisCharacter, int damageTaken)
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> died with the trap explosion.";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> murió con la explosión de la trampa.";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>" + thisCharacter.CharacterName + "</color> morreu com a explosão da armadilha.";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This notice uses #ff0002 rather than the #FF0000FF of the slot and perk errors. It takes no
    /// character, so it does not say who tried to consume the bag.
    /// </summary>
    public void SetMessageOnlyMedicCanConsume()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ff0002>Only the Medic can consume the Medic Bag</color>";
        }
        if (language == 1)
        {
            message = "<color=#ff0002>Solo el Médico pude consumir la Bolsa de Doctor</color>";
        }
        if (language == 2)
        {
            message = "<color=#ff0002>Só o Médico pode consumir a Bolsa de Médico</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Reports, with fixed text, a survivor joining. It takes no CharacterStats, so the newcomer's
    /// name is not shown.
    /// </summary>
    public void SetMessageSurvivorJoinedGroup()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>The survivor joined the group.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>El sobreviviente se unió al grupo.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>O sobrevivente juntou-se ao grupo.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the peaceful item outcome of a survivor encounter. It names neither the items nor
    /// who received them.
    /// </summary>
    public void SetMessageSurvivorSurrenderedItems()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>The survivor surrendered the items.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>El sobreviviente entregó los artículos.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>O sobrevivente entregou os itens.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This message says some of the player's survivors were hurt, but it takes no names or damage
    /// values. Any details have to be reported by other messages.
    /// </summary>
    public void SetMessageSurvivorFoughtForItems()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>The survivor surrendered the items but not without a fight. Some of your survivors took some damage.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>El sobreviviente entregó los artículos, pero no sin una pelea. Algunos de tus sobrevivientes sufrieron algún daño.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>O sobrevivente entregou os itens, mas não sem luta. Alguns de seus sobreviventes sofreram algum dano.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the failure outcome for the police armory. The text mentions the alarm; this method
    /// only displays it.
    /// </summary>
    public void SetMessageCouldNotOpenCopArmory()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>Could not open the armory, the alarm was triggered.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>No se pudo abrir el arsenal, se activó la alarma.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Não foi possível abrir o arsenal, o alarme foi acionado.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the success counterpart of SetMessageCouldNotOpenCopArmory, with fixed text for each
    /// language.
    /// </summary>
    public void SetMessageSuccessfulOpenCopArmory()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>You successful opened the police armory.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Has abierto con éxito la armería de la policía.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Você conseguiu abrir o arsenal da polícia.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Reports a completed loot of an encampment. It carries no list of what was taken.
    /// </summary>
    public void SetMessageRaidedEnemyEncampment()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>You've looted the encampment.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Has saqueado el campamento.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Você saqueou o acampamento.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Shown instead of SetMessageRaidedEnemyEncampment when the caller finds nothing to loot.
    /// </summary>
    public void SetMessageNothingToRaid()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>Nothing to loot.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Nada que saquear.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Nada para saquear.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is one radio outcome, reporting an unexpected broadcast when contacting the military.
    /// It is fixed text with no parameters.
    /// </summary>
    public void SetMessageRadioStrangeRadioBurst()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>Upon using the radio to contact the military, a strange frequency was broadcasted.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Al usar la radio para contactar lois militares, se emitió una frecuencia extraña.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Ao usar o rádio para contatar os militares, uma frequência estranha foi transmitida.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// Tells the player to wait for contact. Like the other radio messages, it reads no timing
    /// state.
    /// </summary>
    public void SetMessageWaitForMillitaryToContact()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>Wait until the military contacts you.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Espera hasta que los militares te contactem.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Espere até os militares entrem em contato com você.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the shortest message here: a one-word unavailability notice in each language, in
    /// #ffdb00.
    /// </summary>
    public void SetMessageMilitaryUnnavailable()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>Unavailable.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Indisponible.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Indisponível.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// An alert about the player's own camp, using the #ff0002 color shared with
    /// SetMessageOnlyMedicCanConsume.
    /// </summary>
    public void SetMessageYourEncampmentPillage()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ff0002>Your encampment has been pillaged.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ff0002>Su campamento ha sido saqueado.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ff0002>Seu acampamento foi saqueado.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This and SetMessageRobbedSuppliesNPC differ only in the noun (resources versus supplies).
    /// The caller picks the one matching what was taken.
    /// </summary>
    public void SetMessageRobbedNPC()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>You successfully robbed resources.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Robaste con éxito los recursos.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Você roubou recursos com êxito.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }

    /// <summary>
    /// This is the supplies variant of the robbery notice, with fixed text and no quantity.
    /// </summary>
    public void SetMessageRobbedSuppliesNPC()
    {
        string message = "";
        if (language == 0)
        {
            message = "<color=#ffdb00>You successfully robbed supplies.</color>";
        }
        if (language == 1)
        {
            message = "<color=#ffdb00>Robaste con éxito los suministros.</color>";
        }
        if (language == 2)
        {
            message = "<color=#ffdb00>Você roubou os suprimentos com êxito.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(message));
    }
}
