/*
 * Rebuilds the character-group side panel from one group object each time it is called. It first
 * fills one listing card per group member (portrait, health and hunger bars, infection warning,
 * level-point badge and current job label), with dead or leaving members drawn greyed out. Then it
 * fills the corner summary (member count, front portrait, attack, action points, throwables) and
 * sets whether the next-turn button blinks, which may start the automatic turn coroutine. Last, it
 * shows only the action buttons that fit the group's current map cell, grows the button panel to
 * fit them, and marks the group's destination cell if it has one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Reads everything from the CharacterGroup component on characterGroupInfo and from
    /// mapGenerator, and writes only to UI objects and a few GameManager fields
    /// (currentThrowableSelected, canPassTurnByAutoTurn). It can be called again on the same group
    /// to refresh the panel, since each element it handles is set again on every call.
    /// </summary>
    public void ShowAndRefreshCharacterGroupInfo(GameObject characterGroupInfo)
    {
        // Label shown in place of the job text when an explorer stands in a TempLocation zone.
        // Only language values 0, 1 and 2 are handled; any other value keeps the English default
        // set here.
        string cleaningStringValue = "Cleaning";
        if (language == 0)
        {
            cleaningStringValue = "Cleaning";
        }
        if (language == 1)
        {
            cleaningStringValue = "Limpiando";
        }
        if (language == 2)
        {
            cleaningStringValue = "Limpando";
        }

        // Unlocks the "surrounded" achievement whenever the panel is refreshed while the map
        // reports the group surrounded by zombies.
        if (mapGenerator.IsSurvivorGroupSurroundedWithZombies(characterGroupInfo))
        {
            this.gameObject.GetComponent<SteamAchievements>().SetUnlockAchievement("surrounded");
        }

        // The tutorial moves to its next step only when tutorial 1 is complete, tutorial 2 is not,
        // and the player has not skipped the tutorial.
        if (!skipedTutorial && completedTutorial1 && !completedTutorial2)
        {
            PressContinueTutorial(1);
        }

        // The reset runs before the loop below, so whatever it clears is cleared before the first
        // listings are rewritten for this group.
        ResetAllPreviousCharacterListings();

        // Card selections are kept while the stats panel is open, so the card whose stats are
        // shown stays selected; otherwise every selection is cleared.
        if (!characterStatsPanel.activeSelf)
        {
            HideAllCharactersCardSelections();
        }

        // One listing per member, matched by index, so characterGroupListingList needs at least as
        // many entries as the group has members. Listings with index at or past the member count
        // are not touched here.
        for (int i = 0; i < characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            // Turns raycasts back on so the card can receive pointer clicks again.
            characterGroupListingList[i].GetComponent<Image>().raycastTarget = true;
            characterGroupListingList[i].SetActive(true);
            // The weapon slot (child 25) appears only when the character has both a primary and a
            // secondary weapon, and its image always shows the primary weapon. With either slot
            // empty it is hidden.
            if(characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].EquipmentWeaponItem != null
                && characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].EquipmentWeaponSecondaryItem != null)
            {
                characterGroupListingList[i].transform.GetChild(25).gameObject.SetActive(true);
                SetCorrectItemImageAccordingToItem(characterGroupListingList[i].transform.GetChild(25).GetChild(2).gameObject, characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].EquipmentWeaponItem);
            }
            else
            {
                characterGroupListingList[i].transform.GetChild(25).gameObject.SetActive(false);
            }
            int currentCharacterHealth = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth;
            int maxCharacterHealth = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetMaxHealth();
            // The float cast keeps the division from truncating; for example 3 of 12 health gives
            // 0.25, and 0 health gives a fill of 0.
            float healthPOrcentage = currentCharacterHealth / (float)maxCharacterHealth;
            bool isCharacterInfected = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].IsCharacterInfected();
            int characterIDInfo = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].characterID;
            // Child 1 holds the portrait and child 3 the health bar; child 0 of child 3 is the
            // fill image and child 1 the text.
            SetCorrectPortrait(characterIDInfo, characterGroupListingList[i].transform.GetChild(1).gameObject);
            characterGroupListingList[i].transform.GetChild(3).GetChild(0).GetComponent<Image>().fillAmount = healthPOrcentage;

            int currentCharacterHungerLevel = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].HungryLevel;

            // The listing takes one of three paths: health 1 to 4 is drawn low (dark red bar),
            // health above 4 is drawn normal (green bar), and health 0 or below is drawn dead or
            // leaving. The last two share the else branch below.
            if (currentCharacterHealth <= 4 && currentCharacterHealth > 0)
            {
                // Dark red bar colour marks low health; the portrait is reset to full white and
                // the dead marker (child 8) hidden, because the listing may have shown a dead
                // character on an earlier call.
                characterGroupListingList[i].transform.GetChild(3).GetChild(0).GetComponent<Image>().color = new Color(73f / 255f, 0f, 0f);
                characterGroupListingList[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = string.Concat(currentCharacterHealth, " / ", maxCharacterHealth);
                characterGroupListingList[i].transform.GetChild(1).GetChild(0).GetComponent<Image>().color = new Color(1f,1f,1f);
                characterGroupListingList[i].transform.GetChild(8).gameObject.SetActive(false);
                // Infected characters get the card warning; otherwise it is cleared so it does not
                // linger from an earlier refresh.
                if (isCharacterInfected)
                {
                    characterGroupListingList[i].GetComponent<CardListing>().SetWarning();
                }
                else
                {
                    characterGroupListingList[i].GetComponent<CardListing>().DisableWarning();
                }

                // Hunger is scaled on 0 to 400, so hunger 150 fills 0.375 of the bar (child 23).
                // The four bands below set fill and colour: above 200 green, 101 to 200 olive, 41
                // to 100 amber, 0 to 40 red.
                float hungerPOrcentage = currentCharacterHungerLevel / 400f;
                if (currentCharacterHungerLevel <= 400 && currentCharacterHungerLevel > 200)
                {
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPOrcentage;
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(11f/255f, 73f / 255f, 0f);
                }
                if (currentCharacterHungerLevel <= 200 && currentCharacterHungerLevel > 100)
                {
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPOrcentage;
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(86f / 255f, 101f / 255f, 0f);
                }
                if (currentCharacterHungerLevel <= 100 && currentCharacterHungerLevel > 40)
                {
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPOrcentage;
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(174f / 255f, 135f / 255f, 0f);
                }
                // A hunger value above 400 or below 0 matches no band, so the bar keeps the fill
                // and colour it had before this call.
                if (currentCharacterHungerLevel <= 40 && currentCharacterHungerLevel >= 0)
                {
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPOrcentage;
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(173f / 255f, 30f / 255f, 14f / 255f);
                }

                // The hunger icon (child 5) is shown at 40 or less, the same limit as the red
                // band, and also for any negative value.
                if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].HungryLevel <= 40)
                {
                    
                    characterGroupListingList[i].transform.GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    characterGroupListingList[i].transform.GetChild(5).gameObject.SetActive(false);
                }

                // The badge (child 19) shows how many level points are unspent, for example "2",
                // and is hidden when there are none.
                if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].unspendedLevelPoint > 0)
                {
                    characterGroupListingList[i].transform.GetChild(19).gameObject.SetActive(true);
                    characterGroupListingList[i].transform.GetChild(19).GetChild(0).GetComponent<Text>().text = string.Concat(characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].unspendedLevelPoint);
                }
                else
                {
                    characterGroupListingList[i].transform.GetChild(19).gameObject.SetActive(false);
                }
                // The job label is child 9. Every job except none shows it with a localized word;
                // none hides it, and a job with no case leaves the label as it was.
                switch (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob)
                {
                    case CharacterStats.Job.exploring:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("exploring");
                        // An explorer standing on a cell whose zone type is TempLocation gets the
                        // language-picked cleaning text instead of "exploring".
                        if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetLocationZoneType() == (int)WalkableNodeCell.LocationsTypes.TempLocation)
                        {
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = cleaningStringValue;
                        }
                        break;
                    case CharacterStats.Job.building:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("building");
                        break;
                    case CharacterStats.Job.training:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("training");
                        break;
                    case CharacterStats.Job.working:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("Working");
                        break;
                    case CharacterStats.Job.crafting:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                        break;
                    // Producing reuses the "crafting" key, so both jobs show the same text.
                    case CharacterStats.Job.producing:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                        break;
                    case CharacterStats.Job.upgrading:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("upgrading");
                        break;
                    case CharacterStats.Job.watching:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("watching");
                        break;
                    // Guarding reuses the "watching" key, so guards and watchers show the same
                    // text.
                    case CharacterStats.Job.guarding:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("watching");
                        break;
                    case CharacterStats.Job.farming:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("farming");
                        break;
                    case CharacterStats.Job.lumberer:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("lumberer");
                        break;
                    case CharacterStats.Job.resting:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("resting");
                        break;
                    case CharacterStats.Job.none:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(false);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The normal green bar colour is set before the dead check, so dead and healthy
                // listings both get it.
                characterGroupListingList[i].transform.GetChild(3).GetChild(0).GetComponent<Image>().color = new Color(12f / 255f, 73f / 255f, 0f);
                // Dead or leaving: the portrait is dimmed to dark grey, the dead marker (child 8)
                // shown, and the warning and job label removed. The hunger bar, hunger icon and
                // level-point badge are not set on this path and keep their earlier values.
                if (currentCharacterHealth <= 0)
                {
                    characterGroupListingList[i].transform.GetChild(1).GetChild(0).GetComponent<Image>().color = new Color(0.15f, 0.15f, 0.15f);
                    characterGroupListingList[i].transform.GetChild(8).gameObject.SetActive(true);
                    characterGroupListingList[i].GetComponent<CardListing>().DisableWarning();
                    characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(false);
                    // The health text gives the reason instead of numbers: "leaving" if the
                    // character is leaving the group, otherwise "dead".
                    if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].isCharacterLeaving)
                    {
                        characterGroupListingList[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("leaving");
                    }
                    else
                    {
                        characterGroupListingList[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("dead");
                    }

                }
                else
                {
                    // Healthy path: portrait back to full white and dead marker hidden, undoing a
                    // greyed look that this listing may have had for another character.
                    characterGroupListingList[i].transform.GetChild(1).GetChild(0).GetComponent<Image>().color = new Color(1f, 1f, 1f);
                    characterGroupListingList[i].transform.GetChild(8).gameObject.SetActive(false);

                    // Health text reads as "current / max", for example "9 / 12".
                    characterGroupListingList[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = string.Concat(currentCharacterHealth, " / ", maxCharacterHealth);
                    // Same 0 to 400 hunger scale and the same four colour bands as the low-health
                    // path.
                    float hungerPOrcentage = currentCharacterHungerLevel / 400f;
                    if (currentCharacterHungerLevel <= 400 && currentCharacterHungerLevel > 200)
                    {
                        characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPOrcentage;
                        characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(11f / 255f, 73f / 255f, 0f);
                    }
                    if (currentCharacterHungerLevel <= 200 && currentCharacterHungerLevel > 100)
                    {
                        characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPOrcentage;
                        characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(86f / 255f, 101f / 255f, 0f);
                    }
                    if (currentCharacterHungerLevel <= 100 && currentCharacterHungerLevel > 40)
                    {
                        characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPOrcentage;
                        characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(174f / 255f, 135f / 255f, 0f);
                    }
                    if (currentCharacterHungerLevel <= 40 && currentCharacterHungerLevel >= 0)
                    {
                        characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPOrcentage;
                        characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(173f / 255f, 30f / 255f, 14f / 255f);
                    }

                    // From here on the steps match the low-health path: infection warning, hunger
                    // icon at 40 or less, level-point badge, then the job label.
                    if (isCharacterInfected)
                    {
                        characterGroupListingList[i].GetComponent<CardListing>().SetWarning();
                    }
                    else
                    {
                        characterGroupListingList[i].GetComponent<CardListing>().DisableWarning();
                    }
                    if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].HungryLevel <= 40)
                    {
                        characterGroupListingList[i].transform.GetChild(5).gameObject.SetActive(true);
                    }
                    else
                    {
                        characterGroupListingList[i].transform.GetChild(5).gameObject.SetActive(false);
                    }
                    if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].unspendedLevelPoint > 0)
                    {
                        characterGroupListingList[i].transform.GetChild(19).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(19).GetChild(0).GetComponent<Text>().text = string.Concat(characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].unspendedLevelPoint);
                    }
                    else
                    {
                        characterGroupListingList[i].transform.GetChild(19).gameObject.SetActive(false);
                    }
                    // Same job-to-label mapping as the low-health path, including the cleaning
                    // text for explorers in a TempLocation zone.
                    switch (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob)
                    {
                        case CharacterStats.Job.exploring:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("exploring");
                            if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetLocationZoneType() == (int)WalkableNodeCell.LocationsTypes.TempLocation)
                            {
                                characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = cleaningStringValue;
                            }
                            break;
                        case CharacterStats.Job.building:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("building");
                            break;
                        case CharacterStats.Job.training:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("training");
                            break;
                        case CharacterStats.Job.working:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("Working");
                            break;
                        case CharacterStats.Job.crafting:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                            break;
                        case CharacterStats.Job.producing:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                            break;
                        case CharacterStats.Job.upgrading:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("upgrading");
                            break;
                        case CharacterStats.Job.watching:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("watching");
                            break;
                        case CharacterStats.Job.guarding:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("watching");
                            break;
                        case CharacterStats.Job.farming:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("farming");
                            break;
                        case CharacterStats.Job.lumberer:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("lumberer");
                            break;
                        case CharacterStats.Job.resting:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                            characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("resting");
                            break;
                        case CharacterStats.Job.none:
                            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(false);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        // A hunger complaint is spoken only when some member is hungry, no card speech is already
        // on screen, and a group is selected on the map, so refreshes do not stack speeches.
        if(characterGroupInfo.GetComponent<CharacterGroup>().HasCharacterWithHunger() && !IsThereCardSpeechDisplaying() && mapGenerator.selectedCharacterGroup != null)
        {
            // Random.Range with int arguments excludes the upper bound, so any index into
            // hungerLowSpeech can be picked.
            SetCharacterCardSpeech(characterGroupInfo.GetComponent<CharacterGroup>().GetRandomCharacterWithHunger(), hungerLowSpeech[Random.Range(0,hungerLowSpeech.Length)]);
        }

        // With the listings filled, the selection UI and its containers are made visible; the
        // single-character name is hidden because a whole group is shown.
        CharacterSelectionUI.SetActive(true);
        CharacterUI_ContainerVertical.SetActive(true);
        CharacterUI_ContainerCharacterCards.SetActive(true);
        CharacterSelectionUI.transform.GetChild(6).gameObject.SetActive(true);
        // Member count against the limit, for example "3/5".
        CharacterSelectionUI.transform.GetChild(6).GetComponent<Text>().text = string.Concat(characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters().Count, "/", GetCharacterMaxLimit());
        CharacterUI_Name.SetActive(false);
        // The corner portrait shows the group's front character; children 2 and 3 of the same
        // holder are switched on alongside it.
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = GetPortraitAccordingToID(characterGroupInfo.GetComponent<CharacterGroup>().GetIDOfFrontCharacter());
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
        // Attack power and action points are written as plain numbers, then the group refreshes
        // its own action-point display.
        CharacterUI_ContainerCorner.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = string.Concat(characterGroupInfo.GetComponent<CharacterGroup>().GetPowerAttack());
        CharacterUI_ContainerCorner.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = string.Concat(characterGroupInfo.GetComponent<CharacterGroup>().actionPoints);
        characterGroupInfo.GetComponent<CharacterGroup>().RefreshActionPointsUI();
        CharacterUI_ContainerCorner.transform.GetChild(2).gameObject.SetActive(true);

        // Throwable slot (corner child 3): if the group has a molotov its icon, count and
        // selection are set first; if it also has grenades, that block runs second and overwrites
        // them, so grenades take the slot when both are held.
        if (characterGroupInfo.GetComponent<CharacterGroup>().HasAnyThrowableItem())
        {
            CharacterUI_ContainerCorner.transform.GetChild(3).gameObject.SetActive(true);
            if (characterGroupInfo.GetComponent<CharacterGroup>().HasMolotov())
            {
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(3).GetComponent<Image>().sprite = throwableSprites[1];
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(5).GetComponent<Text>().text = string.Concat(characterGroupInfo.GetComponent<CharacterGroup>().GetNumberOfMolotov());
                currentThrowableSelected = 1;
            }
            // throwableSprites index 0 is used for grenades and index 1 for molotovs, matching the
            // value stored in currentThrowableSelected.
            if (characterGroupInfo.GetComponent<CharacterGroup>().HasGrenades())
            {
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(3).GetComponent<Image>().sprite = throwableSprites[0];
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(5).GetComponent<Text>().text = string.Concat(characterGroupInfo.GetComponent<CharacterGroup>().GetNumberOfGrenades());
                currentThrowableSelected = 0;
            }
        }
        else
        {
            CharacterUI_ContainerCorner.transform.GetChild(3).gameObject.SetActive(false);
        }

        // When the map reports that not every player character has action points, the next-turn
        // button blinks; otherwise the blink is stopped.
        if (!mapGenerator.AllPLayerCharsWithActionPoints())
        {
            Button_NextTurn.GetComponent<NextTurnColor>().StartBlink();
            // Automatic turns start only when the option is on and the gate flag allows it.
            if (hasAutoNextTurn && canPassTurnByAutoTurn)
            {
                // The gate is cleared before the coroutine starts, so later refreshes in the same
                // state do not start another GoNextTurn until the flag is set true again.
                canPassTurnByAutoTurn = false;
                StartCoroutine("GoNextTurn");
            }
        }
        else
        {
            Button_NextTurn.GetComponent<NextTurnColor>().StopBlink();
        }


        // Base height of the action-button panel. Each button shown below adds 55.79, so three
        // visible buttons give 166 + 167.37 = 333.37.
        float displaySizePanelButtonHeight = 166;


        // The mine button needs every one of four things: the group carries a proximity mine, the
        // map accepts the current cell for it, no temp location covers the cell, and the cell has
        // no mine yet.
        if (characterGroupInfo.GetComponent<CharacterGroup>().HasAnyProxMine()
            && mapGenerator.IsCurrentPositionNormalGroundCanBeForest(characterGroupInfo)
            && !mapGenerator.HasAnyTempLocation(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell)
            && !mapGenerator.GetGrid()[characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().hasProxMine)
        {
            ButtonProxMine.SetActive(true);
            // Every shown button adds the same height step, so the panel grows by one row for each
            // visible button.
            displaySizePanelButtonHeight += 55.79f;
        }
        else
        {
            ButtonProxMine.SetActive(false);
        }

        if(mapGenerator.IsCharacterInNPCEncampment(characterGroupInfo))
        {
            ButtonPillageEncampment.SetActive(true);
            displaySizePanelButtonHeight += 55.79f;
        }
        else
        {
            ButtonPillageEncampment.SetActive(false);
        }

        // The extension button needs a temp location at the group's cell, and that location must
        // be a farm; any other temp location, or none, hides it.
        if(mapGenerator.HasAnyTempLocation(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell))
        {
            if(mapGenerator.GetTempLocationWithThePoint(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().IsFarm())
            {
                ButtonManageEncampmentExtension.SetActive(true);
                displaySizePanelButtonHeight += 55.79f;
            }
            else
            {
                ButtonManageEncampmentExtension.SetActive(false);
            }
        }
        else
        {
            ButtonManageEncampmentExtension.SetActive(false);
        }

        // Building is offered on normal ground near a player encampment, and not where a temp
        // location covers the cell.
        if(mapGenerator.IsCurrentPositionNormalGround(characterGroupInfo)
            && mapGenerator.PositionIsNearAPlayerEncampment(characterGroupInfo)
            && !mapGenerator.HasAnyTempLocation(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell))
        {
            ButtonBuildStuff.SetActive(true);
            displaySizePanelButtonHeight += 55.79f;
        }
        else
        {
            ButtonBuildStuff.SetActive(false);
        }

        if(mapGenerator.IsInLocationPlayerEncampment(characterGroupInfo))
        {
            ButtonManageEncampment.SetActive(true);
            displaySizePanelButtonHeight += 55.79f;
        }
        else
        {
            ButtonManageEncampment.SetActive(false);
        }

        // Placing a new encampment needs the encampment item in the group's inventory and a
        // normal-ground cell.
        if (HasEncampmentItemOnInventory(characterGroupInfo)
            && mapGenerator.IsCurrentPositionNormalGround(characterGroupInfo))
        {
            ButtonBuildEncampment.SetActive(true);
            displaySizePanelButtonHeight += 55.79f;
        }
        else
        {
            ButtonBuildEncampment.SetActive(false);
        }

        // Enter Location appears for a location cell that is not any encampment; encampment cells
        // use the manage or pillage buttons above.
        if(mapGenerator.IsCharacterInLocationButNotAnyEncampment(characterGroupInfo))
        {
            ButtonEnterLocation.SetActive(true);
            displaySizePanelButtonHeight += 55.79f;
        }
        else
        {
            ButtonEnterLocation.SetActive(false);
        }

        // Wood collection is offered only on forest cells.
        if(mapGenerator.IsCurrentPositionForest(characterGroupInfo))
        {
            ButtonCollectWood.SetActive(true);
            displaySizePanelButtonHeight += 55.79f;
        }
        else
        {
            ButtonCollectWood.SetActive(false);
        }


        // The width is fixed at 87.1 and only the height follows the number of visible buttons;
        // this runs after every button check so that all of them are counted.
        CharacterUI_ContainerVertical.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(87.1f, displaySizePanelButtonHeight);

        // The group's own sprite is updated after the panel, whatever state the listings ended in.
        characterGroupInfo.GetComponent<CharacterGroup>().UpdateCharacterSprite();

        // If the group has a destination, the target marker is switched on at the cell at
        // currentPositionToGo in the map grid. It is only turned on here, never off.
        if (characterGroupInfo.GetComponent<CharacterGroup>().HasPointToGo())
        {
            mapGenerator.GetGrid()[characterGroupInfo.GetComponent<CharacterGroup>().currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition.SetActive(true);
        }
    }
}
