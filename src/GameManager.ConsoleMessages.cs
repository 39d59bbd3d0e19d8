/*
 * Turns game events into short console lines in one of three languages and sends each line to the
 * in-game console. Every public method reads the shared language field (0, 1 or 2), builds one
 * string, and hands it to the SetTextConsoleScrollCorrect coroutine through StartCoroutine as its
 * last step. Most strings are wrapped in a Unity rich-text color tag, and three different tags
 * split refusals, confirmations and inventory-style warnings. A few methods also act before
 * printing: they play a sound, make a character card speak through the map generator's selected
 * group, or unlock an achievement. The methods do not call one another, and none keeps state of
 * its own between calls.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    #region ConsoleRelatedMethods

    /// <summary>
    /// Reports a character's death in the console. Only typeOfDeath 0 has text. Any other death
    /// type, or a language outside 0 to 2, leaves consoleMessage empty, and that empty string is
    /// still passed to the console coroutine.
    /// </summary>
    public void SetMessageCharacterKilled(int indexOfCharacter, CharacterStats thisCharacter, int typeOfDeath)
    {
        // Gender is read once from CharacterStats so the Spanish and Portuguese branches can pick
        // the masculine or feminine participle; the English sentence does not change with it.
        bool isFemale;
        if (thisCharacter.GetIsFemale())
        {
            isFemale = true;
        }
        else
        {
            isFemale = false;
        }
        // Starts empty; if no branch below matches, the empty string is what gets sent.
        string consoleMessage = "";
        
        // The language checks are separate ifs rather than else-ifs; since language holds a single
        // value, at most one of them matches.
        if(language == 0 && typeOfDeath == 0)
        {
            consoleMessage = "<color=#ff0002>" + thisCharacter.CharacterName + " was killed by a zombie</color>";
        }
        if(language == 1 && typeOfDeath == 0)
        {
            // Example: a male character with language 1 gives '<name> fue muerto por un zombie'
            // inside the color tag, while a female character gives 'muerta'.
            if (!isFemale)
            {
                consoleMessage = "<color=#ff0002>" + thisCharacter.CharacterName + " fue muerto por un zombie</color>";
            }
            else
            {
                consoleMessage = "<color=#ff0002>" + thisCharacter.CharacterName + " fue muerta por un zombie</color>";
            }
        }
        if(language == 2 && typeOfDeath == 0)
        {
            if (!isFemale)
            {
                // Portuguese follows the same pattern: 'morto' for male characters and 'morta' for
                // female ones.
                consoleMessage = "<color=#ff0002>" + thisCharacter.CharacterName + " foi morto por um zumbi</color>";
            }
            else
            {
                consoleMessage = "<color=#ff0002>" + thisCharacter.CharacterName + " foi morta por um zumbi</color>";
            }
        }

        // StartCoroutine runs the coroutine up to its first yield and then returns, so the console
        // update may finish on later frames after this method has already returned.
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Announces that a survivor group was wiped out. Unlike most messages here it carries no color
    /// tag, so it appears in whatever color the console text uses by default.
    /// </summary>
    public void SetMessageCharacterGroupEliminated()
    {
        // If language is not 0, 1 or 2, this stays empty and an empty line is queued.
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "A survivor group has been eliminated";
        }
        if(language == 1)
        {
            consoleMessage = "Un grupo de sobrevivientes ha sido eliminado";
        }
        if(language == 2)
        {
            consoleMessage = "Um grupo de sobreviventes foi eliminado";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Tells the player a stat cannot rise further. It makes two passes over language: first
    /// statNumber is mapped to a localized stat name, then that name is inserted into a localized
    /// sentence. A statNumber outside 0 to 4 leaves statName empty, but the sentence is still
    /// built, for example '&lt;name&gt; is already at maximum ' followed directly by the closing
    /// tag.
    /// </summary>
    public void SetMessageCharacterMaximumStat(CharacterStats thisCharacter, int statNumber)
    {
        string consoleMessage = "";
        string statName = "";
        
        if (language == 0)
        {
            // Stat order is Strength, Speed, Focus, Endurance, Intelligence. The Spanish and
            // Portuguese tables below use the same index order, so a new stat must get the same
            // number in all three switches.
            switch(statNumber)
            {
                case 0:
                    statName = "Strength";
                    break;
                case 1:
                    statName = "Speed";
                    break;
                case 2:
                    statName = "Focus";
                    break;
                case 3:
                    statName = "Endurance";
                    break;
                case 4:
                    statName = "Intelligence";
                    break;
            }
        }

        // Spanish names for the same indices 0 to 4.
        if (language == 1)
        {
            switch (statNumber)
            {
                case 0:
                    statName = "Fuerza";
                    break;
                case 1:
                    statName = "Velocidad";
                    break;
                case 2:
                    statName = "Atención";
                    break;
                case 3:
                    statName = "Resistencia";
                    break;
                case 4:
                    statName = "Inteligencia";
                    break;
            }
        }
        
        // Portuguese names for the same indices 0 to 4.
        if(language == 2)
        {
            switch (statNumber)
            {
                case 0:
                    statName = "Força";
                    break;
                case 1:
                    statName = "Rapidez";
                    break;
                case 2:
                    statName = "Foco";
                    break;
                case 3:
                    statName = "Resistência";
                    break;
                case 4:
                    statName = "Inteligência";
                    break;
            }
        }
        
        // Second pass: statName already matches the language here, so each sentence only places it
        // after the character name. Example: statNumber 2 with language 2 gives '<name> já está no
        // máximo de Foco'.
        if(language == 0)
        {
            consoleMessage = "<color=#ff0002>" + thisCharacter.CharacterName + " is already at maximum " + statName + "</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ff0002>" + thisCharacter.CharacterName + " ya está en su máximo de " + statName + "</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ff0002>" + thisCharacter.CharacterName + " já está no máximo de " + statName + "</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    #region Defenses & Wall related messages
    /// <summary>
    /// Shown when a transfer would exceed the survivor group's inventory capacity. It only prints
    /// the warning and changes no inventory.
    /// </summary>
    public void SetMessageCantTransfer()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ff0002>Survivor Group inventory capacity exceeded! Can't transfer</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ff0002>Se superó la capacidad de inventario del Grupo! No se puede transferir</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ff0002>A capacidade de inventário do Groupo foi excedida! Não pode transferir</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Reacts to a finished construction in three stages: a character-card line for a few building
    /// numbers, the completion sound on every call, then a localized '&lt;building&gt; has been
    /// built' message. buildingNumber indexes a table of 16 entries, 0 to 15, which is numbered the
    /// same way in all three languages. Numbers outside that range leave the name empty, but the
    /// sound and the coroutine still run.
    /// </summary>
    public void SetMessageBuildingCompleted(int buildingNumber)
    {
        // Only buildings 3, 4 and 8 (Wood Wall, Spiked Wall and Wooden Houses in the English
        // table) trigger speech, and each uses element 0 of its own speech array.
        if (buildingNumber == 3)
        {
            // Both checks must pass before selectedCharacterGroup is used. && stops at the first
            // false operand, so GetComponent is not reached when no player group is selected or
            // the reference is null.
            if ((mapGenerator.HasSelectedPlayerCharacterGroup) &&
                mapGenerator.selectedCharacterGroup != null)
            {
                // The speaker is a random living member, chosen by the group's
                // ReturnRandomAliveCharIndex, and that index is passed straight to
                // SetCharacterCardSpeech.
                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(),
                    afterBuildingAWall[0]);
            }
        }
        if (buildingNumber == 4)
        {
            if ((mapGenerator.HasSelectedPlayerCharacterGroup) &&
                mapGenerator.selectedCharacterGroup != null)
            {
                // Same guard and speaker choice as the wall case above, with the spiked-wall line
                // instead.
                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(),
                    afterBuildingSpiked[0]);
            }
        }
        if (buildingNumber == 8)
        {
            if ((mapGenerator.HasSelectedPlayerCharacterGroup) &&
                mapGenerator.selectedCharacterGroup != null)
            {
                // Same guard and speaker choice, with the house line.
                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(),
                    afterBuildingHouse[0]);
            }
        }
        // The sound plays for every buildingNumber, including those without speech, and before the
        // text is queued.
        buildingCompleteSound.Play();
        
        string consoleMessage = "";
        string buildingName = "";
        // English index-to-name table. The Spanish and Portuguese switches below must keep the
        // same numbering; for example, 6 is the electric fence in all three.
        if (language == 0)
        {
            switch (buildingNumber)
            {
                case 0:
                    buildingName = "Can and Wire";
                    break;
                case 1:
                    buildingName = "Watch Tower";
                    break;
                case 2:
                    buildingName = "Motion Sensors";
                    break;
                case 3:
                    buildingName = "Wood Wall";
                    break;
                case 4:
                    buildingName = "Spiked Wall";
                    break;
                case 5:
                    buildingName = "Wire Fence";
                    break;
                case 6:
                    buildingName = "Electric Fence";
                    break;
                case 7:
                    buildingName = "Ground Traps";
                    break;
                case 8:
                    buildingName = "Wooden Houses";
                    break;
                case 9:
                    buildingName = "Solar Panels";
                    break;
                case 10:
                    buildingName = "Gym";
                    break;
                case 11:
                    buildingName = "Library";
                    break;
                case 12:
                    buildingName = "Workshop";
                    break;
                case 13:
                    buildingName = "Laboratory";
                    break;
                case 14:
                    buildingName = "Radio Tower";
                    break;
                case 15:
                    buildingName = "Water Tower";
                    break;
            }
        }
        
        // Spanish names, using the same indices 0 to 15 as the English table.
        if(language == 1)
        {
            switch (buildingNumber)
            {
                case 0:
                    buildingName = "Latas y alambres";
                    break;
                case 1:
                    buildingName = "Torre de vigilancia";
                    break;
                case 2:
                    buildingName = "Sensores de movimiento";
                    break;
                case 3:
                    buildingName = "Muros de madera";
                    break;
                case 4:
                    buildingName = "Muro de espetos";
                    break;
                case 5:
                    buildingName = "Cerca de alambre";
                    break;
                case 6:
                    buildingName = "Cerca electrica";
                    break;
                case 7:
                    buildingName = "Trampas de tierra";
                    break;
                case 8:
                    buildingName = "Casas de madera";
                    break;
                case 9:
                    buildingName = "Paneles solares";
                    break;
                case 10:
                    buildingName = "Gimnasio";
                    break;
                case 11:
                    buildingName = "Biblioteca";
                    break;
                case 12:
                    buildingName = "Taller";
                    break;
                case 13:
                    buildingName = "Laboratorio";
                    break;
                case 14:
                    buildingName = "Torre de radio";
                    break;
                case 15:
                    buildingName = "Torre de Agua";
                    break;
            }
        }
        
        // Portuguese names, using the same indices 0 to 15.
        if(language == 2)
        {
            switch (buildingNumber)
            {
                case 0:
                    buildingName = "Latas e fio";
                    break;
                case 1:
                    buildingName = "Torre de Vigia";
                    break;
                case 2:
                    buildingName = "Sensores de movimento";
                    break;
                case 3:
                    buildingName = "Muros de madeira";
                    break;
                case 4:
                    buildingName = "Muros de Espetos";
                    break;
                case 5:
                    buildingName = "Cerca de arame";
                    break;
                case 6:
                    buildingName = "Cerca eletrica";
                    break;
                case 7:
                    buildingName = "Armadilhas Terrestres";
                    break;
                case 8:
                    buildingName = "Casas de madeira";
                    break;
                case 9:
                    buildingName = "Paineis solares";
                    break;
                case 10:
                    buildingName = "Academia";
                    break;
                case 11:
                    buildingName = "Biblioteca";
                    break;
                case 12:
                    buildingName = "Oficina";
                    break;
                case 13:
                    buildingName = "Laboratorio";
                    break;
                case 14:
                    buildingName = "Torre de rádio";
                    break;
                case 15:
                    buildingName = "Torre de Água";
                    break;
            }
        }

        // Example: buildingNumber 9 with language 1 yields 'Paneles solares ha sido construida'
        // inside the tag.
        if(language == 0)
        {
            consoleMessage = "<color=#ffdb00>" + buildingName + " has been built</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ffdb00>" + buildingName + " ha sido construida</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ffdb00>" + buildingName + " foi construída</color>";
        }
        
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Warning for something that needs electricity to work. The method only prints and does not
    /// check power itself.
    /// </summary>
    public void SetMessageRequiresPower()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ff0002>Requires power to function</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ff0002>Requiere electricidad para funcionar</color>";
        } 
        if(language == 2)
        {
            consoleMessage = "<color=#ff0002>Requer eletricidade para funcionar</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Prints the rule that an Electric Fence needs a Wire Fence; this method does not check
    /// whether one exists.
    /// </summary>
    public void SetMessageFenceRequireWire()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ff0002>Electric Fence requires Wire Fence</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ff0002>Cerca Electrica requiere Cerca de Alambre</color>"; 
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ff0002>Cerca Eletrica requer Cerca de Arame</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Reports how many zombies a defence killed. typeOfDefense has its own numbering (0 spiked
    /// wall, 1 electric fence, 2 ground traps), which differs from the building numbers 4, 6 and 7
    /// used in SetMessageBuildingCompleted. The count is appended as an int, so 0 prints 'killed 0
    /// zombies'. No color tag is applied, and any other typeOfDefense sends an empty line.
    /// </summary>
    public void SetMessageZombiesKilledByDefence(int killedZombies, int typeOfDefense)
    {
        string consoleMessage = "";
        if (language == 0)
        {
            switch (typeOfDefense)
            {
                case 0:
                    consoleMessage = "Spiked Wall killed " + killedZombies + " zombies";
                    break;
                case 1:
                    consoleMessage = "Electric fence killed " + killedZombies + " zombies";
                    break;
                case 2:
                    consoleMessage = "Ground traps killed " + killedZombies + " zombies";
                    break;
            }
        }

        // Spanish uses the same 0 to 2 defence numbering as the English switch.
        if(language == 1)
        {
            switch(typeOfDefense)
            {
                case 0:
                    consoleMessage = "Muro de Espetos mató " + killedZombies + " zombies";
                    break;
                case 1:
                    consoleMessage = "Cerca Electrica mató " + killedZombies + " zombies";
                    break;
                case 2:
                    consoleMessage = "Trampa de Tierra mató " + killedZombies + " zombies";
                    break;
            }
        }

        if (language == 2)
        {
            switch (typeOfDefense)
            {
                case 0:
                    consoleMessage = "Muros de Espetos matou " + killedZombies + " zumbis";
                    break;
                case 1:
                    consoleMessage = "Cerca Eletrica matou " + killedZombies + " zumbis";
                    break;
                case 2:
                    consoleMessage = "Armadilha Terrestres matou " + killedZombies + " zumbis";
                    break;
            }
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Uses the same 0 to 2 defence numbering as SetMessageZombiesKilledByDefence, but reports
    /// damage dealt to a brute instead of kills. Example: healthTaken 15, typeOfDefense 1 and
    /// language 0 give 'Zombie Brute took 15 damage from Electric Fence'. Like the kill message, it
    /// has no color tag.
    /// </summary>
    public void SetMessageZombieBruteTookDamage(int healthTaken, int typeOfDefense)
    {
        string consoleMessage = "";
        if (language == 0)
        {
            switch (typeOfDefense)
            {
                case 0:
                    consoleMessage = "Zombie Brute took " + healthTaken + " damage from Spiked Wall";
                    break;
                case 1:
                    consoleMessage = "Zombie Brute took " + healthTaken + " damage from Electric Fence";
                    break;
                case 2:
                    consoleMessage = "Zombie Brute took " + healthTaken + " damage from Ground Traps";
                    break;
            }
        }

        if(language == 1)
        {
            switch(typeOfDefense)
            {
                case 0:
                    consoleMessage = "Zombie bruto recibió " + healthTaken + " de daños del Muro de Espetos";
                    break;
                case 1:
                    consoleMessage = "Zombie bruto recibió " + healthTaken + " de daños de la Cerca Electrica";
                    break;
                case 2:
                    consoleMessage = "Zombie bruto recibió " + healthTaken + " de daños de Trampas de Tierra";
                    break;
            }
        }

        if(language == 2)
        {
            switch(typeOfDefense)
            {
                case 0:
                    consoleMessage = "Zumbi brutamontes levou " + healthTaken + " de dano do Muro de Espetos";
                    break;
                case 1:
                    consoleMessage = "Zumbi brutamontes levou " + healthTaken + " de dano da Cerca Electrica";
                    break;
                case 2:
                    consoleMessage = "Zumbi brutamontes levou " + healthTaken + " de dano da Armadilha Terrestre";
                    break;
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Refusal message for repairing during an attack. The attack check is not made in this method.
    /// </summary>
    public void SetMessageCantRepairBuildingUnderAttack()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ff0002>Can't repair while under attack</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ff0002>No se puede reparar mientras está bajo ataque</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ff0002>Não é possível reparar enquanto estiver sob ataque</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    #endregion
    #region Survivor/Loot related messages

    /// <summary>
    /// One of six fixed-text survivor-encounter results that follow (loot or no loot, escaped, each
    /// with or without a hurt member). None of them receives items or damage amounts, and none
    /// changes inventory or health.
    /// </summary>
    public void SetMessageNoLootFromSurvivor()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ffdb00>The survivor had nothing of value</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ffdb00>El sobreviviente no tenía nada de valor</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ffdb00>O sobrevivente não tinha nada de valor</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Loot-found counterpart of the message above, using the same confirmation tag.
    /// </summary>
    public void SetMessageLootFromSurvivor()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ffdb00>The survivor had some valued items</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ffdb00>El sobreviviente tenía algunos objetos de valor</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ffdb00>O sobrevivente tinha alguns itens de valor</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Same outcome as SetMessageNoLootFromSurvivor, with an added clause that a group member was
    /// hurt. Which member and how much damage are not part of the text.
    /// </summary>
    public void SetMessageNoLootFromSurvivorDamaging()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ffdb00>The survivor had nothing of value, a character in your group took some damage</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ffdb00>El sobreviviente no tenía nada de valor, uno de tu grupo recibió algún daño</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ffdb00>O sobrevivente não tinha nada de valor, um do seu grupo levou dano</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Loot found plus the hurt-member clause; it mirrors SetMessageLootFromSurvivor.
    /// </summary>
    public void SetMessageLootFromSurvivorDamaging()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ffdb00>The survivor had some valued items, a character in your group took some damage</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ffdb00>El sobreviviente tenía algunos objetos de valor, uno de tu grupo sufrió daño</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ffdb00>O sobrevivente tinha alguns itens de valor, um no seu grupo levou dano</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// The encounter ended with the survivor running away. The Damaging variant below adds the
    /// hurt-member clause.
    /// </summary>
    public void SetMessageLoneSurvivorEscaped()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ffdb00>The survivor escaped</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ffdb00>El sobreviviente escapó</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ffdb00>O sobrevivente escapou</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Escape combined with damage to the group, with the same structure as the escape message
    /// above.
    /// </summary>
    public void SetMessageLoneSurvivorEscapedDamaging()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ffdb00>The survivor escaped, a character in your group took some damage</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ffdb00>El sobreviviente escapó, uno de tu grupo sufrió daños</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ffdb00>O sobrevivente escapou, um do seu grupo levou dano</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Text for the survivor leaving on their own, in contrast with SetMessageYouLeftTheSurvivor,
    /// whose text says the player abandoned them.
    /// </summary>
    public void SetMessageSurvivorLeft()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ffdb00>The survivor left</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ffdb00>El sobreviviente se fue</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ffdb00>O sobrevivente foi embora</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Text for the player abandoning the survivor; it prints only.
    /// </summary>
    public void SetMessageYouLeftTheSurvivor()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ffdb00>You left the survivor to die</color>";
        }
        if(language == 1)
        {
            consoleMessage = "<color=#ffdb00>Dejaste el sobreviviente para morir</color>";
        }
        if(language == 2)
        {
            consoleMessage = "<color=#ffdb00>Você deixou o sobrevivente morrer</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    #endregion
    #region Consumables related messages
    /// <summary>
    /// Confirms use of a consumable item. An Item is built from the ID only to fetch its name in
    /// the current language, and the verb is chosen per ID from 6000 to 6012. Any other ID matches
    /// no case and leaves the message empty, even though the Item is still constructed.
    /// </summary>
    public void SetMessageItemConsumed(int ID_To_Consume)
    {
        // The same language value is passed to GetItemName, so the item name and the surrounding
        // verb are always in the same language.
        Item itemToConsume = new Item(ID_To_Consume);
        string consoleMessage = "";
        if(language == 0)
        {
            switch(ID_To_Consume)
            {
                // Example: ID 6011 with language 0 gives '<item name> injected'. Verbs by ID:
                // 'consumed' for 6000 and 6004 to 6009, 'used' for 6001 to 6003 and 6010, and
                // 'injected' for 6011 and 6012.
                case 6000:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumed</color>";
                    break;
                case 6001:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " used</color>";
                    break;
                case 6002:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " used</color>";
                    break;
                case 6003:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " used</color>";
                    break;
                case 6004:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumed</color>";
                    break;
                case 6005:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumed</color>";
                    break;
                case 6006:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumed</color>";
                    break;
                case 6007:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumed</color>";
                    break;
                case 6008:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumed</color>";
                    break;
                case 6009:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumed</color>";
                    break;
                case 6010:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " used</color>";
                    break;
                case 6011:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " injected</color>";
                    break;
                case 6012:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " injected</color>";
                    break;
            }
        }
        
        if(language == 1)
        {
            // The Spanish verbs follow the same ID grouping as the English ones.
            switch(ID_To_Consume)
            {
                case 6000:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumado</color>";
                    break;
                case 6001:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " usado</color>";
                    break;
                case 6002:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " usado</color>";
                    break;
                case 6003:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " usado</color>";
                    break;
                case 6004:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumado</color>";
                    break;
                case 6005:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumado</color>";
                    break;
                case 6006:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumado</color>";
                    break;
                case 6007:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumado</color>";
                    break;
                case 6008:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumado</color>";
                    break;
                case 6009:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumado</color>";
                    break;
                case 6010:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " usado</color>";
                    break;
                case 6011:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " inyectada</color>";
                    break;
                case 6012:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " inyectada</color>";
                    break;
            }
        }
        
        if(language == 2)
        {
            // The Portuguese endings also vary by ID: 6001 and 6003 take 'usado', while 6002 and
            // 6010 take 'usada', so each case sets its own word.
            switch(ID_To_Consume)
            {
                case 6000:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumida</color>";
                    break;
                case 6001:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " usado</color>";
                    break;
                case 6002:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " usada</color>";
                    break;
                case 6003:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " usado</color>";
                    break;
                case 6004:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumida</color>";
                    break;
                case 6005:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumida</color>";
                    break;
                case 6006:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumida</color>";
                    break;
                case 6007:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumida</color>";
                    break;
                case 6008:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumida</color>";
                    break;
                case 6009:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " consumida</color>";
                    break;
                case 6010:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " usada</color>";
                    break;
                case 6011:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " injetada</color>";
                    break;
                case 6012:
                    consoleMessage = "<color=#ffdb00>" + itemToConsume.GetItemName(language) + " injetada</color>";
                    break;
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Reports that a first kit saved a survivor who then joined. survivorID below 16 selects the
    /// 'he' wording, and 16 or above selects 'she': 15 gives 'he joined', while 16 gives 'she
    /// joined'.
    /// </summary>
    public void SetMessageFirstKitUsedForCharacter(int survivorID)
    {
        string consoleMessage = "";
        if(language == 0)
        {
            if (survivorID < 16)
            {
                consoleMessage = "<color=#ffdb00>First kit used on survivor, he joined the group</color>";
            }
            else
            {
                consoleMessage = "<color=#ffdb00>First kit used on survivor, she joined the group</color>";
            }
        }
        
        // The Spanish sentence has no pronoun, so both branches hold the same text.
        if(language == 1)
        {
            if (survivorID < 16)
            {
                consoleMessage = "<color=#ffdb00>Botiquín de primeros auxilios usado en sobreviviente, se unió al grupo</color>";
            }
            else
            {
                consoleMessage = "<color=#ffdb00>Botiquín de primeros auxilios usado en sobreviviente, se unió al grupo</color>";
            }
        }
        
        // Portuguese uses the same threshold to choose between 'ele' and 'ela'.
        if(language == 2)
        {
            if (survivorID < 16)
            {
                consoleMessage = "<color=#ffdb00>Kit de primeiros socorros usado no sobrevivente, ele se juntou ao grupo</color>";
            }
            else
            {
                consoleMessage = "<color=#ffdb00>Kit de primeiros socorros usado no sobrevivente, ela se juntou ao grupo</color>";
            }
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Same ID threshold of 16 and the same structure as SetMessageFirstKitUsedForCharacter, with
    /// medic bag wording. The Spanish text is again identical in both branches.
    /// </summary>
    public void SetMessageMedicBagUsedForCharacter(int survivorID)
    {
        string consoleMessage = "";
        if(language == 0)
        {
            if (survivorID < 16)
            {
                consoleMessage = "<color=#ffdb00>Medic Bag used on survivor, he joined the group</color>";
            }
            else
            {
                consoleMessage = "<color=#ffdb00>Medic Bag used on survivor, she joined the group</color>";
            }
        }
        
        if(language == 1)
        {
            if (survivorID < 16)
            {
                consoleMessage = "<color=#ffdb00>Bolsa de Doctor usado en sobreviviente, se unió al grupo</color>";
            }
            else
            {
                consoleMessage = "<color=#ffdb00>Bolsa de Doctor usado en sobreviviente, se unió al grupo</color>";
            }
        }
        
        if(language == 2)
        {
            if (survivorID < 16)
            {
                consoleMessage = "<color=#ffdb00>Bolsa de Médico usado no sobrevivente, ele se juntou ao grupo</color>";
            }
            else
            {
                consoleMessage = "<color=#ffdb00>Bolsa de Médico usado no sobrevivente, ela se juntou ao grupo</color>";
            }
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    #endregion
    #region Amputation messages
    /// <summary>
    /// Message for an amputation the survivor did not survive; it only prints.
    /// </summary>
    public void SetMessageSurvivorDidNotSurviveAmputation()
    {
        string consoleMessage = "";
        if (language == 0)
        {
            consoleMessage = "<color=#ffdb00>The survivor didn't survive the amputation</color>";
        }

        if (language == 1)
        {
            consoleMessage = "<color=#ffdb00>El sobreviviente no sobrevivió a la amputación</color>";
        }

        if (language == 2)
        {
            consoleMessage = "<color=#ffdb00>O sobrevivente não sobreviveu à amputação</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Successful amputation: it unlocks an achievement first and then queues the message.
    /// </summary>
    public void SetMessageSurvivorDidSurviveAmputationAndJoinYou()
    {
        string consoleMessage = "";
        if (language == 0)
        {
            consoleMessage = "<color=#ffdb00>Amputation was successful, the survivor decided to join your group</color>";
        }

        if (language == 1)
        {
            consoleMessage = "<color=#ffdb00>La amputación fue exitosa, el sobreviviente decidió unirse a tu grupo</color>";
        }

        if (language == 2)
        {
            consoleMessage = "<color=#ffdb00>Amputação foi bem sucedida, o sobrevivente decidiu se juntar ao seu grupo</color>";
        }
        
        // The SteamAchievements component is looked up on the same GameObject on each call, and
        // the key 'amputate1' is passed unchanged. Because this runs before StartCoroutine, the
        // message is queued only after the unlock call returns.
        GetComponent<SteamAchievements>().SetUnlockAchievement("amputate1");//achievement

        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    #endregion
    #region Stealing from Survivor messages
    /// <summary>
    /// Stealing succeeded. The method holds text only and does no item handling.
    /// </summary>
    public void SetMessageSurvivorHadItemsToSteal()
    {
        string consoleMessage = "";
        if (language == 0)
        {
            consoleMessage = "<color=#ffdb00>The survivor surrendered the items</color>";
        }

        if (language == 1)
        {
            consoleMessage = "<color=#ffdb00>El sobreviviente entregó los objetos</color>";
        }

        if (language == 2)
        {
            consoleMessage = "<color=#ffdb00>O sobrevivente entregou os itens</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Its text matches SetMessageNoLootFromSurvivor word for word in all three languages; only the
    /// entry point differs.
    /// </summary>
    public void SetMessageSurvivorHadNoItemsToSteal()
    {
        string consoleMessage = "";
        if (language == 0)
        {
            consoleMessage = "<color=#ffdb00>The survivor had nothing of value</color>";
        }

        if (language == 1)
        {
            consoleMessage = "<color=#ffdb00>El sobreviviente no tenía nada de valor</color>";
        }

        if (language == 2)
        {
            consoleMessage = "<color=#ffdb00>O sobrevivente não tinha nada de valor</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    #endregion

    #region Others
    /// <summary>
    /// General refusal when action points run out. No sound is played, unlike the inventory
    /// warnings below.
    /// </summary>
    public void SetMessageNotEnoughActionPoints()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ff0002>Not enough action points</color>";
        }   
        if(language == 1)
        {
            consoleMessage = "<color=#ff0002>No hay suficientes Puntos de Acción</color>";
        }   
        if(language == 2)
        {
            consoleMessage = "<color=#ff0002>Pontos de Ação insuficientes</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Warns that wood collection is already running for the group.
    /// </summary>
    public void SetMessageAlreadyChoppingWood()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ff0002>The group is already collecting wood</color>";
        }   
        if(language == 1)
        {
            consoleMessage = "<color=#ff0002>El grupo ya está recolectando madera</color>";
        }   
        if(language == 2)
        {
            consoleMessage = "<color=#ff0002>O grupo já está coletando madeira</color>";
        }
        // The localized line is repeated: the string sent contains it twice, joined by a newline,
        // so one call delivers two console lines. With an unknown language this yields a bare
        // newline.
        consoleMessage = consoleMessage + "\n" + consoleMessage;
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Example: woodNumber 3 with language 2 gives '3 de madeira coletada'. The count is printed
    /// exactly as given, including 0.
    /// </summary>
    public void SetMessageCollectNumberOfWood(int woodNumber)
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#ffdb00>" + woodNumber + " wood collected</color>";
        }   
        if(language == 1)
        {
            consoleMessage = "<color=#ffdb00>" + woodNumber + " de madera recogida</color>";
        }   
        if(language == 2)
        {
            consoleMessage = "<color=#ffdb00>" + woodNumber + " de madeira coletada</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Plays the full-inventory sound first, then prints. This method and the warnings after it use
    /// a third color tag, different from the two used in the earlier methods.
    /// </summary>
    public void SetMessageCantCollectWoodInventoryIsFull()
    {
        fullInventorySound.Play();
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#FF0000FF>Can't collect wood, inventory is full</color>";
        }   
        if(language == 1)
        {
            consoleMessage = "<color=#FF0000FF>No se puede recolectar madera, Inventario lleno</color>";
        }   
        if(language == 2)
        {
            consoleMessage = "<color=#FF0000FF>Não é possível coletar madeira, Inventario cheio</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Reuses fullInventorySound as the failure cue even though the text is about an unavailable
    /// action rather than inventory.
    /// </summary>
    public void SetMessageActionNotAvailable()
    {
        fullInventorySound.Play();
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#FF0000FF>Action unavailable right now.</color>";
        }   
        if(language == 1)
        {
            consoleMessage = "<color=#FF0000FF>Acción no disponible en este momento.</color>";
        }   
        if(language == 2)
        {
            consoleMessage = "<color=#FF0000FF>Ação indisponível no momento.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Plain full-inventory warning, with the same sound and tag as the wood-collection warning
    /// above.
    /// </summary>
    public void SetMessageInventoryIsFull()
    {
        fullInventorySound.Play();
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#FF0000FF>Inventory is full!</color>";
        }   
        if(language == 1)
        {
            consoleMessage = "<color=#FF0000FF>El Inventario está lleno!</color>";
        }   
        if(language == 2)
        {
            consoleMessage = "<color=#FF0000FF>Inventario está cheio!</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    
    /// <summary>
    /// Notice that crafting stopped for lack of resources; it shares the full-inventory sound with
    /// the neighbouring warnings.
    /// </summary>
    public void SetMessageCantContinueCrafting()
    {
        fullInventorySound.Play();
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#FF0000FF>No resources were available to continue crafting.</color>";
        }   
        if(language == 1)
        {
            consoleMessage = "<color=#FF0000FF>Sin recursos disponibles para continuar a produzir articulos.</color>";
        }   
        if(language == 2)
        {
            consoleMessage = "<color=#FF0000FF>Sem recursos disponíveis para continuar a produzir items.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Survivor-cap warning. Unlike its neighbours, it plays no sound, although it uses the same
    /// color tag.
    /// </summary>
    public void SetMessageMaxSurvivorReached()
    {
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#FF0000FF>You can't have more survivors.</color>";
        }   
        if(language == 1)
        {
            consoleMessage = "<color=#FF0000FF>No puedes tener más sobrevivientes.</color>";
        }   
        if(language == 2)
        {
            consoleMessage = "<color=#FF0000FF>Você não pode ter mais sobreviventes.</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }

    /// <summary>
    /// Harvest variant of the full-inventory warning, with the same sound and tag.
    /// </summary>
    public void SetMessageInventoryIsFullCantHarvest()
    {
        fullInventorySound.Play();
        string consoleMessage = "";
        if(language == 0)
        {
            consoleMessage = "<color=#FF0000FF>Inventory is full! Can't harvest</color>";
        }   
        if(language == 1)
        {
            consoleMessage = "<color=#FF0000FF>El Inventario está lleno! No se puede cosechar</color>";
        }   
        if(language == 2)
        {
            consoleMessage = "<color=#FF0000FF>Inventario está cheio! Não pode colher</color>";
        }
        StartCoroutine(SetTextConsoleScrollCorrect(consoleMessage));
    }
    #endregion

    #endregion
}
