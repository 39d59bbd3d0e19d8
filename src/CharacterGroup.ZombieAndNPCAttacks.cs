/*
 * Resolves attacks on a survivor group made by the zombie horde or NPC group this component
 * represents, and drives the visual feedback for those attacks. Each attack method runs on the
 * attacking group and receives the target group's GameObject. It picks random living victims
 * through the helpers below and rolls a hit chance from the victim's stats, perks and the
 * difficulty. It then applies damage either through GetHitCharacter, which also raises low-health
 * and death messages, or directly through CharacterStats.GetHit, and zombie bites can also infect
 * one victim per call. Per-portrait hit counts in damageToTakeEachChar are accumulated, shown with
 * SetHitEffectOnPortraitsOfCharacters and then reset with ClearDamageToTakeEachChar, and the NPC
 * attacks consume and reset the hasMadeNoise flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Gamelogic.Grids;
using Gamelogic;

public partial class CharacterGroup : MonoBehaviour
{
    /// <summary>
    /// Shows a floating damage label on this group; for example, damageDone 3 gives the label text
    /// followed by " 3". The previous named fade coroutine and the label's tweens are stopped
    /// first, and colour and position are reset before the fade starts again. The x position is a
    /// random integer from -30 to 29, because the int overload of Random.Range excludes its
    /// maximum.
    /// </summary>
    public void SetDamageOnThisChar(int damageDone)
    {
        // The label depends on the language index from gameManager; an index outside the three
        // cases keeps this default.
        string damageText = "DMG";
        switch (gameManager.GetLanguage())
        {
            case 0: //EN
                damageText = "DMG";
                break;
            case 1: //BR
                damageText = "DÃNO";
                break;
            case 2: //ESP
                damageText = "DMG";
                break;
        }
        // Stopping by name reaches only coroutines that were started by name, which is why the
        // fade below is started with the string form.
        StopCoroutine("FadeDamageTextOut");
        LeanTween.cancel(characterTextDamage);
        characterTextDamage.GetComponent<TMPro.TextMeshPro>().text = damageText + " " + damageDone;
        characterTextDamage.GetComponent<TMPro.TextMeshPro>().color = new Color(1, 1, 1, 1);
        characterTextDamage.transform.localPosition = new Vector3(Random.Range(-30, 30), 50, 0);
        characterTextDamage.SetActive(true);
        StartCoroutine("FadeDamageTextOut");
    }

    /// <summary>
    /// Linear search by characterID using Equals. It returns the position of the first match in
    /// listOfCharacters, or -1 when nothing matches, so callers must check for -1 before indexing.
    /// </summary>
    int GetCorrectCharacterIndex(CharacterStats thisChar)
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].characterID.Equals(thisChar.characterID))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Runs the alpha fade and the upward move to local y 85 in parallel, both over 0.75 seconds,
    /// then hides the label. The wait must match the tween length, or the label would vanish early
    /// or linger.
    /// </summary>
    IEnumerator FadeDamageTextOut()
    {
        StartCoroutine(SetTextMeshProAlpha(characterTextDamage, 0, 0.75f));
        LeanTween.moveLocalY(characterTextDamage, 85, 0.75f);
        yield return new WaitForSeconds(0.75f);
        characterTextDamage.SetActive(false);
    }

    /// <summary>
    /// Interpolates alpha from the text's current value toward alphaTarget, with t advancing by
    /// deltaTime / fadeTime each frame; with fadeTime 0.75 at 60 fps this takes about 45 frames.
    /// RGB is forced to white on every frame, so any tint set on the text is lost.
    /// </summary>
    IEnumerator SetTextMeshProAlpha(GameObject textToFade, float alphaTarget, float fadeTime)
    {
        float alpha = textToFade.GetComponent<TMPro.TextMeshPro>().color.a;
        for (float t = 0; t < 1; t += Time.deltaTime / fadeTime)
        {
            Color newColor = new Color(1, 1, 1, Mathf.Lerp(alpha, alphaTarget, t));
            textToFade.GetComponent<TMPro.TextMeshPro>().color = newColor;
            yield return null;
        }
    }

    /// <summary>
    /// Waits for the sprite's tweens to finish, then restores its colour to white while keeping its
    /// current alpha. It then waits for the base and shadow tweens before zeroing all three local
    /// rotations, because a reset made earlier would be overwritten by the rotateLocal tweens still
    /// running.
    /// </summary>
    IEnumerator ColorToNormal()
    {
        yield return new WaitUntil(() => !LeanTween.isTweening(characterSprite));
        characterSprite.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, characterSprite.GetComponent<SpriteRenderer>().color.a);

        yield return new WaitUntil(() => !LeanTween.isTweening(characterBase));
        yield return new WaitUntil(() => !LeanTween.isTweening(characterShadow));

        Quaternion emptyR = Quaternion.identity;
        characterShadow.transform.localRotation = emptyR;
        characterBase.transform.localRotation = emptyR;
        characterSprite.transform.localRotation = emptyR;
    }

    /// <summary>
    /// Plays a zombie swipe toward targetPoint. The weapon sprite is placed at an offset chosen
    /// from the hex direction between currentPositionCell and targetPoint; if the direction matches
    /// none of the six cases, the weapon keeps its previous position. The coroutine ends only after
    /// the weapon tween has finished and a further 0.1 real seconds have passed, with the weapon
    /// hidden.
    /// </summary>
    IEnumerator ZombieAttackAnimation(bool isMoveLeftOrRight, PointyHexPoint targetPoint)
    {
        switch (GetDirectionOfTheMovementBetweenTwoPoins(currentPositionCell, targetPoint))
        {
            case (int)DirectionTypePointy.east:
                characterWeapon.transform.localPosition = new Vector3(27.3f, 33.6f, 0);
                break;
            case (int)DirectionTypePointy.northEast:
                characterWeapon.transform.localPosition = new Vector3(25.7f, 2.9f, 0);
                break;
            case (int)DirectionTypePointy.southEast:
                characterWeapon.transform.localPosition = new Vector3(27.3f, -33.4f, 0);
                break;
            case (int)DirectionTypePointy.southWest:
                characterWeapon.transform.localPosition = new Vector3(-27.3f, -33.4f, 0);
                break;
            case (int)DirectionTypePointy.northWest:
                characterWeapon.transform.localPosition = new Vector3(-25.7f, 2.9f, 0);
                break;
            case (int)DirectionTypePointy.west:
                characterWeapon.transform.localPosition = new Vector3(-27.3f, 33.6f, 0);
                break;
        }

        // Visibility, opacity and scale are reset because the previous swipe left the weapon faded
        // to alpha 0 and scaled to 1.35.
        characterWeapon.GetComponent<SpriteRenderer>().enabled = true;
        characterWeapon.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        characterWeapon.transform.localScale = new Vector3(1f, 1f, 1f);

        // Both branches fade and grow the weapon over 0.4 seconds and differ only in the sign of
        // the 4 degree tilt on sprite, base and shadow. Each tilt runs 0.2 seconds out and,
        // through one ping-pong loop, 0.2 seconds back, so the rock lasts about as long as the
        // weapon tween.
        if (isMoveLeftOrRight)
        {
            LeanTween.alpha(characterWeapon, 0f, 0.4f);
            LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1.0f), 0.4f).setEaseInCubic();

            // An angle of 0 gives no rotation, so each part starts the tilt from upright.
            Quaternion startRot1 = Quaternion.AngleAxis(0, Vector3.zero);
            characterSprite.transform.localRotation = startRot1;
            LeanTween.rotateLocal(characterSprite, new Vector3(0f, 0f, 4f), 0.2f).setLoopPingPong(1);

            Quaternion startRot2 = Quaternion.AngleAxis(0, Vector3.zero);
            characterBase.transform.localRotation = startRot2;
            LeanTween.rotateLocal(characterBase, new Vector3(0f, 0f, 4f), 0.2f).setLoopPingPong(1);

            Quaternion startRot3 = Quaternion.AngleAxis(0, Vector3.zero);
            characterShadow.transform.localRotation = startRot3;
            LeanTween.rotateLocal(characterShadow, new Vector3(0f, 0f, 4f), 0.2f).setLoopPingPong(1);
        }
        else
        {
            LeanTween.alpha(characterWeapon, 0f, 0.4f);
            LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1.0f), 0.4f).setEaseInCubic();

            Quaternion startRot1 = Quaternion.AngleAxis(0, Vector3.zero);
            characterSprite.transform.localRotation = startRot1;
            LeanTween.rotateLocal(characterSprite, new Vector3(0f, 0f, -4f), 0.2f).setLoopPingPong(1);

            Quaternion startRot2 = Quaternion.AngleAxis(0, Vector3.zero);
            characterBase.transform.localRotation = startRot2;
            LeanTween.rotateLocal(characterBase, new Vector3(0f, 0f, -4f), 0.2f).setLoopPingPong(1);

            Quaternion startRot3 = Quaternion.AngleAxis(0, Vector3.zero);
            characterShadow.transform.localRotation = startRot3;
            LeanTween.rotateLocal(characterShadow, new Vector3(0f, 0f, -4f), 0.2f).setLoopPingPong(1);
        }

        // Only the weapon tween is awaited; the tilt tweens end at about the same time, and
        // ColorToNormal waits for them.
        yield return new WaitUntil(() => !LeanTween.isTweening(characterWeapon));

        yield return new WaitForSecondsRealtime(0.1f);
        characterWeapon.GetComponent<SpriteRenderer>().enabled = false;
    }

    /// <summary>
    /// Zombie horde attack on a survivor group. turnZombieStart is the turn number that must be
    /// passed before bites can infect: 200 on easy, 100 on normal and by default, 0 on hard.
    /// </summary>
    public void SetZombieAttackSurvivor(GameObject targetCharacterGroup, bool isPlayerTurn)
    {
        int turnZombieStart = 100;
        if (gameManager.GetGameDifficulty() == 0) //EASY
        {
            turnZombieStart = 200;
        }
        else if (gameManager.GetGameDifficulty() == 1) //NORMAL
        {
            turnZombieStart = 100;
        }
        else if (gameManager.GetGameDifficulty() == 2) //Hard
        {
            turnZombieStart = 0;
        }

        // Limits infection to a single victim per call; later bites in the same call still deal
        // damage.
        bool HasBeenInfected = false;

        if (numberOfZombies > 0)
        {
            // The number of swings is rolled from the target's living count and then capped at the
            // horde size; for example, 6 swings rolled against 4 zombies gives 4.
            int zombiesToAttack = GetZombiesToAttackBasedOnDifficulty(targetCharacterGroup);
            if (zombiesToAttack > numberOfZombies)
            {
                zombiesToAttack = numberOfZombies;
            }
            for (int i = 0; i < zombiesToAttack; i++)
            {
                CharacterStats thisCharacter;
                // On the player's turn only characters flagged isEnableToAttack can be picked;
                // otherwise any living character can. The loop stops as soon as no candidate
                // remains.
                if (isPlayerTurn)
                {
                    thisCharacter = targetCharacterGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacterThatCanBeAttacked();
                }
                else
                {
                    thisCharacter = targetCharacterGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacter();
                }
                if (thisCharacter == null)
                {
                    break;
                }
                //Get the hit chance;
                int hitChance = 20 - (thisCharacter.GetSpeed() * 2);
                // Hit chance is a percentage: 20 minus twice the victim's speed, lowered by 1 with
                // perk 7 and by 2 with perk 62, and never below 1. Speed 3 with both perks gives
                // 20 - 6 - 1 - 2 = 11, an 11 in 100 chance against Random.Range(0, 100).
                if (thisCharacter.GetPerkList().Contains(7))
                {
                    hitChance--;
                }
                if (thisCharacter.GetPerkList().Contains(62))
                {
                    hitChance -= 2;
                }
                if (hitChance <= 0)
                {
                    hitChance = 1;
                }
                if (UnityEngine.Random.Range(0, 100) < hitChance)
                {
                    // The portrait flash runs only when the target is the player group currently
                    // selected on the map, because the card list in gameManager shows that group's
                    // characters.
                    if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup && mapGenerator.selectedCharacterGroup.GetInstanceID() == targetCharacterGroup.GetInstanceID())
                    {
                        StartCoroutine(GetHitCharacterCard(targetCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().IndexOf(thisCharacter)));
                    }
                    // A zombie hit always deals 1 damage.
                    GetHitCharacter(targetCharacterGroup, thisCharacter, 1);
                    //Get the possibility of being infected
                    int infectionChance = 40 + (thisCharacter.GetEndurance() * 20);
                    // The infection roll draws from 0 to infectionChance - 1, and only a draw of
                    // exactly 24 infects, so the chance is 1 in infectionChance and higher
                    // endurance makes infection rarer. On normal with endurance 1, infectionChance
                    // is 40, so the chance is 1 in 40. When infectionChance is 24 or less the draw
                    // can never reach 24, as with endurance 0 on normal or hard.
                    if (gameManager.GetGameDifficulty() == 0) //EASY
                    {
                        infectionChance = 40 + (thisCharacter.GetEndurance() * 20);
                    }
                    else if (gameManager.GetGameDifficulty() == 1) //NORMAL
                    {
                        infectionChance = 20 + (thisCharacter.GetEndurance() * 20);
                    }
                    else if (gameManager.GetGameDifficulty() == 2) //Hard
                    {
                        infectionChance = 10 + (thisCharacter.GetEndurance() * 20);
                    }
                    int infected = UnityEngine.Random.Range(0, infectionChance);
                    // The always-infected setting forces the draw to the infecting value; the
                    // other conditions in the next check still apply.
                    if (gameManager.GetAlwaysInfected())
                    {
                        infected = 24;
                    }
                    // Infection also needs all of the following: the turn past turnZombieStart,
                    // the victim still alive after the hit, no earlier infection in this call, the
                    // victim not already infected, and at least two limbs as reported by
                    // HasAtLeastLimbs.
                    if (mapGenerator.GetTurnNumber() > turnZombieStart && infected == 24 && thisCharacter.currentHealth > 0 && !HasBeenInfected && !thisCharacter.IsCharacterInfected() && thisCharacter.HasAtLeastLimbs(2))
                    {
                        //Check for the immune perk;
                        if (thisCharacter.GetPerkList().Contains(23))
                        {
                            gameManager.SetMessageisImuneToVirus(targetCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().IndexOf(thisCharacter), thisCharacter);
                        }
                        else
                        {
                            // One infected body part is chosen from a roll of 0 to 99: head for
                            // 0-1 (2%), torso 2-4 (3%), left arm 5-32 (28%), right arm 33-59
                            // (27%), left leg 60-79 (20%) and right leg 80-99 (20%). The ranges do
                            // not overlap and cover every roll, so exactly one flag is set.
                            int randomChar = UnityEngine.Random.Range(0, 100);
                            if (randomChar < 2)
                            {
                                thisCharacter.InfectedInTheHead = true;
                            }
                            if (randomChar >= 2 && randomChar < 5)
                            {
                                thisCharacter.InfectedInTheTorso = true;
                            }
                            if (randomChar >= 5 && randomChar < 33)
                            {
                                thisCharacter.InfectedInTheLeftArm = true;
                            }
                            if (randomChar >= 33 && randomChar < 60)
                            {
                                thisCharacter.InfectedInTheRightArm = true;
                            }
                            if (randomChar >= 60 && randomChar < 80)
                            {
                                thisCharacter.InfectedInTheLeftLeg = true;
                            }
                            if (randomChar >= 80 && randomChar < 100)
                            {
                                thisCharacter.InfectedInTheRightLeg = true;
                            }
                            // Starts the infection count at 1, then raises the message,
                            // notification and bite sound and turns on the target group's warning
                            // sign.
                            thisCharacter.TurnsInfected = 1;
                            gameManager.SetMessageWasInfected(targetCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().IndexOf(thisCharacter), thisCharacter);
                            gameManager.SetNotificationWasInfected(targetCharacterGroup, thisCharacter.CharacterName, thisCharacter.GetIsFemale(), thisCharacter.characterID);
                            gameManager.GetSoundWhenBittenByZombie();
                            HasBeenInfected = true;
                            targetCharacterGroup.GetComponent<CharacterGroup>().characterWarningSign.SetActive(true);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Zombie attack on an NPC group. It uses the same swing count and base hit chance as
    /// SetZombieAttackSurvivor, but has no perks, turn-based victim filter, infection, portrait
    /// effects or messages. Each hit applies 1 damage directly through GetHit.
    /// </summary>
    public void SetZombieAttackNPCSurvivor(GameObject targetCharacterGroup)
    {
        if (numberOfZombies > 0)
        {
            int zombiesToAttack = GetZombiesToAttackBasedOnDifficulty(targetCharacterGroup);
            if (zombiesToAttack > numberOfZombies)
            {
                zombiesToAttack = numberOfZombies;
            }
            for (int i = 0; i < zombiesToAttack; i++)
            {
                CharacterStats thisCharacter = targetCharacterGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacter();
                if (thisCharacter == null)
                {
                    break;
                }
                //Get the hit chance;
                int hitChance = 20 - (thisCharacter.GetSpeed() * 2);
                if (hitChance <= 0)
                {
                    hitChance = 1;
                }
                if (UnityEngine.Random.Range(0, 100) < hitChance)
                {
                    thisCharacter.GetHit(1);
                }
            }
        }
    }

    /// <summary>
    /// Brute attack: a damage budget is rolled by difficulty (easy 2-5, normal 3-6, hard 4-7, since
    /// the int maximum is excluded). The budget is spent in random chunks on random victims until
    /// it is used up or no victim is left. Misses do not use up the budget, so the loop keeps
    /// drawing victims until enough hits land.
    /// </summary>
    public void SetZombieBruteAttackSurvivor(GameObject targetCharacterGroup, bool isPlayerTurn)
    {
        int bruteAmount = 0;
        if (gameManager.GetGameDifficulty() == 0) //EASY
        {
            bruteAmount = UnityEngine.Random.Range(2, 6);
        }
        else if (gameManager.GetGameDifficulty() == 1) //NORMAL
        {
            bruteAmount = UnityEngine.Random.Range(3, 7);
        }
        if (gameManager.GetGameDifficulty() == 2) //HARD
        {
            bruteAmount = UnityEngine.Random.Range(4, 8);
        }

        while (bruteAmount > 0)
        {
            // Each chunk is at least 1 and below the remaining budget, and exactly 1 when one
            // point remains, so the hits never overshoot and together total the starting budget.
            // For example, with budget 5, a chunk of 3 leaves 2, then a chunk of 1 leaves 1, then
            // a chunk of 1 leaves 0.
            int damageDone = UnityEngine.Random.Range(1, bruteAmount);
            CharacterStats thisCharacter;
            if (isPlayerTurn)
            {
                thisCharacter = targetCharacterGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacterThatCanBeAttacked();
            }
            else
            {
                thisCharacter = targetCharacterGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacter();
            }
            if (thisCharacter == null)
            {
                break;
            }
            // A hit lands when a draw from 0 to hitChance - 1 is below 4, so the base chance is 4
            // in 10. Perks 7 and 62 each add 3 to the range, giving 4 in 13 with one perk and 4 in
            // 16 with both.
            int hitChance = 10;
            if (thisCharacter.GetPerkList().Contains(7))
            {
                hitChance += 3;
            }
            if (thisCharacter.GetPerkList().Contains(62))
            {
                hitChance += 3;
            }
            if (UnityEngine.Random.Range(0, hitChance) < 4)
            {
                if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup && mapGenerator.selectedCharacterGroup.GetInstanceID() == targetCharacterGroup.GetInstanceID())
                {
                    StartCoroutine(GetHitCharacterCard(targetCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().IndexOf(thisCharacter)));
                }
                GetHitCharacter(targetCharacterGroup, thisCharacter, damageDone);
                // Counts one hit for the victim's portrait in the target group's
                // damageToTakeEachChar, whatever the size of the damage chunk.
                // SetHitEffectOnPortraitsOfCharacters shows the count later.
                targetCharacterGroup.GetComponent<CharacterGroup>().AddCharToListOfHitEffectDisplay(targetCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().IndexOf(thisCharacter), 1);
                bruteAmount -= damageDone;
            }
        }
    }

    /// <summary>
    /// Melee attack by this NPC group: each living member, in shuffled order, makes one attack on a
    /// random living member of the target group. The shuffle is applied to the copy returned by
    /// ListOfAliveCharacters, so listOfCharacters keeps its order.
    /// </summary>
    public void SetNPCGroupAttackSurvivorPlayer(GameObject targetCharacterGroup, bool isPlayerTurn)
    {
        int bruteAmount = 0;
        int amountOfNPCKilled = 0;
        List<CharacterStats> myListOfCharacters = ListOfAliveCharacters();
        myListOfCharacters.Shuffle();
        for (int i = 0; i < myListOfCharacters.Count; i++)
        {
            int damageToDo = GetAttackFromCharacterList(myListOfCharacters, i);
        
            // The alive check is repeated for each attacker because earlier attacks in this loop
            // can kill the last target.
            if (targetCharacterGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count > 0)
            {
                CharacterStats thisCharacter = targetCharacterGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacter();

                // Damage is the attacker's value from GetAttackFromCharacterList divided by 4 with
                // integer division, minus the victim's endurance, and at least 1. An attack of 18
                // gives 4, and endurance 2 brings it down to 2.
                damageToDo /= 4;

                damageToDo -= thisCharacter.GetEndurance();

                if (damageToDo <= 0)
                {
                    damageToDo = 1;
                }

                //Get the hit chance;
                int hitChance = 20 - (thisCharacter.GetSpeed());

                // When this group stands on an NPC encampment, each of the four listed buildings
                // present there lowers the hit chance by 1. The location is looked up from the
                // attacker's cell, not the target's.
                if (mapGenerator.IsPointNPCEncampment(currentPositionCell))
                {
                    if (mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().GetHasThisBuilding((int)BuildingType.fence16))
                    {
                        hitChance--;
                    }
                    if(mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().GetHasThisBuilding((int)BuildingType.guardpost))
                    {
                        hitChance--;
                    }
                    if (mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().GetHasThisBuilding((int)BuildingType.watchtower))
                    {
                        hitChance--;
                    }
                    if (mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().GetHasThisBuilding((int)BuildingType.armenwall))
                    {
                        hitChance--;
                    }
                }
                

                if (thisCharacter.GetPerkList().Contains(7))
                {
                    hitChance--;
                }
                // The chance is out of 50: speed 4 with a fence and a watchtower gives 20 - 4 - 2
                // = 14, a 14 in 50 chance. The floor of 1 keeps every attack able to land.
                if (hitChance <= 0)
                {
                    hitChance = 1;
                }
                if (UnityEngine.Random.Range(0, 50) < hitChance)
                {
                    if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup && mapGenerator.selectedCharacterGroup.GetInstanceID() == targetCharacterGroup.GetInstanceID())
                    {
                        StartCoroutine(GetHitCharacterCard(targetCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().IndexOf(thisCharacter)));
                    }
                    bruteAmount += damageToDo;
                    thisCharacter.GetHit(damageToDo);
                    // The hit goes straight to GetHit, so no low-health or death messages are
                    // raised from here.
                    if (thisCharacter.currentHealth == 0)
                    {
                        amountOfNPCKilled++;
                    }
                }
            }
        }
        // The noise flag, set elsewhere, draws zombies to this group's cell once. It is always
        // cleared afterwards, so the next attack starts without noise.
        if (hasMadeNoise)
        {
            mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
        }
        hasMadeNoise = false;
    }
    /// <summary>
    /// Ranged version of the NPC attack: only members returned by
    /// GetListOfCharactersWithFirearmsEquiped attack, in that list's order with no shuffle. Damage,
    /// hit chance, building modifiers and noise handling match the melee version.
    /// </summary>
    public void SetNPCGroupAttackSurvivorPlayerAtRange(GameObject targetCharacterGroup, bool isPlayerTurn)
    {
        int bruteAmount = 0;
        int amountOfNPCKilled = 0;
        List<CharacterStats> myListOfCharacters = GetListOfCharactersWithFirearmsEquiped();
        for (int i = 0; i < myListOfCharacters.Count; i++)
        {
            int damageToDo = GetAttackFromCharacterList(myListOfCharacters, i);

            if (targetCharacterGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count > 0)
            {
                CharacterStats thisCharacter = targetCharacterGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacter();

                damageToDo /= 4;

                damageToDo -= thisCharacter.GetEndurance();

                if (damageToDo <= 0)
                {
                    damageToDo = 1;
                }

                //Get the hit chance;
                int hitChance = 20 - (thisCharacter.GetSpeed());

                if (mapGenerator.IsPointNPCEncampment(currentPositionCell))
                {
                    if (mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().GetHasThisBuilding((int)BuildingType.fence16))
                    {
                        hitChance--;
                    }
                    if (mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().GetHasThisBuilding((int)BuildingType.guardpost))
                    {
                        hitChance--;
                    }
                    if (mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().GetHasThisBuilding((int)BuildingType.watchtower))
                    {
                        hitChance--;
                    }
                    if (mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().GetHasThisBuilding((int)BuildingType.armenwall))
                    {
                        hitChance--;
                    }
                }
                

                if (thisCharacter.GetPerkList().Contains(7))
                {
                    hitChance--;
                }
                if (hitChance <= 0)
                {
                    hitChance = 1;
                }
                if (UnityEngine.Random.Range(0, 50) < hitChance)
                {
                    if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup && mapGenerator.selectedCharacterGroup.GetInstanceID() == targetCharacterGroup.GetInstanceID())
                    {
                        StartCoroutine(GetHitCharacterCard(targetCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().IndexOf(thisCharacter)));
                    }
                    bruteAmount += damageToDo;
                    thisCharacter.GetHit(damageToDo);
                    if (thisCharacter.currentHealth == 0)
                    {
                        amountOfNPCKilled++;
                    }
                }
            }
        }
        if (hasMadeNoise)
        {
            mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
        }
        hasMadeNoise = false;
    }

    /// <summary>
    /// Rolls how many zombies swing, starting at the target's living count n, with the int maximum
    /// excluded: easy draws from n to int(n * 1.5) - 1, normal from n to 2n - 1, hard from n to 3n
    /// - 1. With n = 4 this gives 4-5, 4-7 and 4-11. When the maximum equals n, as for n = 1 on
    /// easy or n = 0 on any level, Random.Range returns n.
    /// </summary>
    int GetZombiesToAttackBasedOnDifficulty(GameObject targetCharacterGroup)
    {
        switch (gameManager.GetGameDifficulty())
        {
            case 0://EASY
                return UnityEngine.Random.Range(targetCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfAliveCharacters(), (int)(targetCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfAliveCharacters() * 1.5f));
            case 1://NORMAL
                return UnityEngine.Random.Range(targetCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfAliveCharacters(), targetCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfAliveCharacters() * 2);
            case 2://HARD
                return UnityEngine.Random.Range(targetCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfAliveCharacters(), targetCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfAliveCharacters() * 3);
        }
        // Any other difficulty value uses the easy range.
        return UnityEngine.Random.Range(targetCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfAliveCharacters(), (int)(targetCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfAliveCharacters() * 1.5f));
    }

    /// <summary>
    /// Collects members with currentHealth above 0 and returns one picked by the RandomItem
    /// extension, or null when none is alive. Callers treat null as the end of an attack.
    /// </summary>
    public CharacterStats GetRandomAliveCharacter()
    {
        List<CharacterStats> aliveChars = new List<CharacterStats>();
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0)
            {
                aliveChars.Add(listOfCharacters[i]);
            }
        }
        if (aliveChars.Count == 0)
        {
            return null;
        }
        return aliveChars.RandomItem();
    }

    /// <summary>
    /// Same as GetRandomAliveCharacter, but also requires isEnableToAttack; it is used for attacks
    /// made during the player's turn.
    /// </summary>
    public CharacterStats GetRandomAliveCharacterThatCanBeAttacked()
    {
        List<CharacterStats> aliveChars = new List<CharacterStats>();
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0 && listOfCharacters[i].isEnableToAttack)
            {
                aliveChars.Add(listOfCharacters[i]);
            }
        }
        if (aliveChars.Count == 0)
        {
            return null;
        }
        return aliveChars.RandomItem();
    }

    /// <summary>
    /// The returned number indexes the alive-only list, not listOfCharacters, so it differs from
    /// the character's position whenever a dead member comes before it. With no one alive it is 0.
    /// </summary>
    public int GetRandomAliveCharacterIndex()
    {
        List<CharacterStats> aliveChars = new List<CharacterStats>();
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0)
            {
                aliveChars.Add(listOfCharacters[i]);
            }
        }
        return UnityEngine.Random.Range(0, aliveChars.Count);
    }

    /// <summary>
    /// Returns a new list on each call, so callers may reorder or change it without touching
    /// listOfCharacters.
    /// </summary>
    public List<CharacterStats> ListOfAliveCharacters()
    {
        List<CharacterStats> aliveChars = new List<CharacterStats>();
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0)
            {
                aliveChars.Add(listOfCharacters[i]);
            }
        }
        return aliveChars;
    }

    /// <summary>
    /// After a 0.1 second delay, flashes the image on child 7 of the character's card for 0.1
    /// seconds. Real time keeps the flash timing unaffected by the game's time scale.
    /// </summary>
    IEnumerator GetHitCharacterCard(int indexOfCharacterInTheList)
    {
        yield return new WaitForSecondsRealtime(0.1f);
        (gameManager.characterGroupListingList[indexOfCharacterInTheList].transform.GetChild(7)).GetComponent<UnityEngine.UI.Image>().enabled = true;
        yield return new WaitForSecondsRealtime(0.1f);
        (gameManager.characterGroupListingList[indexOfCharacterInTheList].transform.GetChild(7)).GetComponent<UnityEngine.UI.Image>().enabled = false;
    }

    /// <summary>
    /// Adds to this group's per-character total; indexOfChar must be within the bounds of
    /// damageToTakeEachChar.
    /// </summary>
    void AddCharToListOfHitEffectDisplay(int indexOfChar, int damage)
    {
        damageToTakeEachChar[indexOfChar] += damage;
    }

    /// <summary>
    /// Sends each nonzero total to the matching card's hit animation. Total i goes to card i, so
    /// the card list must follow this group's character order.
    /// </summary>
    public void SetHitEffectOnPortraitsOfCharacters()
    {
        for (int i = 0; i < damageToTakeEachChar.Length; i++)
        {
            if (damageToTakeEachChar[i] > 0)
            {
                gameManager.characterGroupListingList[i].GetComponent<CardListing>().SetHitValuesAnimation(damageToTakeEachChar[i]);
            }
        }
    }

    /// <summary>
    /// Called after the totals have been displayed, so the next round of attacks starts from zero.
    /// </summary>
    public void ClearDamageToTakeEachChar()
    {
        for (int i = 0; i < damageToTakeEachChar.Length; i++)
        {
         damageToTakeEachChar[i] = 0;       
        }
    }

    /// <summary>
    /// Shows the warning marker on the card at that index in gameManager's card list.
    /// </summary>
    void SetWarningOnCharacter(int indexOfCharacterInTheList)
    {
        gameManager.characterGroupListingList[indexOfCharacterInTheList].GetComponent<CardListing>().SetWarning();
    }

    /// <summary>
    /// Applies damage through GetHit and then reacts to the new health: 1 to 4 raises a low-health
    /// message, and 0 or less counts as a death.
    /// </summary>
    void GetHitCharacter(GameObject thisCharacterGroup, CharacterStats thisCharacter, int damage)
    {
        thisCharacter.GetHit(damage);
        if (thisCharacter.currentHealth <= 4 && thisCharacter.currentHealth > 0)
        {
            // The index comes from the character list of thisCharacterGroup, the group that was hit.
            gameManager.SetMessageLowHealth(thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().IndexOf(thisCharacter), thisCharacter);
        }
        // On death, this plays a sound chosen by the character's sex and the sad song, and lets a
        // random living member of the selected group say a random rest-in-peace line. It then
        // optionally moves the dead character's equipment to the inventory and lowers the hit
        // group's morale by 10.
        if (thisCharacter.currentHealth <= 0)
        {
            gameManager.SetMessageCharacterKilled(thisCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().IndexOf(thisCharacter), thisCharacter, 0);
            if (thisCharacter.GetIsFemale())
            {
                gameManager.GetRandomFemaleDeathSound();
                gameManager.PlaySurvivorDeadSadSong();
            }
            else
            {
                gameManager.GetRandomMaleDeathSound();
                gameManager.PlaySurvivorDeadSadSong();
            }

            // Skipped when no group is selected on the map, since the speech goes to that group's
            // card.
            if (mapGenerator.selectedCharacterGroup != null)
            {
                gameManager.SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), gameManager.GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, gameManager.GetRestInPeaceSpeechs().Length)]);
            }

            if (gameManager.GetHasAutoUnequip())
            {
                thisCharacterGroup.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(thisCharacter);
            }
            thisCharacterGroup.GetComponent<CharacterGroup>().SetMorale(-10);
        }
    }

    /// <summary>
    /// Raises a found-item notification for this group's GameObject with the given item type.
    /// </summary>
    public void SetNotificationAfterKillingZombieGroup(int typeOfItem)
    {
        gameManager.SetNotificationGroupFoundItem(gameObject, typeOfItem);
    }
}
