/*
 * Turns game events into localized, color-tagged lines for the in-game console. Each public method
 * picks English, Spanish or Portuguese text from the shared language field (0, 1 or 2). Where
 * needed, it splices in a character's name or an item label, then passes the finished string to
 * the SetTextConsoleScrollCorrect coroutine. The methods keep no state of their own and read only
 * language, so they can be called in any order. A few do one thing first, such as playing the
 * full-inventory sound or unlocking an achievement. A language value outside 0–2 leaves the text
 * empty, but the coroutine is still started.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Warns that packing needs a free inventory slot. It plays the full-inventory sound, then
    /// queues a message in the red error tag. It takes no arguments and reads only language.
    /// </summary>
    public void SetMessageInventoryIsFullCantPack()
    {

        // Played directly, before the coroutine is started, so the sound does not depend on how
        // the coroutine handles the text.
        fullInventorySound.Play();

        // Stays empty unless language is 0, 1 or 2. The three checks below are separate ifs rather
        // than else-ifs, but since each tests a different value, at most one assigns.
        string stringToInsert = "";

        if (language == 0)
        {
            // TextMeshPro rich-text color tag with an RGBA hex value. This opaque red tag marks
            // blocked actions in this file: the full inventory, scrapping, passing turns, ranged
            // attacks and ammo. Event news uses #ffdb00 instead.
            stringToInsert = "<color=#FF0000FF>Inventory is full, one free slot is required</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#FF0000FF>El Inventario está lleno, se requiere una ranura libre</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#FF0000FF>Inventario está cheio, é preciso um slot livre</color>";
        }

        // Runs as a coroutine on this MonoBehaviour, so it stops if the GameManager's GameObject
        // is deactivated or the component is destroyed. Every method in this file ends with this
        // same call.
        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Reports a survived amputation using the character's name and unlocks the amputate1
    /// achievement. thisCharacter must be non-null, because CharacterName is read with no check.
    /// </summary>
    public void SetMessageCharacterDidSurviveAmputation(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            // The name goes inside the tag, so the whole line is colored. For a CharacterName of
            // Scout in language 0, the result is "<color=#ffdb00>Scout survived the
            // amputation</color>".
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " survived the amputation</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " sobrevivió a la amputación</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " sobreviveu a amputação</color>";
        }

        // GetComponent looks for SteamAchievements on this same GameObject. If none is attached,
        // the call throws before the message below is started, so the line would not appear. Only
        // this survival path unlocks anything; the failure counterpart has no such call.
        GetComponent<SteamAchievements>().SetUnlockAchievement("amputate1");

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Failure counterpart of the survival message. It uses the #ff0002 color tag instead of
    /// #ffdb00 and unlocks nothing. thisCharacter must be non-null.
    /// </summary>
    public void SetMessageCharacterDidNotSurviveAmputation(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ff0002>" + thisCharacter.CharacterName + " did not survive the amputation</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ff0002>" + thisCharacter.CharacterName + " no sobrevivió a la amputación</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ff0002>" + thisCharacter.CharacterName + " não sobreviveu à amputação</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Fixed text with no parameters, saying the group's resources went to the encampment storage.
    /// It moves nothing itself; the console line is its only effect.
    /// </summary>
    public void SetMessageResourcesWereStorage()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>Group resources were stored in the encampment storage</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>Los recursos del grupo se almacenaron en el Almacenamiento del Campamento</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>Os recursos do grupo foram armazenados no Armazenamento do Acampamento</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// One of three survivor-outcome lines: helped and rewarded an item. The others cover leaving
    /// with no item and joining the group. None of them adds an item or a member; each only prints.
    /// </summary>
    public void SetMessageSurvivorThankYouAndLeft()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The survivor appreciated the help and rewarded an item</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>El sobreviviente agradeció la ayuda y recompensó un objeto</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>O sobrevivente apreciou a ajuda e recompensou um item</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Outcome where the helped survivor leaves without a reward. It is the same shape as the
    /// rewarded variant, with fixed text and no parameters.
    /// </summary>
    public void SetMessageSurvivorThankYouAndLeftNoItem()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The survivor appreciated the help and quickly left</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>El sobreviviente agradeció la ayuda y rápidamente se fue</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>O sobrevivente apreciou a ajuda e saiu rapidamente</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Safe opened normally and an item found. The character's name leads the sentence;
    /// thisCharacter must be non-null.
    /// </summary>
    public void SetMessageSafeSuccessfulOpen(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " successful open the safe and found an item</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " abrió la caja fuerte y encontró un objeto</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " abriu o cofre e encontrou um item</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Outcome where the helped survivor joins. Compare SetMessageTheCharacterJoinYou further down,
    /// which covers a survivor accepting an offer rather than thanking the group for help.
    /// </summary>
    public void SetMessageSurvivorThankYouAndLeftAndDecideToJoin()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The survivor appreciated the help and decided to join your group</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>El sobreviviente agradeció la ayuda y decidió unirse a tu grupo</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>O sobrevivente apreciou a ajuda e decidiu se juntar ao seu grupo</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Safe-opening failure with no further consequence in the text. The forced and noisy outcomes
    /// follow in the next two methods.
    /// </summary>
    public void SetMessageCouldNotOpenSafe(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " failed to open the safe</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " no ha podido abrir la caja fuerte</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " não conseguiu abrir o cofre</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Forced-open success, worded like SetMessageSafeSuccessfulOpen with "by force" added.
    /// </summary>
    public void SetMessageSafeOpenByForce(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " successful open the safe by force and found an item</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " abrió la caja fuerte por la fuerza y encontró un objeto</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " conseguiu abrir o cofre pela força e encontrou um item</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Forced-open failure where the noise is mentioned. The text is only a report; any zombie
    /// outcome belongs to the caller's logic, since none happens here.
    /// </summary>
    public void SetMessageNoiseSafeAtractZombieKilled(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " failed to force the safe, making too much noise</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " no pudo forzar la caja fuerte, hizo demasiado ruido</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " não conseguiu forçar o cofre, fez demasiado barulho</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Fixed line saying the safe had an alarm. It takes no character, unlike the other safe
    /// messages.
    /// </summary>
    public void SetMessageAlarmOnSafe()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The safe was rigged with an alarm</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>La caja fuerte tenia alarma</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>O cofre tinha um alarme</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }



    /// <summary>
    /// Car-alarm escape success. In Spanish and Portuguese, the participle after the name agrees
    /// with the character's gender, so this method branches on GetIsFemale.
    /// </summary>
    public void SetMessageSurvivorSucessEscapeAreaWithCarAlarm(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            // English has a single form, so no gender check is made for language 0.
            stringToInsert = "<color=#ffdb00>The car alarm attracted many zombies but " + thisCharacter.CharacterName + " successfully escaped without being noticed.</color>";
        }
        if (language == 1)
        {
            // GetIsFemale false gives the masculine ending (visto), true gives the feminine one
            // (vista). Both strings are otherwise identical.
            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, pero " + thisCharacter.CharacterName + " escapó con éxito sin ser visto.</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, pero " + thisCharacter.CharacterName + " escapó con éxito sin ser vista.</color>";
            }
        }
        if (language == 2)
        {

            if (thisCharacter.GetIsFemale() == false)
            {
                // The Portuguese pair differs only in notado versus notada.
                stringToInsert = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, mas " + thisCharacter.CharacterName + " escapou com sucesso sem ser notado</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, mas " + thisCharacter.CharacterName + " escapou com sucesso sem ser notada</color>";
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Car-alarm escape failure. It uses the same gender split as the success message: visto or
    /// vista in both Spanish and Portuguese.
    /// </summary>
    public void SetMessageSurvivorFailedToEscapeAreaWithCarAlarm(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The car alarm attracted many zombies, " + thisCharacter.CharacterName + " was spotted by many of them.</color>";
        }
        if (language == 1)
        {
            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, " + thisCharacter.CharacterName + " fue visto por muchos de ellos.</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, " + thisCharacter.CharacterName + " fue vista por muchos de ellos.</color>";
            }
        }
        if (language == 2)
        {

            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, " + thisCharacter.CharacterName + " foi visto por muitos deles.</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, " + thisCharacter.CharacterName + " foi vista por muitos deles.</color>";
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Alarm silenced in time. The text names no character, so every language gets one fixed
    /// string.
    /// </summary>
    public void SetMessageDisableAlarmCarSucessful(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The car alarm was so rapidly muted that no zombies showed up.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>La alarma del coche fue silenciada tan rápidamente que no apareció ningún zombi</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>O alarme do carro foi tão rapidamente silenciado que nenhum zumbi apareceu</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Alarm disarm failure. The name leads the sentence, and no gender agreement is needed in any
    /// of the three languages.
    /// </summary>
    public void SetMessageFailedToDisableCarAlarm(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " failed to disarm the car alarm, hordes of zombies showed up.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " no pudo desarmar la alarma del coche, aparecieron hordas de zombis.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " não conseguiu desarmar o alarme do carro, hordas de zumbis apareceram.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }


    /// <summary>
    /// Hiding from the car alarm succeeded. The Spanish and Portuguese lines again switch visto and
    /// vista on GetIsFemale.
    /// </summary>
    public void SetMessageHideSucessFromAlarmCar(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            // The English text has no space after the comma before "but", as written here.
            stringToInsert = "<color=#ffdb00>The car alarm attracted many zombies,but " + thisCharacter.CharacterName + " was able to hide without being seen and move out of the area.</color>";
        }
        if (language == 1)
        {
            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, pero " + thisCharacter.CharacterName + " pudo esconderse sin ser visto y moverse fuera de la área.</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, pero " + thisCharacter.CharacterName + " pudo esconderse sin ser vista y moverse fuera de la área.</color>";
            }
        }
        if (language == 2)
        {
            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, mas " + thisCharacter.CharacterName + " foi capaz de se esconder sem ser visto e sair da área.</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, mas " + thisCharacter.CharacterName + " foi capaz de se esconder sem ser vista e sair da área.</color>";
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Hiding from the car alarm failed. It uses the same gender-dependent pattern, and the English
    /// line has one form.
    /// </summary>
    public void SetMessageHideFailFromAlarmCar(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The car alarm attracted many zombies, " + thisCharacter.CharacterName + " was seen by zombies.</color>";
        }
        if (language == 1)
        {
            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, " + thisCharacter.CharacterName + " fue visto por zombies</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>La alarma del coche atrajo a muchos zombis, " + thisCharacter.CharacterName + " fue vista por zombies</color>";
            }
        }
        if (language == 2)
        {
            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, " + thisCharacter.CharacterName + " foi visto por zumbis.</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>O alarme do carro atraiu muitos zumbis, " + thisCharacter.CharacterName + " foi vista por zumbis.</color>";
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }



    /// <summary>
    /// Character eaten alive. Both Spanish and Portuguese need two agreeing words (comido vivo or
    /// comida viva), so each language except English branches on GetIsFemale.
    /// </summary>
    public void SetMessageCharacterWasNoHopeWasEaten(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " was eaten alive by zombies.</color>";
        }
        if (language == 1)
        {
            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " fue comido vivo por zombies.</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " fue comida viva por zombies.</color>";
            }
        }
        if (language == 2)
        {
            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " foi comido vivo por zumbis.</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " foi comida viva por zumbis.</color>";
            }
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Heroic win against all zombies. The text needs no gender agreement, so there is one string
    /// per language.
    /// </summary>
    public void SetMessageSurvivorMiraclousKilledAllZombies(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " miraculously killed all zombies. What an heroic act.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " milagrosamente mató a todos los zombies. Que acto tan heroico</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " milagrosamente matou todos os zumbis. Que ato heróico.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }


    /// <summary>
    /// Death while fighting. It takes a character and the text has no gender agreement.
    /// </summary>
    public void SetMessageSurvivorDiedFightingToTheDead(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " died fighting zombies in a despair act.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " murió luchando contra zombis en un acto de desespero</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " morreu lutando contra zumbis em um ato de desespero.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Escape through the vents. Unlike the other methods, English is the language that branches on
    /// gender, choosing between "his" and "her" life.
    /// </summary>
    public void SetMessageSurvivorEscapedThroughVents(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " managed to get in the ventilation conduct, saving his life.</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " managed to get in the ventilation conduct, saving her life.</color>";
            }
        }
        if (language == 1)
        {

            // The Spanish possessive "su" serves either gender, so a single string covers both
            // cases.
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " logró entrar en la conducta de ventilación, salvando su vida</color>";
        }
        if (language == 2)
        {
            if (thisCharacter.GetIsFemale() == false)
            {
                stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " conseguiu entrar na conduta de ventilação, salvando sua vida.</color>";
            }
            else
            {
                stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " conseguiu entrar na conduta de ventilação, salvando sua vida.</color>";
            }


        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Failed attempt to reach the vent. The name is placed at the start, and there are no gender
    /// branches.
    /// </summary>
    public void SetMessageSurvivorCouldNotReachVent(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " couldn't reach the ventilation conduct, became lunch for zombies.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " no pudo alcanzar la conducta de ventilación se convirtió en un almuerzo para zombies.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " não conseguiu alcançar a conduta de ventilação, tornou-se almoço para zumbis.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Attack on the zombie. This is one of three alternative outcomes with
    /// SetMessageZombieHumaneDeath and SetMessageSurvivorHugedZombie, and each one only reports its
    /// outcome.
    /// </summary>
    public void SetMessageBrutallyKilledBelovedOne(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " brutally attacked the zombie.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " atacó brutalmente al zombi.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " atacou brutalmente o zumbi.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Humane-death outcome. Fixed wording around the character's name.
    /// </summary>
    public void SetMessageZombieHumaneDeath(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " gave the zombie a humane death. May the soul rest in peace.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " le dio al zombi una muerte humana. Que la alma descanse en paz.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " deu ao zumbi uma morte humana. Que a alma descanse em paz.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Hug outcome, reporting that the character was infected and died. Like the others, it changes
    /// no character state here.
    /// </summary>
    public void SetMessageSurvivorHugedZombie(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " couldn't hold the emotions and hugged the zombie, got infected and died.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " no pudo contener las emociones y abrazó al zombi, se infectó y murió.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " não conseguiu segurar as emoções e abraçou o zumbi, se infectou e morreu.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Fixed line with no parameters and no character name.
    /// </summary>
    public void SetMessageKilledCelebrity()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>Now not even the zombies will be bothered.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>Ahora ni siquiera los muertos serán molestados.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>Agora nem os mortos serão incomodados.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Rejects scrapping of an item type, in the red error tag. The item is not passed in, so the
    /// message cannot name it.
    /// </summary>
    public void SetMessageCantScrapThatItem()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#FF0000FF>Can't scrap that type of item</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#FF0000FF>No se puede desguazar ese tipo de objeto</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#FF0000FF>Não é possível reciclar esse tipo de item</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Car search with no loot. It is part of the car-loot set below, in which each method reports
    /// one fixed item category.
    /// </summary>
    public void SetMessageCarEmpty()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>Nothing to loot, maybe next time</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>Nada para saquear, intenta en la próxima</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>Nada a saquear, talvez da próxima vez</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Car loot: melee weapon. Each Found…OnCar method is a fixed string with no parameters, so
    /// callers choose the method that matches the category rolled.
    /// </summary>
    public void SetMessageFoundMeleeWeaponOnCar()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>A melee weapon was found</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>Se encontró un arma cuerpo a cuerpo</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>Uma arma branca foi encontrada</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Car loot: firearm. This category is absent from the codes in SetMessageZombieHadItem.
    /// </summary>
    public void SetMessageFoundFirearmnOnCar()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>A firearm was found</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>Un arma de fuego fue encontrada</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>Uma arma de fogo foi encontrada</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Car loot: clothing. The Portuguese string contains a doubled space, kept as written.
    /// </summary>
    public void SetMessageFoundClothOnCar()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>A utility cloth was found</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>Una ropa fue encontrado</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>Uma roupa  foi encontrada</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Car loot: accessory.
    /// </summary>
    public void SetMessageFoundAcessoryOnCar()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>An accessory was found</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>Se encontró un accesorio</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>Um acessório foi encontrado</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Car loot: medical item.
    /// </summary>
    public void SetMessageFoundMedicalOnCar()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>A medical item was found</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>Se encontró un objeto médico</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>Um item médico foi encontrado</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Car loot: food.
    /// </summary>
    public void SetMessageFoundFoodOnCar()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>Food was found</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>Comida fue encontrada</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>Comida foi encontrada</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Survivor declines and leaves. It pairs with SetMessageTheCharacterJoinYou as the two answers
    /// to an offer.
    /// </summary>
    public void SetMessageSurvivorRunOffLikeCrazy()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The survivor refused and left.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>El sobreviviente se negó y se fue.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>O sobrevivente se recusou e foi embora.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Survivor accepts and joins. The Portuguese text ends with two periods, as written.
    /// </summary>
    public void SetMessageTheCharacterJoinYou()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The survivor accepted and joined the group.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>El sobreviviente aceptó y se unió al grupo.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>O sobrevivente aceitou e se juntou ao grupo..</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Car opened cleanly and items obtained. It is the first of three car-opening outcomes, with
    /// the failure and smashed-window lines after it.
    /// </summary>
    public void SetMessageSuccessfulOpenCarAddItems()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The group successfully opened the car and got the items.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>El grupo abrió con éxito el automóvil y obtuvo los objetos.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>O grupo abriu o carro com sucesso e conseguiu os itens.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Car opening failed and the alarm went off. Only the text says zombies appeared; nothing here
    /// spawns them.
    /// </summary>
    public void SetMessageCouldNotOpenTheCar()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The group failed to open the car and the alarm went off! Many zombies appeared</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>¡El grupo no pudo abrir el automóvil y se activó la alarma! Muchos zombis aparecieron</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>O grupo não conseguiu abrir o carro e o alarme disparou! Muitos zumbis apareceram</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }
    /// <summary>
    /// Windows smashed: items are obtained, but the alarm goes off. This combines the success and
    /// failure wording of the two previous methods.
    /// </summary>
    public void SetMessageWindowsSmashCarItems()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>The group smashed the car windows and got the items. The car alarm went off! Many zombies appeared</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>El grupo rompió las ventanillas del automóvil y consiguió los objetos. ¡La alarma del auto disparo! Muchos zombis aparecieron</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>O grupo quebrou as janelas do carro e pegou os itens. O alarme do carro disparou! Muitos zumbis apareceram</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Red error shown when a turn pass is refused because an event is open. Compare
    /// SetMessagaCantNextTurn, which gives no reason.
    /// </summary>
    public void SetMessagaDealWithEventFirst()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#FF0000FF>Can't pass turns while in events.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#FF0000FF>No puede pasar turno mientras está en el evento</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#FF0000FF>Não pode passar turno enquanto estiver no evento</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Generic refusal to pass the turn, in the red error tag.
    /// </summary>
    public void SetMessagaCantNextTurn()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#FF0000FF>Can't pass turns right now.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#FF0000FF>No puede pasar turno ahora.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#FF0000FF>Não pode passar turno por agora.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Red error for a ranged attack that has no survivor both holding a firearm and able to
    /// attack. This method only words the message; the check itself is made by the caller.
    /// </summary>
    public void SetMessageNoCharsWithFirearms()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#FF0000FF>For a ranged attack, one survivor with a firearm and enabled to attack required</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#FF0000FF>Para un ataque a distancia, se requiere un sobreviviente con un arma de fuego y habilitado para atacar.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#FF0000FF>Para um ataque à distância, é necessário um sobrevivente com uma arma de fogo e habilitado para atacar.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Red error for an empty ammo supply. Compare SetMessageCharacterHadNoAmmoMadeMelee, where the
    /// attack still happens as melee.
    /// </summary>
    public void SetMessageNotEnoughAmmo()
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#FF0000FF>No ammo</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#FF0000FF>Sin munición</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#FF0000FF>Sem munição</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Loot message after a zombie fight. typeOfitem selects a localized item label in a first
    /// pass, and a second pass over language wraps that label in a sentence.
    /// </summary>
    public void SetMessageZombieHadItem(int typeOfitem)
    {

        string stringToInsert = "";
        // Set by the switch for the current language. A typeOfitem outside 0–5 matches no case, so
        // the label stays empty and the sentence ends with an empty colored span.
        string itemType = "";

        if (language == 0)
        {

            // Codes are 0 melee weapon, 1 clothes, 2 accessory, 3 medical item, 4 resource and 5
            // food. The same numbering is used in all three switches, and labels include their
            // article so they drop straight into the sentence.
            switch (typeOfitem)
            {
                case 0:
                    itemType = "a Melee Weapon";
                    break;
                case 1:
                    itemType = "Clothes";
                    break;
                case 2:
                    itemType = "an Accessory";
                    break;
                case 3:
                    itemType = "a Medical Item";
                    break;
                case 4:
                    itemType = "a Resource";
                    break;
                case 5:
                    itemType = "Food";
                    break;
            }


        }
        if (language == 1)
        {

            // Spanish labels for the same six codes, with gendered articles (una or un) matching
            // each noun.
            switch (typeOfitem)
            {
                case 0:
                    itemType = "una Arma cuerpo a cuerpo";
                    break;
                case 1:
                    itemType = "una Ropa";
                    break;
                case 2:
                    itemType = "un Accesorio";
                    break;
                case 3:
                    itemType = "un objeto Médico";
                    break;
                case 4:
                    itemType = "un Recurso";
                    break;
                case 5:
                    itemType = "Comida";
                    break;
            }
        }
        if (language == 2)
        {

            // Portuguese labels for the same six codes, using uma or um.
            switch (typeOfitem)
            {
                case 0:
                    itemType = "uma Arma corpo a corpo";
                    break;
                case 1:
                    itemType = "uma Roupa";
                    break;
                case 2:
                    itemType = "um Acessório";
                    break;
                case 3:
                    itemType = "um item Médico";
                    break;
                case 4:
                    itemType = "um Recurso";
                    break;
                case 5:
                    itemType = "Comida";
                    break;
            }
        }

        // Language is tested again to build the sentence. Only the item label sits inside the
        // #ffdb00 tag, unlike the other methods, which color the whole line.
        if (language == 0)
        {
            stringToInsert = "After killing the zombies, the survivors found <color=#ffdb00>" + itemType + "</color>";
        }
        if (language == 1)
        {

            // Example: language 1 with typeOfitem 3 gives "Después de matar a los zombies, los
            // sobrevivientes encontraron <color=#ffdb00>un objeto Médico </color>", with a space
            // before the closing tag.
            stringToInsert = "Después de matar a los zombies, los sobrevivientes encontraron <color=#ffdb00>" + itemType + " </color>";
        }
        if (language == 2)
        {
            stringToInsert = "Depois de matar os zumbis, os sobreviventes encontraram <color=#ffdb00>" + itemType + "</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }

    /// <summary>
    /// Reports that a character with no ammo attacked in melee instead. thisCharacter must be
    /// non-null; the name leads the colored line in all three languages.
    /// </summary>
    public void SetMessageCharacterHadNoAmmoMadeMelee(CharacterStats thisCharacter)
    {

        string stringToInsert = "";

        if (language == 0)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " had no ammo, made a melee attack.</color>";
        }
        if (language == 1)
        {

            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " no tenía munición, hizo un ataque cuerpo a cuerpo.</color>";
        }
        if (language == 2)
        {
            stringToInsert = "<color=#ffdb00>" + thisCharacter.CharacterName + " não tinha munição, fez um ataque corpo-a-corpo.</color>";
        }

        StartCoroutine(SetTextConsoleScrollCorrect(stringToInsert));

    }


}
