/*
 * Drives how a character group looks and sounds in combat: weapon sprites and sounds, placing a
 * proximity mine on its own cell, flying a thrown item to a target cell, and short tilt animations
 * when the group attacks or takes a melee hit. Firearm sprites are looked up through
 * GetIndexAccordingToWeaponID, which maps the 2000–2006 and 3000–3006 ID series onto the same
 * indices 0–6. Positions come from currentPositionCell and the grid returned by
 * mapGenerator.GetGrid(). The attack coroutines clear canAction at their start and set it back
 * only after the weapon tweens end and a short real-time pause passes, so canAction stays false
 * for the whole animation.
 */
using Gamelogic.Grids;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class CharacterGroup : MonoBehaviour
{
    /// <summary>
    /// Uses no item data: it plays the melee sound and shows the first unarmed sprite.
    /// </summary>
    private void SetUnnamedWeapon()
    {
        sound_melee.Play();
        characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.unarmedInGameSprites[0];
    }

    /// <summary>
    /// Puts a mine on the cell the group stands on: it shows the cell's mine object and sets its
    /// flag, takes one mine from the group, refreshes the info panel, saves the cell by its
    /// numberInGrid, and shows the message. The panel refresh comes after Remove1ProxMine, so the
    /// panel shows the count after the mine is used.
    /// </summary>
    public void SetMine()
    {
        // The visible mine object and the hasProxMine flag are set separately, so both lines are
        // needed to keep the look and the state in step.
        mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().proxMine.SetActive(true);
        mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().hasProxMine = true;

        Remove1ProxMine();

        gameManager.ShowAndRefreshCharacterGroupInfo(this.gameObject);
        // Runs after hasProxMine is set, so the cell is saved with the change already made.
        mapGenerator.SaveTileObject(mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().numberInGrid);
        SetMineSetMessageOnChar();
    }

    /// <summary>
    /// IDs 101 and 102 pick the first and second throwable sprites. Any other ID leaves the last
    /// sprite in place but still starts the throw. StartCoroutine returns at once, so the caller
    /// does not wait for the throw to land.
    /// </summary>
    private void SetThrowableItemWeapon(int weaponID, PointyHexPoint thisPoint)
    {
        if (weaponID == 101)
        {
            characterTrowableItem.GetComponent<SpriteRenderer>().sprite = throwableItemsSprites[0];
        }
        if (weaponID == 102)
        {
            characterTrowableItem.GetComponent<SpriteRenderer>().sprite = throwableItemsSprites[1];
        }
        // The aim point is the target cell's position raised 30 units on y.
        Vector3 targetLocation = mapGenerator.GetGrid()[thisPoint].transform.position + new Vector3(0, 30, 0);
        StartCoroutine(ThrowHEat(targetLocation, thisPoint, weaponID));
    }

    /// <summary>
    /// Animates one throw: it puts the item back on the character, plays the throw sound for the
    /// ID, and moves it along a curve to the target. When the move ends it plays the explosion
    /// sound, turns on the target cell's effect and hides the item. The flight takes 0.12 s per
    /// cell of distance; for example, a target 5 cells away gives 0.6 s.
    /// </summary>
    private IEnumerator ThrowHEat(Vector3 targetLocation, PointyHexPoint thisPoint, int weaponID)
    {
        // Resets the local position so every throw starts at the character, not where the last
        // throw ended.
        characterTrowableItem.transform.localPosition = new Vector2(0, 0);
        // Distance counted in cells between the group and the target; it sets the flight time.
        int distanceToTarget = mapGenerator.RealDistanceFromPoints(currentPositionCell, thisPoint);

        if (weaponID == 101)
        {
            gameManager.grenadeThrowSound.Play();
        }
        if(weaponID == 102)
        {
            gameManager.molotovThrowSound.Play();
        }

        characterTrowableItem.SetActive(true);
        // A four-point cubic Bezier: the item's start, two control points from GetFirstBezierPoint
        // and GetSecondBezierPoint (both passed 3), and the raised target point.
        LTBezierPath ltPath = new LTBezierPath(new Vector3[] { characterTrowableItem.transform.position, GetFirstBezierPoint(characterTrowableItem.transform.position, targetLocation, 3), GetSecondBezierPoint(characterTrowableItem.transform.position, targetLocation, 3), targetLocation });
        // Passing false to setOrientToPath2d stops the sprite from turning to follow the curve.
        LeanTween.move(characterTrowableItem, ltPath.pts, 0.12f * distanceToTarget).setOrientToPath2d(false);
        // Holds the explosion back until the item's move tween has finished.
        yield return new WaitUntil(() => !LeanTween.isTweening(characterTrowableItem));

        // The explosion effect objects are only turned on here; nothing in this method turns them
        // off.
        if (weaponID == 101)
        {
            gameManager.grenadeExplosionSound.Play();
            mapGenerator.GetGrid()[thisPoint].GetComponent<WalkableNodeCell>().GrenadeExplosionEffect.SetActive(true);
        }
        if (weaponID == 102)
        {
            gameManager.molotovExplosionSound.Play();
            mapGenerator.GetGrid()[thisPoint].GetComponent<WalkableNodeCell>().MolotovExplosionEffect.SetActive(true);
        }

        // Hidden after landing so the item only shows while it is in flight.
        characterTrowableItem.SetActive(false);
        // Adds half a second before the coroutine ends, after the item is already hidden.
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Shows the firearm sprite for itemWeapon and, in most cases, plays its sound. A controllable
    /// group skips the sound while frontCharacterDidNotHadAmmo is true; any other group always
    /// plays it. In both branches the normal sprite is set first and then replaced by a silenced
    /// one when mod slot 2 is 1 and the ID is 3000 or 3003.
    /// </summary>
    private void SetFireArmWeapon(Item itemWeapon, int characterIndex)
    {
        if (IsControllable == true)
        {
            // The empty branch is how the sound gets skipped.
            if (frontCharacterDidNotHadAmmo) { }
            else
            {
                SetSoundWeapon(itemWeapon);
            }
            characterWeapon.GetComponent<SpriteRenderer>().sprite =
            gameManager.firearmWeaponsInGameSprites[GetIndexAccordingToWeaponID(itemWeapon.GetItemID())];

            // The silenced sprite overwrites the normal one. For example, ID 3003 with
            // GetMods()[2] == 1 first gets firearm sprite 3 and then silenced sprite 1.
            if (itemWeapon.GetMods()[2] == 1 && itemWeapon.GetItemID() == 3000)
            {
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.silencedFirearmsInGameSprites[0];
            }
            if (itemWeapon.GetMods()[2] == 1 && itemWeapon.GetItemID() == 3003)
            {
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.silencedFirearmsInGameSprites[1];
            }
        }
        else
        {
            SetSoundWeapon(itemWeapon);
            characterWeapon.GetComponent<SpriteRenderer>().sprite =
            gameManager.firearmWeaponsInGameSprites[GetIndexAccordingToWeaponID(itemWeapon.GetItemID())];
            if (itemWeapon.GetMods()[2] == 1 && itemWeapon.GetItemID() == 3000)
            {
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.silencedFirearmsInGameSprites[0];
            }
            if (itemWeapon.GetMods()[2] == 1 && itemWeapon.GetItemID() == 3003)
            {
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.silencedFirearmsInGameSprites[1];
            }
        }
    }

    /// <summary>
    /// Maps 2000+n and 3000+n to n for n from 0 to 6, so both series share one sprite array. Any
    /// other ID gives 0, the same as 2000 or 3000; for example, 3004 gives 4 and 2010 gives 0.
    /// </summary>
    private int GetIndexAccordingToWeaponID(int weaponID)
    {
        switch (weaponID)
        {

            case 2000:
                return 0;
            case 2001:
                return 1;
            case 2002:
                return 2;
            case 2003:
                return 3;
            case 2004:
                return 4;
            case 2005:
                return 5;
            case 2006:
                return 6;
            case 3000:
                return 0;
            case 3001:
                return 1;
            case 3002:
                return 2;
            case 3003:
                return 3;
            case 3004:
                return 4;
            case 3005:
                return 5;
            case 3006:
                return 6;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Tilts the sprite, base and shadow by 6 degrees about z for 0.15 s and back. The sign is -6
    /// when IsMoveLeftOrRight is true for this cell and the attacker's, and +6 otherwise.
    /// </summary>
    public void GetHitByMelee(GameObject thisAttackCharacterGroup)
    {
        bool isMoveLeftOrRight = IsMoveLeftOrRight(this.currentPositionCell, thisAttackCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

        // Skips the whole tilt if characterSprite is still tweening, so hits that come close
        // together do not pile up rotations.
        if (!LeanTween.isTweening(characterSprite))
        {
            if (isMoveLeftOrRight)
            {
                // Rotation is reset before each tween so the tilt starts from the same pose each
                // time.
                characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
                characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
                characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
            }
            else
            {
                characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
                characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
                characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
            }
        }
    }

    /// <summary>
    /// Returns 0–5 for the six hex neighbours in the order NorthEast, East, SouthEast, SouthWest,
    /// West, NorthWest. For example, pointB equal to pointA plus West gives 4.
    /// </summary>
    private int GetDirectionOfTheMovementBetweenTwoPoins(PointyHexPoint pointA, PointyHexPoint pointB)
    {
        if ((pointA + PointyHexPoint.NorthEast).Equals(pointB))
        { return 0; }
        else if ((pointA + PointyHexPoint.East).Equals(pointB))
        { return 1; }
        else if ((pointA + PointyHexPoint.SouthEast).Equals(pointB))
        { return 2; }
        else if ((pointA + PointyHexPoint.SouthWest).Equals(pointB))
        { return 3; }
        else if ((pointA + PointyHexPoint.West).Equals(pointB))
        { return 4; }
        else if ((pointA + PointyHexPoint.NorthWest).Equals(pointB))
        { return 5; }

        // A point that is not a neighbour, or the same point, also gives 0, the same result as
        // NorthEast.
        return 0;
    }

    /// <summary>
    /// Melee attack animation. It turns actions off, puts the weapon sprite next to the side that
    /// faces the target, and resets its look. It reads the weapon type from the first character, or
    /// from the front character when the group is controllable. Type 0 gives a tinted puff that
    /// fades and grows; any other type gives a swing. The body tilts 4 degrees for both. It ends by
    /// hiding the weapon and turning actions back on.
    /// </summary>
    IEnumerator SurvivorAttackAnimation(bool isMoveLeftOrRight, GameObject targetCharacterGroup)
    {
        canAction = false;

        // The direction index chooses the weapon offset below.
        int peakWeaponIndex = GetDirectionOfTheMovementBetweenTwoPoins(this.currentPositionCell, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

        // Directions 0–2 use positive x and 3–5 the same values with x negated. North gives y
        // about 33.6, east and west 2.9, and south -33.4.
        switch (peakWeaponIndex)
        {
            case 0:
                this.characterWeapon.transform.localPosition = new Vector3(27.3f, 33.6f, 0);
                break;
            case 1:
                this.characterWeapon.transform.localPosition = new Vector3(25.7f, 2.9f, 0);
                break;
            case 2:
                this.characterWeapon.transform.localPosition = new Vector3(27.3f, -33.4f, 0);
                break;
            case 3:
                this.characterWeapon.transform.localPosition = new Vector3(-27.3f, -33.4f, 0);
                break;
            case 4:
                this.characterWeapon.transform.localPosition = new Vector3(-25.7f, 2.9f, 0);
                break;
            case 5:
                this.characterWeapon.transform.localPosition = new Vector3(-27.3f, 33.6f, 0);
                break;
        }

        // Undoes what the last attack left behind, such as alpha 0, scale 1.35 or a turned weapon,
        // so each attack starts the same.
        characterWeapon.GetComponent<SpriteRenderer>().enabled = true;
        characterWeapon.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
        characterWeapon.transform.localScale = new Vector3(1, 1, 1);
        int currentWeaponIndex = 0;
        // Only a controllable group reads the front character's weapon type; any other group
        // always reads index 0.
        if (IsControllable == false)
        {
            currentWeaponIndex = listOfCharacters[0].GetTypeOfWeapon();
        }
        else if (IsControllable == true)
        {
            currentWeaponIndex = listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon();
        }
        // Type 0 gets the same fade-and-grow effect as SurvivorAttackAnimationUnarmed.
        if (currentWeaponIndex == 0)
        {
            // Here true tilts the body +4, the opposite sign to the -6 that GetHitByMelee uses for
            // true.
            if (isMoveLeftOrRight)
            {
                characterWeapon.GetComponent<SpriteRenderer>().color = new Color(189f / 255, 144f / 255, 124f / 255);
                LeanTween.alpha(characterWeapon, 0, 0.4f);
                LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1), 0.4f).setEaseInCubic();
                characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
            }
            else
            {
                characterWeapon.GetComponent<SpriteRenderer>().color = new Color(189f / 255, 144f / 255, 124f / 255);
                LeanTween.alpha(characterWeapon, 0, 0.4f);
                LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1), 0.4f).setEaseInCubic();
                characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
                characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
                characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
            }
        }
        else
        {
            if (isMoveLeftOrRight)
            {
                // The weapon starts turned one way and swings toward 60 degrees and back.
                characterWeapon.transform.localRotation = Quaternion.AngleAxis(-20, new Vector3(0, 0, 20));
                LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 60), 0.25f).setLoopPingPong(1).setEaseInOutCirc();
                characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
            }
            else
            {
                characterWeapon.transform.localRotation = Quaternion.AngleAxis(20, new Vector3(0, 0, 20));
                LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, -60), 0.25f).setLoopPingPong(1).setEaseInOutCirc();
                characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
                characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
                characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
            }
        }
        // Waits only on the weapon's tweens; the body tweens are not checked.
        yield return new WaitUntil(() => !LeanTween.isTweening(characterWeapon));
        // Real time, so the pause is not scaled by Time.timeScale.
        yield return new WaitForSecondsRealtime(0.1f);
        characterWeapon.GetComponent<SpriteRenderer>().enabled = false;
        // Actions are turned back on only after the weapon sprite is hidden.
        canAction = true;
    }

    /// <summary>
    /// Same setup and timing as SurvivorAttackAnimation, but it never reads the weapon type and
    /// always uses the fade-and-grow effect.
    /// </summary>
    IEnumerator SurvivorAttackAnimationUnarmed(bool isMoveLeftOrRight, GameObject targetCharacterGroup)
    {
        canAction = false;

        int peakWeaponIndex = GetDirectionOfTheMovementBetweenTwoPoins(this.currentPositionCell, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

        switch (peakWeaponIndex)
        {
            case 0:
                this.characterWeapon.transform.localPosition = new Vector3(27.3f, 33.6f, 0);
                break;
            case 1:
                this.characterWeapon.transform.localPosition = new Vector3(25.7f, 2.9f, 0);
                break;
            case 2:
                this.characterWeapon.transform.localPosition = new Vector3(27.3f, -33.4f, 0);
                break;
            case 3:
                this.characterWeapon.transform.localPosition = new Vector3(-27.3f, -33.4f, 0);
                break;
            case 4:
                this.characterWeapon.transform.localPosition = new Vector3(-25.7f, 2.9f, 0);
                break;
            case 5:
                this.characterWeapon.transform.localPosition = new Vector3(-27.3f, 33.6f, 0);
                break;
        }

        characterWeapon.GetComponent<SpriteRenderer>().enabled = true;
        characterWeapon.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);
        characterWeapon.transform.localScale = new Vector3(1, 1, 1);

        // True tilts +4 and false -4, the same signs as the armed version.
        if (isMoveLeftOrRight)
        {
            characterWeapon.GetComponent<SpriteRenderer>().color = new Color(189f / 255, 144f / 255, 124f / 255);
            LeanTween.alpha(characterWeapon, 0, 0.4f);
            LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1), 0.4f).setEaseInCubic();
            characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
            characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
            characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
        }
        else
        {
            characterWeapon.GetComponent<SpriteRenderer>().color = new Color(189f / 255, 144f / 255, 124f / 255);
            LeanTween.alpha(characterWeapon, 0, 0.4f);
            LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1), 0.4f).setEaseInCubic();
            characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
            characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
            characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
        }

        // Waits on the weapon's fade and scale tweens, then a real-time 0.1 s, before hiding the
        // sprite and turning actions back on.
        yield return new WaitUntil(() => !LeanTween.isTweening(characterWeapon));
        yield return new WaitForSecondsRealtime(0.1f);
        characterWeapon.GetComponent<SpriteRenderer>().enabled = false;
        canAction = true;
    }
}
