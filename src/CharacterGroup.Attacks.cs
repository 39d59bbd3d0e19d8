/*
 * Runs the combat actions of a group of characters on the hex map. It covers throwable attacks,
 * ranged attacks and melee attacks against zombie groups and NPC survivor groups, plus a pooled
 * pop-up for farmed food, group stat totals, and the sound and hit effect chosen by weapon ID.
 * Every attack follows the same order: clear the pending move marker, flip the sprites to face the
 * target, spend one action point, compute damage with a Set…Attack… helper, refresh this group,
 * choose the front character's weapon visuals, start an animation coroutine, refresh the target
 * and the info panel, and finally apply the damage or kills. The shared state read and changed
 * along the way is actionPoints, currentIndexOfFrontCharacter and the target group's
 * CharacterGroup component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public partial class CharacterGroup : MonoBehaviour
{
    #region Animation methods

    /// <summary>
    /// Returns a point above the current position, raised by the distance between both points divided by the division factor
    /// </summary>
    /// <param name="currentPosition"> current cell world position </param>
    /// <param name="targetPosition"> cell world position that it wants to go to </param>
    /// <returns></returns>
    private Vector3 GetSecondBezierPoint(Vector3 currentPosition, Vector3 targetPosition, int divisionFactor)
    {
        // Only y is raised; the control point keeps the x and z of currentPosition, and
        // targetPosition matters only through the distance. The distance is a float, so a
        // divisionFactor of 0 gives an infinite height rather than throwing.
        var distance = Vector3.Distance(currentPosition, targetPosition);

        // The lift grows with the distance, so a throw twice as far arcs twice as high; with
        // points 10 units apart and a division factor of 2 the control point sits 5 units above
        // currentPosition.
        return new Vector3(currentPosition.x, currentPosition.y + distance / divisionFactor, currentPosition.z);
    }

    /// <summary>
    /// Grabs a farmed Food animation and show it in screen
    /// </summary>
    /// <param name="farmedID"></param>
    public void GrabFarmedFoodAnimation(int farmedID)
    {
        // find a free animation pop
        for (var i = 0; i < farmedFoodsPop.Length; i++)
        {
            // A pop counts as free while it is inactive. AnimatedFarmedFood deactivates it once
            // its tweens end, which returns it to the pool. If every pop is active, the loop ends
            // and no animation is shown.
            if (farmedFoodsPop[i].activeSelf == false)
            {
                // IDs 6006 to 6009 map to consumableSprites indices 6 to 9, the last digit of the
                // ID. Any other ID leaves the pop with whatever sprite it last showed, but the pop
                // is still animated.
                switch (farmedID)
                {
                    case 6006:
                        farmedFoodsPop[i].GetComponent<SpriteRenderer>().sprite = gameManager.consumableSprites[6];
                        break;
                    case 6007:
                        farmedFoodsPop[i].GetComponent<SpriteRenderer>().sprite = gameManager.consumableSprites[7];
                        break;
                    case 6008:
                        farmedFoodsPop[i].GetComponent<SpriteRenderer>().sprite = gameManager.consumableSprites[8];
                        break;
                    case 6009:
                        farmedFoodsPop[i].GetComponent<SpriteRenderer>().sprite = gameManager.consumableSprites[9];
                        break;
                }
                StartCoroutine(AnimatedFarmedFood(farmedFoodsPop[i]));
                // Returning after the first free pop means one call animates exactly one pop.
                return;
            }
        }
    }

    /// <summary>
    /// Coroutine for the animation of the Farmed Food, this grab's the GameObject and tweens it
    /// </summary>
    /// <param name="thisFood"> The animated pop up that will be swapping </param>
    /// <returns></returns>
    private IEnumerator AnimatedFarmedFood(GameObject thisFood)
    {
        // Activation comes first, so later GrabFarmedFoodAnimation calls skip this pop while it
        // animates.
        thisFood.SetActive(true);

        // set the alpha to the default value of 1
        thisFood.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

        // set the original local position to a valid position, where it is on top of the farmed grid
        thisFood.transform.localPosition = new Vector3(0f, 20f, 0f);

        // tween a value for the local position
        LeanTween.moveLocal(thisFood, new Vector3(0f, 70f, 0f), 1.2f);

        // tween a value for its alpha fade
        LeanTween.alpha(thisFood, 0f, .6f).setDelay(.6f);

        // Waits until no LeanTween tween runs on the object. The 1.2 s move is the longest; the
        // fade starts after 0.6 s and also lasts 0.6 s, so both end at about 1.2 s.
        yield return new WaitUntil(() => !LeanTween.isTweening(thisFood));

        // Deactivating the pop marks it free again for GrabFarmedFoodAnimation.
        thisFood.SetActive(false);
    }

    #endregion

    #region Attack Methods

    /// <summary>
    /// Attack with the throwable weapon already picked up, Zombies only
    /// </summary>
    /// <param name="targetPoint"></param>
    /// <param name="onEnemy"></param>
    public void AttackWithThrowableItemCharacterGroupZombie(Gamelogic.Grids.PointyHexPoint targetPoint, bool onEnemy)
    {
        // Cancels any pending move before the throw by clearing the destination flag and hiding
        // the target hex marker at currentPositionToGo.
        hasPointToGo = false;
        mapGenerator.GetGrid()[currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition
            .SetActive(false);
        // When onEnemy is false this value is never dereferenced below; every use of it sits
        // behind an onEnemy check.
        var groupToAttack = mapGenerator.ReturnCharacterGroupIn(targetPoint);

        // The ID is captured before RemoveThrowableItem runs, and the item tally checks at the end
        // compare this captured value.
        var itemID = GetThrowableItemBeingUsed().GetItemID();

        // Type value 5 is the case treated as a brute at the end. Its damage goes through
        // SetDamageOnThisChar and the brute damage message instead of the kill path.
        var hasBruteZombie = false;
        if (onEnemy)
        {
            if (groupToAttack.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
                hasBruteZombie = true;
            else
                hasBruteZombie = false;
        }

        // remove the throwable Item
        RemoveThrowableItem();

        // Facing is judged against the thrown-at cell for a ground throw and against the target
        // group's own cell for an enemy. True flips both the body and the weapon sprite.
        bool moveLeftorRight;
        if (!onEnemy)
            moveLeftorRight = IsMoveLeftOrRight(currentPositionCell, targetPoint);
        else
            moveLeftorRight = IsMoveLeftOrRight(currentPositionCell,
                groupToAttack.GetComponent<CharacterGroup>().currentPositionCell);

        if (moveLeftorRight)
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
        }

        // One action point is spent per throw, whether or not it lands on a group.
        actionPoints--;
        var damageDone = 0;

        // A throw at an empty cell leaves damageDone at 0 and instead makes zombies hear a noise
        // at that cell.
        if (onEnemy)
            damageDone = SetThrowableItemSurvivorAttackZombie(groupToAttack);
        else
            mapGenerator.SetZombiesHeardNoiseTo(targetPoint);

        UpdateCharacterGroup(0); // attack the grenade to the hand

        // The projectile visual is aimed at the same cell that was used to decide facing.
        if (onEnemy)
            SetThrowableItemWeapon(GetThrowableItemBeingUsed().GetItemID(),
                groupToAttack.GetComponent<CharacterGroup>().currentPositionCell);
        else
            SetThrowableItemWeapon(GetThrowableItemBeingUsed().GetItemID(), targetPoint);

        // The target is refreshed with 2 here. Ranged attacks use 1 and melee attacks use 0.
        if (onEnemy)
            groupToAttack.GetComponent<CharacterGroup>().UpdateCharacterGroup(2);

        // The panel refreshes only when the map has a selected group that is a player group.
        // Passing gameObject makes it show this attacker.
        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
            gameManager.ShowAndRefreshCharacterGroupInfo(gameObject);

        // damageDone counts as damage for a brute and as a number of kills otherwise. For a
        // non-brute it feeds SetKillOnThisChar and the kill message. Messages and tallies run only
        // for a controllable attacker, and only item IDs 101 and 102 update the per-item totals.
        if (hasBruteZombie)
        {
            gameManager.SetDamageDoneToBruteZombie(damageDone);
            groupToAttack.GetComponent<CharacterGroup>().SetDamageOnThisChar(damageDone);
        }
        else if (onEnemy)
        {
            groupToAttack.GetComponent<CharacterGroup>().SetKillOnThisChar(damageDone);
            if (IsControllable)
            {
                gameManager.SetKilledZombiesConsoleMessage(damageDone);
                if (itemID == 101)
                    gameManager.AddCountToTotalZombieKilledWithGrenades(damageDone);

                if (itemID == 102)
                    gameManager.AddCountToTotalZombieKilledWithMolotov(damageDone);
            }
        }
    }


    /// <summary>
    /// Attacks a npc group with a throwable weapon already picked up.
    /// </summary>
    /// <param name="targetPoint"></param>
    /// <param name="onEnemy"></param>
    public void AttackWithThrowableItemNPCGroup(Gamelogic.Grids.PointyHexPoint targetPoint, bool onEnemy)
    {
        // Follows the zombie throw flow without the brute check and kill tallies. Damage to an NPC
        // group is always applied as damage.
        hasPointToGo = false;
        mapGenerator.GetGrid()[currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition
            .SetActive(false);
        var groupToAttack = mapGenerator.ReturnCharacterGroupIn(targetPoint);

        RemoveThrowableItem();

        bool moveLeftorRight;
        if (!onEnemy)
            moveLeftorRight = IsMoveLeftOrRight(currentPositionCell, targetPoint);
        else
            moveLeftorRight = IsMoveLeftOrRight(currentPositionCell,
                groupToAttack.GetComponent<CharacterGroup>().currentPositionCell);

        if (moveLeftorRight)
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
        }

        actionPoints--;
        var damageDone = 0;

        if (onEnemy)
        {
            // WasAttacked runs right after the damage is computed. It changes the target's
            // behaviour and reputation.
            damageDone = SetThrowableItemSurvivorAttackNPC(groupToAttack);
            groupToAttack.GetComponent<CharacterGroup>().WasAttacked();
        }
        else
            mapGenerator.SetZombiesHeardNoiseTo(targetPoint);

        UpdateCharacterGroup(0); // attack the grenade to the hand

        if (onEnemy)
            SetThrowableItemWeapon(GetThrowableItemBeingUsed().GetItemID(),
                groupToAttack.GetComponent<CharacterGroup>().currentPositionCell);
        else
            SetThrowableItemWeapon(GetThrowableItemBeingUsed().GetItemID(), targetPoint);

        if (onEnemy)
            groupToAttack.GetComponent<CharacterGroup>().UpdateCharacterGroup(2);

        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
            gameManager.ShowAndRefreshCharacterGroupInfo(gameObject);


        // NPC damage is never turned into kills. A ground throw applies nothing, because
        // damageDone stays 0 and the call is skipped.
        if (onEnemy)
            groupToAttack.GetComponent<CharacterGroup>().SetDamageOnThisChar(damageDone);
    }

    /// <summary>
    /// Attacks a zombie group in range, damage is being calculated as well
    /// </summary>
    /// <param name="targetCharacterZombieGroup"> Character that will be attacked inside </param>
    public void AttackRangedCharacterGroupZombie(GameObject targetCharacterZombieGroup)
    {
        hasPointToGo = false;
        mapGenerator.GetGrid()[currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition
            .SetActive(false);        

        // Value 5 selects the brute handling at the end of the method, as in the throwable attack.
        bool hasBruteZombie;
        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
            hasBruteZombie = true;
        else
            hasBruteZombie = false;

        bool moveLeftorRight = IsMoveLeftOrRight(currentPositionCell,
            targetCharacterZombieGroup.GetComponent<CharacterGroup>().currentPositionCell);

        if (moveLeftorRight)
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
        }

        actionPoints--;

        // Damage is computed before any visuals. The rest of the method only chooses which
        // character and weapon appear, then applies this value.
        var damageDone = SetRangedSurvivorAttackZombie(targetCharacterZombieGroup);
        UpdateCharacterGroup(0);

        // Refreshing this group can leave the front index past the end of the list. It is clamped
        // to the last character, so with 3 characters an index of 3 becomes 2.
        if (currentIndexOfFrontCharacter >= listOfCharacters.Count)
            currentIndexOfFrontCharacter = listOfCharacters.Count - 1;

        // Types 0 and 1 are the unarmed and melee cases (see SetMeleeWeapon). A ranged attack
        // tries to show a gun instead. The front role moves to the first sniper when the target is
        // more than 2 cells away but within max range and the selected group has a sniper on a
        // tower; otherwise it moves to the first firearm holder.
        if (listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 0 ||
            listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 1) // melee weapon or unarmed
        {
            if (mapGenerator.HasZombieMoreThan2DistanceAndLessThanMax(gameObject,
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().currentPositionCell) &&
                mapGenerator.SelectedGroupHasASniperOnTower())
                currentIndexOfFrontCharacter = GetFirstCharWithASniper();
            else
                currentIndexOfFrontCharacter = GetFirstCharWithAFirearm();

            // This re-check runs after the switch. If the new front character still has type 0 or
            // 1, the attack is drawn as a melee hit.
            if (listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 0 ||
                listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 1)
            {
                SetMeleeWeapon();
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().meleeHitEffect.SetActive(true);
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetBloodEffect();

                StartCoroutine(SurvivorAttackAnimation(moveLeftorRight, targetCharacterZombieGroup));
            }
            else
            {
                SetFireArmWeapon(listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem,
                    currentIndexOfFrontCharacter);

                // GetHitByMelee is also called on the firearm path. The firearm look comes from
                // SetFireArmHit, which picks the hit effect from the weapon ID.
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetFireArmHit(listOfCharacters[
                    currentIndexOfFrontCharacter].EquipmentWeaponItem.GetItemID());

                StartCoroutine(SurvivorAttackFireArmAnimation(moveLeftorRight, targetCharacterZombieGroup,
                    listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetIsSilenced()));
            }
        }
        else
        {
            // A front character who already holds a firearm is replaced only by the sniper rule,
            // never by GetFirstCharWithAFirearm.
            if (mapGenerator.HasZombieMoreThan2DistanceAndLessThanMax(gameObject,
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().currentPositionCell) &&
                mapGenerator.SelectedGroupHasASniperOnTower())
                currentIndexOfFrontCharacter = GetFirstCharWithASniper();


            SetFireArmWeapon(listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem,
                currentIndexOfFrontCharacter);

            targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
            targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetFireArmHit(listOfCharacters[
                currentIndexOfFrontCharacter].EquipmentWeaponItem.GetItemID());

            StartCoroutine(SurvivorAttackFireArmAnimation(moveLeftorRight, targetCharacterZombieGroup,
                listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetIsSilenced()));
        }

        // The target is refreshed with 1, unlike the 2 used by throwable attacks and the 0 used by
        // melee.
        targetCharacterZombieGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(1);

        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
            gameManager.ShowAndRefreshCharacterGroupInfo(gameObject);

        // A brute takes damageDone as damage. Any other zombie group takes it as kills, and the
        // kill message is shown only for a controllable attacker.
        if (hasBruteZombie)
        {
            gameManager.SetDamageDoneToBruteZombie(damageDone);
            targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetDamageOnThisChar(damageDone);
        }
        else
        {
            targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetKillOnThisChar(damageDone);
            if (IsControllable)
                gameManager.SetKilledZombiesConsoleMessage(damageDone);
        }
    }

    /// <summary>
    /// Attacks a NPC group in range with a firearm or throwable, damage is being calculated as well
    /// </summary>
    /// <param name="targetCharacterNPC"> Character that is getting attacked </param>
    public void AttackRangedNPCSurvivorGroup(GameObject targetCharacterNPC)
    {
        // The NPC reacts before anything else happens, so its behaviour and reputation change even
        // though the damage is applied last.
        targetCharacterNPC.GetComponent<CharacterGroup>().WasAttacked();
        hasPointToGo = false;
        mapGenerator.GetGrid()[currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition
            .SetActive(false);        

        var moveLeftorRight = IsMoveLeftOrRight(currentPositionCell,
            targetCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell);

        if (moveLeftorRight)
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
        }

        actionPoints--;

        // Same structure as AttackRangedCharacterGroupZombie. The sniper check uses the same
        // distance helper, measured to the NPC's cell.
        var damageDone = SetRangedSurvivorAttackNPCSurvivor(targetCharacterNPC);
        UpdateCharacterGroup(0);

        if (currentIndexOfFrontCharacter >= listOfCharacters.Count)
            currentIndexOfFrontCharacter = listOfCharacters.Count - 1;

        if (listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 0 ||
            listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 1) // melee weapon or unarmed
        {
            if (mapGenerator.HasZombieMoreThan2DistanceAndLessThanMax(gameObject,
                targetCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell) &&
                mapGenerator.SelectedGroupHasASniperOnTower())
                currentIndexOfFrontCharacter = GetFirstCharWithASniper();
            else
                currentIndexOfFrontCharacter = GetFirstCharWithAFirearm();


            if (listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 0 ||
                listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 1)
            {
                SetMeleeWeapon();
                targetCharacterNPC.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
                targetCharacterNPC.GetComponent<CharacterGroup>().meleeHitEffect.SetActive(true);
                targetCharacterNPC.GetComponent<CharacterGroup>().SetBloodEffect();

                StartCoroutine(SurvivorAttackAnimation(moveLeftorRight, targetCharacterNPC));
            }
            else
            {
                SetFireArmWeapon(listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem,
                    currentIndexOfFrontCharacter);

                targetCharacterNPC.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
                targetCharacterNPC.GetComponent<CharacterGroup>().SetFireArmHit(
                    listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetItemID());

                StartCoroutine(SurvivorAttackFireArmAnimation(moveLeftorRight, targetCharacterNPC,
                    listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetIsSilenced()));
            }
        }
        else
        {
            if (mapGenerator.HasZombieMoreThan2DistanceAndLessThanMax(gameObject,
                targetCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell) &&
                mapGenerator.SelectedGroupHasASniperOnTower())
                currentIndexOfFrontCharacter = GetFirstCharWithASniper();


            SetFireArmWeapon(listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem,
                currentIndexOfFrontCharacter);

            targetCharacterNPC.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
            targetCharacterNPC.GetComponent<CharacterGroup>().SetFireArmHit(
                listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetItemID());

            StartCoroutine(SurvivorAttackFireArmAnimation(moveLeftorRight, targetCharacterNPC,
                listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetIsSilenced()));
        }

        targetCharacterNPC.GetComponent<CharacterGroup>().UpdateCharacterGroup(1);

        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
            gameManager.ShowAndRefreshCharacterGroupInfo(gameObject);

        // Damage to an NPC group is applied directly, with no brute or kill handling.
        targetCharacterNPC.GetComponent<CharacterGroup>().SetDamageOnThisChar(damageDone);
    }

    /// <summary>
    /// Attacks a zombie group in range, damage is being calculated as well
    /// </summary>
    /// <param name="targetCharacterZombieGroup"> Character that will be attacked inside </param>
    public void AttackCharacterGroupZombie(GameObject targetCharacterZombieGroup)
    {
        hasPointToGo = false;
        mapGenerator.GetGrid()[currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition
            .SetActive(false);        

        bool hasBruteZombie;
        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
            hasBruteZombie = true;
        else
            hasBruteZombie = false;

        var moveLeftorRight = IsMoveLeftOrRight(currentPositionCell,
            targetCharacterZombieGroup.GetComponent<CharacterGroup>().currentPositionCell);

        if (moveLeftorRight)
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
        }

        actionPoints--;

        // Melee damage is computed first. Unlike a ranged attack, the front character is never
        // switched, and only the clamp below adjusts the index.
        var damageDone = SetSurvivorAttackZombie(targetCharacterZombieGroup);
        UpdateCharacterGroup(0);

        // Same clamp as in the ranged attacks, needed because the refresh just above can shrink
        // the list.
        if (currentIndexOfFrontCharacter >= listOfCharacters.Count)
            currentIndexOfFrontCharacter = listOfCharacters.Count - 1;

        // This is true when the front character holds a firearm but the group has no ammo left.
        // The attack is then drawn as unarmed, through SetUnnamedWeapon and
        // SurvivorAttackAnimationUnarmed.
        var frontCharacterFinalDamageDone = false;

        if (listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem != null &&
            listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.IsFirearm() &&
            !HasAtLeastOneAmmo())
            frontCharacterFinalDamageDone = true;

        // Type 0, type 1 or an empty firearm takes the close-combat branch. Anything else shows
        // the front character's firearm with its sound and hit effect.
        if (listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 0 ||
            listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 1 || frontCharacterFinalDamageDone)
        {
            if (frontCharacterFinalDamageDone)
            {
                SetUnnamedWeapon();
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().meleeHitEffect.SetActive(true);
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetBloodEffect();
                
                StartCoroutine(SurvivorAttackAnimationUnarmed(moveLeftorRight, targetCharacterZombieGroup));
            }
            else
            {
                SetMeleeWeapon();
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().meleeHitEffect.SetActive(true);
                targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetBloodEffect();

                StartCoroutine(SurvivorAttackAnimation(moveLeftorRight, targetCharacterZombieGroup));
            }
        }
        else
        {
            SetFireArmWeapon(listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem,
                currentIndexOfFrontCharacter);

            targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
            targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetFireArmHit(
                listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetItemID());
            
            StartCoroutine(SurvivorAttackFireArmAnimation(moveLeftorRight, targetCharacterZombieGroup,
                listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetIsSilenced()));
        }

        // Melee brings an immediate counterattack. Value 5 uses the brute variant and other types
        // use the normal one; both receive this group and true.
        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
            targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetZombieBruteAttackSurvivor(gameObject, true);
        else
            targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetZombieAttackSurvivor(gameObject, true);

        // The target is refreshed with 0 after the counterattack has been set up.
        targetCharacterZombieGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);

        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
            gameManager.ShowAndRefreshCharacterGroupInfo(gameObject);

        // ClearDamageToTakeEachChar runs after the counterattack call and the refreshes, just
        // before the damage or kills are applied.
        ClearDamageToTakeEachChar();

        if (hasBruteZombie)
        {
            gameManager.SetDamageDoneToBruteZombie(damageDone);
            targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetDamageOnThisChar(damageDone);
        }
        else
        {
            targetCharacterZombieGroup.GetComponent<CharacterGroup>().SetKillOnThisChar(damageDone);
            if (IsControllable)
                gameManager.SetKilledZombiesConsoleMessage(damageDone);
        }

        // This flag is reset at the end of every melee attack on a zombie group, whichever branch
        // drew it.
        frontCharacterDidNotHadAmmo = false;
    }

    /// <summary>
    /// Attacks a NPC group in range, damage is being calculated as well
    /// </summary>
    /// <param name="targetCharacterNPC"> NPC group that is getting attacked </param>
    public void AttackCharacterNPCSurvivor(GameObject targetCharacterNPC)
    {
        // As in the ranged NPC attack, the NPC's reaction is recorded before this group spends its
        // action point.
        targetCharacterNPC.GetComponent<CharacterGroup>().WasAttacked();
        hasPointToGo = false;
        mapGenerator.GetGrid()[currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition
            .SetActive(false);

        var moveLeftorRight = IsMoveLeftOrRight(currentPositionCell,
            targetCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell);

        if (moveLeftorRight)
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
        }

        actionPoints--;

        var damageDone = SetSurvivorAttackNPCSurvivor(targetCharacterNPC);
        UpdateCharacterGroup(0);

        if (currentIndexOfFrontCharacter >= listOfCharacters.Count)
            currentIndexOfFrontCharacter = listOfCharacters.Count - 1;

        var frontCharacterFinalDamageDone = false;

        // Same empty-firearm test as the zombie melee attack; it decides whether the hit is drawn
        // unarmed.
        if (listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem != null &&
            listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.IsFirearm() &&
            !HasAtLeastOneAmmo())
            frontCharacterFinalDamageDone = true;

        if (listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 0 ||
            listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 1 || frontCharacterFinalDamageDone)
        {
            if (frontCharacterFinalDamageDone)
            {
                SetUnnamedWeapon();
                targetCharacterNPC.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
                targetCharacterNPC.GetComponent<CharacterGroup>().meleeHitEffect.SetActive(true);
                targetCharacterNPC.GetComponent<CharacterGroup>().SetBloodEffect();

                StartCoroutine(SurvivorAttackAnimationUnarmed(moveLeftorRight, targetCharacterNPC));
            }
            else
            {
                SetMeleeWeapon();
                targetCharacterNPC.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
                targetCharacterNPC.GetComponent<CharacterGroup>().meleeHitEffect.SetActive(true);
                targetCharacterNPC.GetComponent<CharacterGroup>().SetBloodEffect();

                StartCoroutine(SurvivorAttackAnimation(moveLeftorRight, targetCharacterNPC));
            }
        }
        else
        {
            SetFireArmWeapon(listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem,
                currentIndexOfFrontCharacter);

            targetCharacterNPC.GetComponent<CharacterGroup>().GetHitByMelee(gameObject);
            targetCharacterNPC.GetComponent<CharacterGroup>().SetFireArmHit(
                listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetItemID());

            StartCoroutine(SurvivorAttackFireArmAnimation(moveLeftorRight, targetCharacterNPC,
                listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetIsSilenced()));
        }

        // The NPC group counterattacks through SetNPCGroupAttackSurvivorPlayer. The target is
        // refreshed here and again after ClearDamageToTakeEachChar.
        targetCharacterNPC.GetComponent<CharacterGroup>().SetNPCGroupAttackSurvivorPlayer(gameObject, true);
        targetCharacterNPC.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);

        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
            gameManager.ShowAndRefreshCharacterGroupInfo(gameObject);

        ClearDamageToTakeEachChar();

        targetCharacterNPC.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);

        // The ammo flag is reset before the damage lands, matching the zombie melee attack.
        frontCharacterDidNotHadAmmo = false;

        // Damage to the NPC is applied last, after all effects, refreshes and the counterattack
        // call.
        targetCharacterNPC.GetComponent<CharacterGroup>().SetDamageOnThisChar(damageDone);
    }

    /// <summary>
    /// Defenders switch currentBehaviourNPC to 1 and reset the hostile counter with 10; raiders and
    /// scavengers switch to 3. Any other behaviour keeps its current value.
    /// </summary>
    private void WasAttacked()
    {
        if (CharacterGroupBehavior == GroupBehavior.defender)
        {
            currentBehaviourNPC = 1;
            ResetHostileCounter(10);
        }

        if (CharacterGroupBehavior == GroupBehavior.raider)
        {
            currentBehaviourNPC = 3;
        }

        if (CharacterGroupBehavior == GroupBehavior.scavange)
        {
            currentBehaviourNPC = 3;
        }

        // Any reputation of 40 or more falls to 35, so 85 and 50 both become 35. Below 40 it stays
        // unchanged. The two checks cover the ranges 40 to 79 and 80 upward.
        if (currentReputation >= 40 && currentReputation < 80)
        {
            currentReputation = 35;
        }

        if (currentReputation >= 80)
        {
            currentReputation = 35;
        }
    }

    #endregion

    #region getter methods

    /// <summary>
    /// Sums the minimum damage of alive characters only, so an empty or fully dead group gives 0.
    /// ListOfAliveCharacters() is called afresh for the loop bound and for each element.
    /// </summary>
    public int GetMinTotalAttack()
    {
        var final = 0;
        for (var i = 0; i < ListOfAliveCharacters().Count; i++) final += ListOfAliveCharacters()[i].GetMinDamage();
        return final;
    }

    /// <summary>
    /// Same loop as GetMinTotalAttack, summing each alive character's maximum damage.
    /// </summary>
    public int GetMaxTotalAttack()
    {
        var final = 0;
        for (var i = 0; i < ListOfAliveCharacters().Count; i++) final += ListOfAliveCharacters()[i].GetMaxDamage();
        return final;
    }

    /// <summary>
    /// Dead members add nothing because only alive characters are summed.
    /// </summary>
    public int GetTotalHealthOfAllGroupCombined()
    {
        var final = 0;
        for (var i = 0; i < ListOfAliveCharacters().Count; i++)
            final += ListOfAliveCharacters()[i].currentHealth;
        return final;
    }

    /// <summary>
    /// statNumber values 0 to 4 select strength, speed, focus, endurance and intelligence through
    /// their getters. Any other value returns 0. Each case sums over alive characters only.
    /// </summary>
    public int GetTotalStat(int statNumber)
    {
        var final = 0;
        switch (statNumber)
        {
            case 0:
                for (var i = 0; i < ListOfAliveCharacters().Count; i++)
                    final += ListOfAliveCharacters()[i].GetStrengh();
                break;
            case 1:
                for (var i = 0; i < ListOfAliveCharacters().Count; i++)
                    final += ListOfAliveCharacters()[i].GetSpeed();
                break;
            case 2:
                for (var i = 0; i < ListOfAliveCharacters().Count; i++)
                    final += ListOfAliveCharacters()[i].GetFocus();
                break;
            case 3:
                for (var i = 0; i < ListOfAliveCharacters().Count; i++)
                    final += ListOfAliveCharacters()[i].GetEndurance();
                break;
            case 4:
                for (var i = 0; i < ListOfAliveCharacters().Count; i++)
                    final += ListOfAliveCharacters()[i].GetIntelligence();
                break;
        }

        return final;
    }

    #endregion
	
	

    #region Particle Systems

    /// <summary>
    /// Uses two effect objects in turn: the first whenever it is idle, otherwise the second. If
    /// both are already active the call changes nothing, because SetActive(true) on an active
    /// object has no effect.
    /// </summary>
    private void SetBloodEffect()
    {
        if (!bloodEffect1.activeSelf)
            bloodEffect1.SetActive(true);
        else
            bloodEffect2.SetActive(true);
    }

    #endregion

    #region sounds

    /// <summary>
    /// Picks the clip from the weapon's item ID. For IDs 3000 and 3003, mod slot 2 equal to 1
    /// selects the silenced clip; every other ID ignores mods. IDs not listed play no sound.
    /// </summary>
    private void SetSoundWeapon(Item Itemweapon)
    {
        switch (Itemweapon.GetItemID())
        {
            case 3000:
                if (Itemweapon.GetMods()[2] == 1)
                    sound_gunSilenced.Play();
                else
                    sound_gun.Play();
                break;
            case 3100:
                sound_gun.Play();
                break;
            case 3200:
                sound_gun.Play();
                break;
            case 3001:
                sound_submachinegun.Play();
                break;
            case 3101:
                sound_submachinegun.Play();
                break;
            case 3201:
                sound_submachinegun.Play();
                break;
            case 3002:
                sound_shotgun.Play();
                break;
            case 3102:
                sound_shotgun.Play();
                break;
            case 3202:
                sound_shotgun.Play();
                break;
            case 3003:
                if (Itemweapon.GetMods()[2] == 1)
                    sound_assaultRifleSilenced.Play();
                else
                    sound_assaultRifle.Play();
                break;
            case 3103:
                sound_assaultRifle.Play();
                break;
            case 3203:
                sound_assaultRifle.Play();
                break;
            case 3004:
                sound_ak47.Play();
                break;
            case 3005:
                sound_sniper.Play();
                break;
            case 3006:
                sound_minigun.Play();
                break;
        }
    }

    #endregion
    
    #region UpdateCombatArts
    
    /// <summary>
    /// Maps the weapon ID to one of this group's three hit effect objects: single shot, multi shot
    /// or rapid multi shot. IDs not listed, including 3005 and 3006, which do have clips in
    /// SetSoundWeapon, activate no effect.
    /// </summary>
    private void SetFireArmHit(int weaponID)
    {
        switch (weaponID)
        {
            case 3000:
                firearmHitEffectSingle.SetActive(true);
                break;
            case 3100:
                firearmHitEffectSingle.SetActive(true);
                break;
            case 3200:
                firearmHitEffectSingle.SetActive(true);
                break;
            case 3001:
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3101:
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3201:
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3002:
                firearmHitEffectMultiShots.SetActive(true);
                break;
            case 3102:
                firearmHitEffectMultiShots.SetActive(true);
                break;
            case 3202:
                firearmHitEffectMultiShots.SetActive(true);
                break;
            case 3003:
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3103:
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3203:
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3004:
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
        }
    }
    
    /// <summary>
    /// Plays the melee sound and sets the held weapon sprite. A controllable group shows its
    /// current front character, while other groups always show character 0. Type 0 uses the first
    /// unarmed sprite and type 1 the melee sprite indexed by GetIndexAccordingToWeaponID; any other
    /// type leaves the sprite unchanged.
    /// </summary>
    private void SetMeleeWeapon()
    {
        if (IsControllable)
        {
            sound_melee.Play();
            if (listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 0)
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.unarmedInGameSprites[0];
            if (listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 1)
                characterWeapon.GetComponent<SpriteRenderer>().sprite =
                    gameManager.meleeWeaponsInGameSprites[
                        GetIndexAccordingToWeaponID(listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem
                            .GetItemID())];
        }
        else
        {
            sound_melee.Play();
            if (listOfCharacters[0].GetTypeOfWeapon() == 0)
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.unarmedInGameSprites[0];
            if (listOfCharacters[0].GetTypeOfWeapon() == 1)
                characterWeapon.GetComponent<SpriteRenderer>().sprite =
                    gameManager.meleeWeaponsInGameSprites[
                        GetIndexAccordingToWeaponID(listOfCharacters[0].EquipmentWeaponItem.GetItemID())];
        }
    }

    #endregion
}
