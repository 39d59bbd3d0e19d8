/*
 * Resolves attacks between character groups and plays their effects: zombie groups hitting
 * survivor groups or encampment defences, NPC survivor groups attacking the player up close or at
 * range, and thrown items used against zombies or NPCs. AttackCharacterSurvivorGroup is the zombie
 * entry point. It sends the attack to the defences when the target stands in a player encampment
 * that still has defence points, and otherwise to Functions_AttackCharacterSurvivorGroup. The NPC
 * entry points wrap their Functions_ counterparts and then refresh the selected player group's
 * info panel. Firearm visuals run as the SurvivorAttackFireArmAnimation coroutine, and most attack
 * paths end by calling UpdateCharacterGroup on the groups involved.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Gamelogic;
using Gamelogic.Grids;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Linq;
using System;


public partial class CharacterGroup : MonoBehaviour
{

    /// <summary>
    /// Coroutine that shows this group's weapon and animates one attack, either an unarmed swing or
    /// a firearm shot, facing the left or right side given by isMoveLeftOrRight. It holds canAction
    /// false from start to finish. It ends only after the weapon's tweens stop and a further 0.8 s
    /// of real time has passed, and then hides the weapon again.
    /// </summary>
    private IEnumerator SurvivorAttackFireArmAnimation(bool isMoveLeftOrRight, GameObject targetCharacterGroup, bool isSilenced)
    {
        // Set back to true only on the last line, so if the coroutine is stopped early, canAction
        // stays false.
        canAction = false;
        // Places the weapon sprite relative to the hex direction toward the target. A direction
        // with no case here keeps the previous position. The firearm branch below overwrites this
        // position with its own fixed offset, so these values only last in the unarmed branch.
        switch (GetDirectionOfTheMovementBetweenTwoPoins(currentPositionCell, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell))
        {
            case EnumsData.TYPE_OF_DIRECTION_POINTY.SIMPLE_RIGHT:
            characterWeapon.transform.localPosition = new Vector3(27.3f, 33.6f, 0);
            break;
            case EnumsData.TYPE_OF_DIRECTION_POINTY.SIMPLE_RIGHT_DOWN:
            characterWeapon.transform.localPosition = new Vector3(25.7f, 2.9f, 0);
            break;
            case EnumsData.TYPE_OF_DIRECTION_POINTY.SIMPLE_RIGHT_UP:
            characterWeapon.transform.localPosition = new Vector3(27.3f, -33.4f, 0);
            break;
            case EnumsData.TYPE_OF_DIRECTION_POINTY.SIMPLE_LEFT_DOWN:
            characterWeapon.transform.localPosition = new Vector3(-27.3f, -33.4f, 0);
            break;
            case EnumsData.TYPE_OF_DIRECTION_POINTY.SIMPLE__LEFT_UP:
            characterWeapon.transform.localPosition = new Vector3(-25.7f, 2.9f, 0);
            break;
            case EnumsData.TYPE_OF_DIRECTION_POINTY.SIMPLE__LEFT:
            characterWeapon.transform.localPosition = new Vector3(-27.3f, 33.6f, 0);
            break;
        }
        // Makes the weapon visible and resets its colour and scale, because the unarmed branch
        // fades the weapon to alpha 0 and grows it to 1.35. Without this reset, the next attack
        // would start invisible and enlarged.
        characterWeapon.GetComponent<SpriteRenderer>().enabled = true;
        characterWeapon.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterWeapon.transform.localScale = new Vector3(1, 1, 1);
        // The unarmed swing needs both the no-ammo flag and a player-controlled group, so a
        // non-controllable group always takes the firearm branch.
        if(frontCharacterDidNotHadAmmo && IsControllable == true)
        {
            characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.unarmedInGameSprites[0];
            sound_melee.Play();
            if (isMoveLeftOrRight)
            {
                // LEFT
                characterWeapon.GetComponent<SpriteRenderer>().color = new Color(189/255f, 144/255f, 124/255f);
                // Fades out and grows over 0.4 s. The WaitUntil at the end of the coroutine waits
                // on these weapon tweens.
                LeanTween.alpha(characterWeapon, 0, 0.4f);
                LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1), 0.4f).setEaseInCubic();
                // Resets the sprite to a zero-degree local rotation so the tilt below always
                // starts upright, even if an earlier tween was cut off.
                Quaternion targetRotation = Quaternion.AngleAxis(0, Vector3.zero);
                characterSprite.transform.localRotation = targetRotation;
               // Tilts 4 degrees about z over 0.2 s and back once. Base and shadow get the same
               // tween so all three layers move together; the right-hand branch uses -4 instead.
               LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                Quaternion targetRotation1 = Quaternion.AngleAxis(0, Vector3.zero);
                characterBase.transform.localRotation = targetRotation1;
               LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                Quaternion targetRotation2 = Quaternion.AngleAxis(0, Vector3.zero);
                characterShadow.transform.localRotation = targetRotation2;
               LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
            }
            else
            {
                // RIGHT
                characterWeapon.GetComponent<SpriteRenderer>().color = new Color(189/255f, 144/255f, 124/255f);
                LeanTween.alpha(characterWeapon, 0, 0.4f);
                LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1), 0.4f).setEaseInCubic();
               Quaternion targetRotation = Quaternion.AngleAxis(0, Vector3.zero);
                characterSprite.transform.localRotation = targetRotation;
               LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
                Quaternion targetRotation1 = Quaternion.AngleAxis(0, Vector3.zero);
                characterBase.transform.localRotation = targetRotation1;
               LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
               Quaternion targetRotation2 = Quaternion.AngleAxis(0, Vector3.zero);
                characterShadow.transform.localRotation = targetRotation2;
               LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
            }
        }
        else{
            // Firearm branch. The weapon sits at a fixed offset of (-20, 18.3) on the left or (20,
            // 18.3) on the right, whatever the hex direction was.
            if (isMoveLeftOrRight)
            {
                // LEFT
                characterWeapon.transform.localPosition = new Vector3(-20, 18.3f, 0);
                Quaternion targetRotation = Quaternion.AngleAxis(-3, new Vector3(0, 0, 3));
                // Player-controlled groups fire the front character's equipped weapon. Other
                // groups use the weapon from GetWeaponOfFirstFirearmHolder, so that method must
                // not return null here.
                int weaponID = 0;
                if(IsControllable == false)
                {
                    weaponID = GetWeaponOfFirstFirearmHolder().GetItemID();
                }
                else{
                    weaponID = listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetItemID();
                }
                // Each item ID selects a recoil tween and a left-side muzzle effect object. An ID
                // with no case gets neither, and the weapon keeps its current rotation.
                switch (weaponID)
                {
                    case 3000:
                        targetRotation = Quaternion.AngleAxis(0, new Vector3(0, 0, 0));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, -5), 0.2f).setLoopPingPong(1).setEaseInOutCirc();
                        // isSilenced is checked only for IDs 3000 and 3003. The other IDs activate
                        // their effect whether or not the weapon is silenced.
                        if(isSilenced == false)
                        {
                            handgunEffectLeft.SetActive(true);
                        }
                        break;
                    case 3001:
                        targetRotation = Quaternion.AngleAxis(-2, new Vector3(0, 0, 3));
                        characterWeapon.transform.localRotation = targetRotation;
                        // 3001 uses a short 0.1 s tween with four ping-pong loops, a rapid shake
                        // rather than the single 0.2 s kick used for 3000, 3002 and 3005.
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 2), 0.1f).setLoopPingPong(4).setEaseInOutCirc();
                        submachineGunffectLeft.SetActive(true);
                        break;
                    case 3002:
                        targetRotation = Quaternion.AngleAxis(0, new Vector3(0, 0, 0));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, -5), 0.2f).setLoopPingPong(1).setEaseInOutCirc();
                        shotgunffectLeft.SetActive(true);
                        break;
                    case 3003:    
                        targetRotation = Quaternion.AngleAxis(-2, new Vector3(0, 0, 3));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 2), 0.1f).setLoopPingPong(3).setEaseInOutCirc();
                        if(isSilenced == false)
                        {
                            assaultRifleffectLeft.SetActive(true);
                        }
                        break;
                    case 3004:
                        targetRotation = Quaternion.AngleAxis(-2, new Vector3(0, 0, 3));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 2), 0.1f).setLoopPingPong(3).setEaseInOutCirc();
                        AKRifleffectLeft.SetActive(true);
                        break;
                    case 3005:
                        targetRotation = Quaternion.AngleAxis(0, new Vector3(0, 0, 0));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, -5), 0.2f).setLoopPingPong(1).setEaseInOutCirc();
                        sniperRifleffectLeft.SetActive(true);
                        break;
                    case 3006:
                        targetRotation = Quaternion.AngleAxis(0, new Vector3(0, 0, 0));
                        characterWeapon.transform.localRotation = targetRotation;
                        // SetActive(true) on an object that is already active does nothing. So if
                        // the minigun particles are still playing, they are stopped and the object
                        // is switched off and on again so the effect starts over.
                        if(minigunEffectLeft.GetComponent<ParticleSystem>().isPlaying == true)
                        {
                            minigunEffectLeft.GetComponent<ParticleSystem>().Stop();
                            minigunEffectLeft.SetActive(false);
                            minigunEffectLeft.SetActive(true);
                        }
                        else
                        {
                            minigunEffectLeft.SetActive(true);
                        }
                        break;
                }
                // Same body tilt as the unarmed branch, applied after the weapon effect is chosen.
                Quaternion targetRotation1 = Quaternion.AngleAxis(0, Vector3.zero);
                characterSprite.transform.localRotation = targetRotation1;
               LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                Quaternion targetRotation2 = Quaternion.AngleAxis(0, Vector3.zero);
                characterBase.transform.localRotation = targetRotation2;
               LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
               Quaternion targetRotation3 = Quaternion.AngleAxis(0, Vector3.zero);
                characterShadow.transform.localRotation = targetRotation3;
               LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
            }
            else
            {
                // RIGHT
                characterWeapon.transform.localPosition = new Vector3(20f, 18.3f, 0);
                        Quaternion targetRotation = Quaternion.AngleAxis(3, new Vector3(0, 0, 3));
                int weaponID = 0;
                if(IsControllable == false)
                {
                    weaponID = GetWeaponOfFirstFirearmHolder().GetItemID();
                }
                else{
                    weaponID = listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetItemID();
                }
                // Same ID-to-effect mapping as on the left. Here too an unmatched ID plays no
                // recoil or effect.
                switch (weaponID)
                {
                    case 3000:
                        targetRotation = Quaternion.AngleAxis(0, new Vector3(0, 0, 0));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 5), 0.2f).setLoopPingPong(1).setEaseInOutCirc();
                        if(isSilenced == false)
                        {
                            handgunEffectRight.SetActive(true);
                        }
                        break;
                    case 3001:
                        targetRotation = Quaternion.AngleAxis(-2, new Vector3(0, 0, 2));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 3), 0.1f).setLoopPingPong(4).setEaseInOutCirc();
                        submachineGunEffectRight.SetActive(true);
                        break;
                    case 3002:
                        targetRotation = Quaternion.AngleAxis(0, new Vector3(0, 0, 0));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 5), 0.2f).setLoopPingPong(1).setEaseInOutCirc();
                        shotgunEffectRight.SetActive(true);
                        break;
                    case 3003: 
                        targetRotation = Quaternion.AngleAxis(-2, new Vector3(0, 0, 2));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 3), 0.1f).setLoopPingPong(3).setEaseInOutCirc();
                        if(isSilenced == false)
                        {
                            assaultRifleEffectRight.SetActive(true);
                        }
                        break;
                    case 3004:
                        targetRotation = Quaternion.AngleAxis(-2, new Vector3(0, 0, 2));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 3), 0.1f).setLoopPingPong(3).setEaseInOutCirc();
                        AKtRifleEffectRight.SetActive(true);
                        break;
                    case 3005:
                        targetRotation = Quaternion.AngleAxis(0, new Vector3(0, 0, 0));
                        characterWeapon.transform.localRotation = targetRotation;
                        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 5), 0.2f).setLoopPingPong(1).setEaseInOutCirc();
                        snipertRifleEffectRight.SetActive(true);
                        break;
                    case 3006:
                        targetRotation = Quaternion.AngleAxis(0, new Vector3(0, 0, 0));
                        characterWeapon.transform.localRotation = targetRotation;
                        // Same restart-by-toggle as the left minigun effect.
                        if(minigunEffectRight.GetComponent<ParticleSystem>().isPlaying == true)
                        {
                            minigunEffectRight.GetComponent<ParticleSystem>().Stop();
                            minigunEffectRight.SetActive(false);
                            minigunEffectRight.SetActive(true);
                        }
                        else
                        {
                            minigunEffectRight.SetActive(true);
                        }
                        break;
                }
                Quaternion targetRotation1 = Quaternion.AngleAxis(0, Vector3.zero);
                characterSprite.transform.localRotation = targetRotation1;
               LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
                Quaternion targetRotation2 = Quaternion.AngleAxis(0, Vector3.zero);
                characterBase.transform.localRotation = targetRotation2;
               LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
               Quaternion targetRotation3 = Quaternion.AngleAxis(0, Vector3.zero);
                characterShadow.transform.localRotation = targetRotation3;
               LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
            }
        }
        // Waits until no tween is left on the weapon. ID 3006 starts no weapon tween, so for it
        // this usually ends at once and only the fixed pause below remains.
        yield return new WaitUntil(() => !LeanTween.isTweening(characterWeapon));
        // Real-time wait, so Time.timeScale does not stretch or shorten it.
        yield return new WaitForSecondsRealtime(0.8f);
        characterWeapon.GetComponent<SpriteRenderer>().enabled = false;
        canAction = true;
        
    }

    /// <summary>
    /// Zombie group attacks a survivor group. Sound plays only when the target is
    /// player-controlled. If the target is inside a player encampment with defence points above
    /// zero, the zombies damage the defences and take damage back instead of reaching the
    /// survivors.
    /// </summary>
    public void AttackCharacterSurvivorGroup(GameObject targetCharacterGroup)
    {
        // Clears any pending heard-sound state on this zombie group once it commits to an attack.
        hasHeardSound = false;
        if(targetCharacterGroup.GetComponent<CharacterGroup>().IsControllable)
        {
            // Type value 5 gets the brute attack sound; every other zombie type gets the horde
            // sound.
            if(typeOfZombieGroupValue != 5)
            {
                PlayHordeAttackSound();
            }
            else
            {
                PlayZombieBruteAttackSound();
            }
        }
        // Both conditions are needed. An NPC group standing in an encampment is still attacked
        // directly.
        if(mapGenerator.IsInLocationPlayerEncampment(targetCharacterGroup) && targetCharacterGroup.GetComponent<CharacterGroup>().IsControllable)
        {
            GameObject thisEncampment = mapGenerator.GetLocationWithThePoint(targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
            if(thisEncampment.GetComponent<Location>().GetDefensePoints() > 0)
            {
                // Order matters: the defences are hit first, then the defence buildings roll
                // damage against this group.
                ZombieGroupAttackEncampmentDefenses(thisEncampment, targetCharacterGroup);
                ZombieGroupTakeDamageFromDefences(thisEncampment, targetCharacterGroup);
            }
            else
            {
                Functions_AttackCharacterSurvivorGroup(targetCharacterGroup);
            }
        }
        else
        {
            Functions_AttackCharacterSurvivorGroup(targetCharacterGroup);
        }
       

        // UPDATE FOR PLAYER UI
        if(mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
        {
            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
        
    }

    /// <summary>
    /// NPC survivor group attacks an adjacent survivor group, then refreshes the selected player
    /// group's panel.
    /// </summary>
    public void NPCGroupAttackSurvivorGroupNear (GameObject targetCharacterGroup)
    {
        Functions_AttackCharacterSurvivorGroupWithTheNPCGroupNear(targetCharacterGroup);

        // UPDATE FOR PLAYER UI
        if(mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
        {
            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
    }

    /// <summary>
    /// NPC survivor group shoots a survivor group from range, then refreshes the selected player
    /// group's panel.
    /// </summary>
    public void NPCGroupAttackSurvivorGroupAtRange (GameObject targetCharacterGroup)
    {
        Functions_AttackCharacterSurvivorGroupWithTheNPCGroupAtRange(targetCharacterGroup);

        // UPDATE FOR PLAYER UI
        if(mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
        {
            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
    }

    /// <summary>
    /// Direct zombie attack on a survivor group. It faces the target, sets up the attack, plays hit
    /// effects if this group is visible, and lets the target strike back. The return value of that
    /// counterattack is reported as kills, or as damage when this is a brute group.
    /// </summary>
    public void Functions_AttackCharacterSurvivorGroup(GameObject targetCharacterGroup)
    {
       // A true result is treated as the target lying to the left, so both sprites are mirrored
       // with flipX.
       bool isMoveLeftOrRight = IsMoveLeftOrRight(currentPositionCell, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
       if(isMoveLeftOrRight == true)
        {
            // left
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            //right
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
        }

        SetZombieWeapon();
        // Player targets get the horde or brute set-up, depending on whether the type value is 5.
        // NPC targets use a separate set-up.
        if(targetCharacterGroup.GetComponent<CharacterGroup>().IsControllable)
        {
            if(typeOfZombieGroupValue != 5)
            {
                SetZombieAttackSurvivor(targetCharacterGroup, false);
            }
            else
            {
                SetZombieBruteAttackSurvivor(targetCharacterGroup, false);
            }

        }
        else
        {
            SetZombieAttackNPCSurvivor(targetCharacterGroup);
        }

        // Hit effects and the attack animation run only when this group's sprite is active. The
        // damage exchange below runs either way.
        if(characterSprite.activeSelf)
        {
            targetCharacterGroup.GetComponent<CharacterGroup>().GetHitByZombieMelee(this.gameObject);
            targetCharacterGroup.GetComponent<CharacterGroup>().meleeHitEffect.SetActive(true);
            StartCoroutine(ZombieAttackAnimation
            (isMoveLeftOrRight, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell));
        }

        // Stays 0 for NPC targets, because their counterattack result is not kept.
        int damageDone = 0;

        if(targetCharacterGroup.GetComponent<CharacterGroup>().IsControllable)
        {
            // The target survivors' counterattack against this zombie group. Its return value
            // feeds the kill or damage reports below.
            damageDone = targetCharacterGroup.GetComponent<CharacterGroup>().SetSurvivorAttackZombie(this.gameObject) ;
        }
        else
        {

            targetCharacterGroup.GetComponent<CharacterGroup>().SetNPCSurvivorAttackZombie(this.gameObject) ;
        }

        targetCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(4);
        UpdateCharacterGroup(4);
       

        // Reports are made only for player targets. A brute group (type 5) gets damage taken and
        // returns early, while other zombie groups get kills.
        if(targetCharacterGroup.GetComponent<CharacterGroup>().IsControllable)
        {
            if(typeOfZombieGroupValue == 5) 
            {
               gameManager.SetDamageDoneToBruteZombieDefendind(damageDone);
                SetDamageOnThisChar(damageDone);
                return;
            }
            else if(targetCharacterGroup.GetComponent<CharacterGroup>().IsControllable) 
            {

                SetKillOnThisChar(damageDone);
                gameManager.SetKilledZombiesDefendingConsoleMessage(damageDone);
            }
        }

    }

    /// <summary>
    /// NPC group attacks an adjacent survivor group. The front character (index 0) decides between
    /// a melee swing and a firearm shot. The target's counterattack damage is recorded on this
    /// group, and actionPoints is set to 2 at the end.
    /// </summary>
    public void Functions_AttackCharacterSurvivorGroupWithTheNPCGroupNear(GameObject targetCharacterGroup)
    {
        hasHeardSound = false;
       bool isMoveLeftOrRight = IsMoveLeftOrRight(currentPositionCell, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
       if(isMoveLeftOrRight == true)
        {
            // left
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            //right
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
        }

        SetNPCGroupAttackSurvivorPlayer(targetCharacterGroup, false);
        // Only listOfCharacters[0] is checked, so the list must not be empty. Anything other than
        // MELEE is treated as a firearm with EquipmentWeaponItem set.
        if(listOfCharacters[0].GetTypeOfWeapon() == EnumsData.TYPE_OF_WEAPON.MELEE)
        {
            SetMeleeWeapon();
            targetCharacterGroup.GetComponent<CharacterGroup>().GetHitByMelee(this.gameObject);
            targetCharacterGroup.GetComponent<CharacterGroup>().meleeHitEffect.SetActive(true);
            targetCharacterGroup.GetComponent<CharacterGroup>().SetBloodEffect();
            StartCoroutine(SurvivorAttackAnimation(isMoveLeftOrRight, targetCharacterGroup));
        }
        else 
        {
            // The firearm branch also calls GetHitByMelee on the target, then adds a firearm hit
            // effect chosen by the weapon's item ID.
            SetFireArmWeapon(listOfCharacters[0].EquipmentWeaponItem, 0);
            targetCharacterGroup.GetComponent<CharacterGroup>().GetHitByMelee(this.gameObject);
            targetCharacterGroup.GetComponent<CharacterGroup>().SetFireArmHit(listOfCharacters[0].EquipmentWeaponItem.GetItemID());
            StartCoroutine(SurvivorAttackFireArmAnimation(isMoveLeftOrRight, targetCharacterGroup, 
            listOfCharacters[0].EquipmentWeaponItem.GetIsSilenced()));
        }

        // The target's counterattack on this NPC group. The result is applied to this group
        // through SetDamageOnThisChar before both groups refresh.
        int damageDone = 
        targetCharacterGroup.GetComponent<CharacterGroup>().SetSurvivorAttackNPCSurvivor(this.gameObject);
        targetCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        SetDamageOnThisChar(damageDone);
        UpdateCharacterGroup(0);
        actionPoints = 2;
    }

    /// <summary>
    /// Ranged NPC attack. It uses the weapon of the first firearm holder for the visuals and
    /// effects. Unlike the near attack, it applies no counterattack damage, and it refreshes the
    /// target with argument 1 instead of 0.
    /// </summary>
    public void Functions_AttackCharacterSurvivorGroupWithTheNPCGroupAtRange(GameObject targetCharacterGroup)
    {
        hasHeardSound = false;
       bool isMoveLeftOrRight = IsMoveLeftOrRight(currentPositionCell, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
       if(isMoveLeftOrRight == true)
        {
            // left
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            //right
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
        }

        
        SetNPCGroupAttackSurvivorPlayerAtRange(targetCharacterGroup, false);
        // GetWeaponOfFirstFirearmHolder is called three times here, so it must return a weapon
        // each time; a null result would throw on the item access.
        SetFireArmWeapon(GetWeaponOfFirstFirearmHolder(), 0);
        targetCharacterGroup.GetComponent<CharacterGroup>().GetHitByMelee(this.gameObject);
        targetCharacterGroup.GetComponent<CharacterGroup>().SetFireArmHit(GetWeaponOfFirstFirearmHolder().GetItemID());
        StartCoroutine(SurvivorAttackFireArmAnimation(isMoveLeftOrRight, targetCharacterGroup, 
        GetWeaponOfFirstFirearmHolder().GetIsSilenced()));
        targetCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(1);
        UpdateCharacterGroup(0);
        actionPoints = 2;

    }

    /// <summary>
    /// Each defence building present in the encampment rolls once per zombie in this group.
    /// Ordinary zombies are killed outright on a hit. A brute group (type 5) instead has its first
    /// character hit for random damage with no removal. Each building's result is reported
    /// separately, and the kill totals are stored on the encampment.
    /// </summary>
    public void ZombieGroupTakeDamageFromDefences(GameObject thisEncampment, GameObject targetCharacterGroup)
    {

        // numberOfZombiesKilled totals ordinary kills across all three buildings for the global
        // count. Each block's local numberOfZombikesKilled holds kills, or brute damage, for that
        // building's message only.
        int randomChance = 0;
        int numberOfZombiesKilled = 0;

        if(thisEncampment.GetComponent<Location>().GetHasThisBuilding(4))
        {
            int numberOfZombikesKilled = 0;
            // A kill removes index 0 and steps i back, so each roll shrinks (Count - i) by exactly
            // one. Example: 5 zombies with kills on rolls 2 and 4 still means 5 rolls, and 3
            // zombies remain.
            for (int i = 0; i < GetListOfCharacters().Count; i++)
            {
                // Integer Range(0, 10) yields 0 to 9.
                randomChance = UnityEngine.Random.Range(0, 10);
                    
                    if(typeOfZombieGroupValue != 5)
                    {
                        // Values 5 or 7 give a kill chance of 2 in 10 per zombie.
                        if(randomChance == 5 || randomChance == 7)
                        {
                            // The killed zombie takes 6 damage before it is removed from the list.
                            GetListOfCharacters()[0].GetHit(6);
                            GetListOfCharacters().RemoveAt(0);
                            i--;
                            numberOfZombikesKilled++;
                            numberOfZombiesKilled++;
                        }
                    }
                    else
                    {
                        // Values 0 to 4 give a brute hit chance of 5 in 10, dealing 10 to 29
                        // damage, always to index 0.
                        if(randomChance == 0 || randomChance == 1 || randomChance == 2 || randomChance == 3  || randomChance == 4)
                        {
                            int damageDone = UnityEngine.Random.Range(10, 30);
                            GetListOfCharacters()[0].GetHit(damageDone);
                            numberOfZombikesKilled += damageDone;
                        }
                    }
                   

            }
            // Brute damage is always reported, even when it is 0. Ordinary kills are reported, and
            // added to the encampment's counter, only when at least one zombie died.
            if(typeOfZombieGroupValue == 5)
            {
                gameManager.SetMessageZombieBruteTookDamage(numberOfZombikesKilled, EnumsData.INDEX_TYPE_OF_BUILDING_DEFENCE.SPIKED_WALL);
            }
            else if(numberOfZombikesKilled != 0)
            {
                gameManager.SetMessageZombiesKilledByDefence(numberOfZombikesKilled, EnumsData.INDEX_TYPE_OF_BUILDING_DEFENCE.SPIKED_WALL);
                thisEncampment.GetComponent<Location>().SetSpikedKills(thisEncampment.GetComponent<Location>().GetSpikedWallKills() + numberOfZombikesKilled);
            } 
        }
        if(thisEncampment.GetComponent<Location>().GetHasThisBuilding(6))
        {

            int numberOfZombikesKilled = 0;
            for (int i = 0; i < GetListOfCharacters().Count; i++)
            {
                // BUFF and DEBUFF if the location has an electrician
                if(HasAnElectrician())
                {
                    randomChance = UnityEngine.Random.Range(0, 5);
                }
                else
                {
                    randomChance = UnityEngine.Random.Range(0, 10);
                }

                if(typeOfZombieGroupValue != 5)
                {
                    if(randomChance == 0 || randomChance == 1)
                    {
                        GetListOfCharacters()[0].GetHit(6);
                        GetListOfCharacters().RemoveAt(0);
                        i--;
                        numberOfZombikesKilled++;
                        numberOfZombiesKilled++;
                    }
                }
                else if(typeOfZombieGroupValue == 5)
                {
                    // Brute hits here deal 30 to 59 damage.
                    if(randomChance == 0 || randomChance == 1 || randomChance == 2 || randomChance == 3  || randomChance == 4)
                    {
                        int damageDone = UnityEngine.Random.Range(30, 60);
                        GetListOfCharacters()[0].GetHit(damageDone);
                        numberOfZombikesKilled += damageDone;
                    }
                }
                   

            }
             if(typeOfZombieGroupValue == 5)
            {
                gameManager.SetMessageZombieBruteTookDamage(numberOfZombikesKilled, EnumsData.INDEX_TYPE_OF_BUILDING_DEFENCE.ELECTRIC_FENCE);
            }
            else if(numberOfZombikesKilled != 0)
            {
                gameManager.SetMessageZombiesKilledByDefence(numberOfZombikesKilled, EnumsData.INDEX_TYPE_OF_BUILDING_DEFENCE.ELECTRIC_FENCE);
                thisEncampment.GetComponent<Location>().SetElectricFenceKills(thisEncampment.GetComponent<Location>().GetElectricFenceKills() + numberOfZombikesKilled);
                
            }
        }
        if(thisEncampment.GetComponent<Location>().GetHasThisBuilding(7))
        {
            int numberOfZombikesKilled = 0;
            for (int i = 0; i < GetListOfCharacters().Count; i++)
            {
                randomChance = UnityEngine.Random.Range(0, 10);

                    if(typeOfZombieGroupValue != 5)
                    {
                        // Only value 0 kills, a 1 in 10 chance per zombie.
                        if(randomChance == 0)
                        {
                            GetListOfCharacters()[0].GetHit(6);
                            GetListOfCharacters().RemoveAt(0);
                            i--;
                            numberOfZombikesKilled++;
                            numberOfZombiesKilled++;
                        }
                    }
                    else if(typeOfZombieGroupValue == 5)
                    {
                        // Values 0 or 2 give a brute hit chance of 2 in 10, dealing 10 to 19
                        // damage.
                        if(randomChance == 0 || randomChance == 2)
                        {
                            int damageDone = UnityEngine.Random.Range(10, 20);
                            GetListOfCharacters()[0].GetHit(damageDone);
                            numberOfZombikesKilled += damageDone;
                        }
                    }
                   

            }
            if(typeOfZombieGroupValue == 5)
            {
                gameManager.SetMessageZombieBruteTookDamage(numberOfZombikesKilled, EnumsData.INDEX_TYPE_OF_BUILDING_DEFENCE.TRAP);
            }
            else if(numberOfZombikesKilled != 0)
            {
                gameManager.SetMessageZombiesKilledByDefence(numberOfZombikesKilled, EnumsData.INDEX_TYPE_OF_BUILDING_DEFENCE.TRAP);
                thisEncampment.GetComponent<Location>().SetTrapKills(thisEncampment.GetComponent<Location>().GetTrapKills() + numberOfZombikesKilled);
                
            }
        }
        
        // Only ordinary kills go into the global total; damage dealt to a brute never adds to it.
        gameManager.AddCountToTotalZombiesKilled(numberOfZombiesKilled);
        UpdateCharacterGroup(0);
    }

    /// <summary>
    /// Zombie group strikes an encampment's defences instead of its survivors. It faces the target,
    /// damages the defences in proportion to numberOfZombies (brute groups use their own damage
    /// method), triggers the location's hit reaction, and plays the zombie attack animation.
    /// </summary>
    public void ZombieGroupAttackEncampmentDefenses(GameObject thisEncampment, GameObject targetCharacterGroup)
    {
        bool isMoveLeftOrRight = IsMoveLeftOrRight(currentPositionCell, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
       if(isMoveLeftOrRight == true)
        {
            // left
            characterSprite.GetComponent<SpriteRenderer>().flipX = true;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            //right
            characterSprite.GetComponent<SpriteRenderer>().flipX = false;
            characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
        }

        SetZombieWeapon();
        if(typeOfZombieGroupValue != 5)
        {
            thisEncampment.GetComponent<Location>().DamageDefences(numberOfZombies);
        }
        else
        {
            thisEncampment.GetComponent<Location>().DamageDefencesZombieBrute(numberOfZombies);
        }
        thisEncampment.GetComponent<Location>().GetHitByZombies();
       StartCoroutine(ZombieAttackAnimation
            (isMoveLeftOrRight, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell));
    }

    /// <summary>
    /// Spends the thrown item's damage pool on the target zombie group front to back. The return
    /// value is the number of zombies killed, or the accumulated damage when the target is a brute
    /// group (type 5).
    /// </summary>
    public int SetThrowableItemSurvivorAttackZombie(GameObject targetCharacterZombieGroup)
    {
       
        int totalDamageDone = 0;
        int numberOfZombiesKilled = 0;
        // A pool of zero or less skips the loop, so nothing is killed and 0 is returned.
        int numberOfThrowableItemQuantity = GetThrowableDamageBeingUse();
            while(numberOfThrowableItemQuantity > 0)
            {
                if(targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count > 0)
                {
                    // Example: pool 10 against zombies with 4, 4, 4 health. The first two die
                    // (pool 10 to 6 to 2), and the third takes 2 damage and survives. That is 2
                    // kills, and totalDamageDone becomes 10 + 6 + 2 = 18, because each kill adds
                    // the whole remaining pool.
                    int zombieCurrentHealth = targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth;
                    // Destroy that zombie
                    if(numberOfThrowableItemQuantity >= zombieCurrentHealth)
                    {

                        // The zombie takes 6 damage before removal, and the pool drops by its
                        // health, not by 6.
                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(6);
                        totalDamageDone += numberOfThrowableItemQuantity;
                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
                        numberOfZombiesKilled++;
                        numberOfThrowableItemQuantity -= zombieCurrentHealth;
                    }
                    // lower health from the first zombie
                    else
                    {
                        // The leftover pool is too small to kill outright. It is applied in full
                        // and the loop ends. The zombie is removed only if GetHit brought its
                        // health to 0 or below.
                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(numberOfThrowableItemQuantity);
                        totalDamageDone += numberOfThrowableItemQuantity;
                        if(targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
                        {
                            targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
                            numberOfZombiesKilled++;
                        }
                        numberOfThrowableItemQuantity = 0;
                    }
                   
                }
                else
                {
        
                    // The target group is empty, so any remaining pool is discarded.
                    numberOfThrowableItemQuantity = 0;
                    break;
                }
                
            }
            gameManager.AddCountToTotalZombiesKilled(numberOfZombiesKilled);
            
            // check if it made noise
            hasMadeNoise = true;
            // hasMadeNoise is set true just before this check, so every throw alerts zombies to
            // the target's cell. The flag is cleared again afterwards.
            if(hasMadeNoise == true)
            {
                mapGenerator.SetZombiesHeardNoiseTo(targetCharacterZombieGroup.GetComponent<CharacterGroup>().currentPositionCell);
            }
            hasMadeNoise = false;
            // The caller gets damage for a brute target and a kill count for everything else.
            if(targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
            {
                return totalDamageDone;
            }
            else
            {
                return numberOfZombiesKilled;
            }
    }

    /// <summary>
    /// Splits a thrown item's damage among a random number of the target's alive characters, with
    /// each hit after the first doing half the previous one. It returns the summed damage, counts
    /// kills, and marks the noise for both zombies and the target group.
    /// </summary>
    public int SetThrowableItemSurvivorAttackNPC(GameObject targetCharacterGroup)
    {
       
        int totalDamageDone = 0;
        int numberOfCharacterKilled = 0;
        int numberOfThrowableItemQuantity = GetThrowableDamageBeingUse();

       
        // Integer division needs at least one alive character; with none it throws a
        // divide-by-zero exception. Example: pool 20 over 3 alive characters gives 6 per
        // character.
        int itemDamageForEachNPC = numberOfThrowableItemQuantity / 
        targetCharacterGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count;

        // Picks between 1 and the alive count inclusive, so at least one character is always hit.
        int numberOfNPCCanGetHit = UnityEngine.Random.Range(1, targetCharacterGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count + 1);
        int counter = 0;
        List<CharacterStats> tempListOfCharacters = targetCharacterGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters();
        // Shuffling makes the hit characters a random subset, and the order decides who gets the
        // larger early hits.
        tempListOfCharacters.Shuffle();
        while(counter < numberOfNPCCanGetHit)
        {
            tempListOfCharacters[counter].GetHit(itemDamageForEachNPC);
            
            // Only health exactly 0 counts as a kill; a character whose health goes below 0 is not
            // counted.
            if(tempListOfCharacters[counter].currentHealth == 0)
            {
                numberOfCharacterKilled++;

            }
            totalDamageDone += itemDamageForEachNPC;
            counter++;

            // Halves per hit, with a floor of 1. Example: pool 20 with 3 alive, all hit, gives 6,
            // 3, 1 for a total of 10. Pool 2 with 3 alive starts at 0, so the first hit does 0 and
            // every later hit does 1.
            itemDamageForEachNPC /= 2;
            if(itemDamageForEachNPC <= 0)
            {
                itemDamageForEachNPC = 1;
            }
        }

        // if has killed a character
        gameManager.AddCountToTotalCharactersKilled(numberOfCharacterKilled);
        // LostCharacterMember is called once no matter how many characters died.
        if(numberOfCharacterKilled > 0)
        {
            targetCharacterGroup.GetComponent<CharacterGroup>().LostCharacterMember(this.gameObject);
        }

        // check if it made noise
        hasMadeNoise = true;
        // Always runs for the same reason as in the zombie version. The target group also records
        // this attacker's cell as the point where it heard the sound.
        if(hasMadeNoise == true)
        {
            mapGenerator.SetZombiesHeardNoiseTo(targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
            targetCharacterGroup.GetComponent<CharacterGroup>().pointWithSound = currentPositionCell;
            targetCharacterGroup.GetComponent<CharacterGroup>().hasHeardSound = true;
        }
        hasMadeNoise = false;
        return totalDamageDone;
    }
}
