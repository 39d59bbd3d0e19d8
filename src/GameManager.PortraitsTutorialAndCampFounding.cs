/*
 * Drives several parts of the map HUD: the mood badge on each character card listing, the side
 * info panel for zombie and NPC survivor groups, portrait cycling for the selected group, the
 * numbered tutorial steps, and founding, managing and stocking a camp. Card listings are shared
 * through characterGroupListingList, where listing i stands for character i of the group being
 * shown, and each listing's children are reached by fixed child indices. The selected group comes
 * from mapGenerator.selectedCharacterGroup, which the portrait and encampment handlers read
 * without a null check. Tutorial progress lives in the completedTutorialN flags and
 * skipedTutorial, which the encampment handler also reads to move the tutorial forward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public partial class GameManager : MonoBehaviour
{

    //Mood
    public void SetCharacterMoodAnimation(GameObject thisGroup, int charNumber, bool isAfraid, bool isScared, bool isEncouraged, bool isConfident)
    {
        StopCoroutine(MoodAnimation(characterGroupListingList[charNumber]));
        // Cancelling tweens on the badge (child 24) and its text, then restoring full opacity and
        // unit scale, undoes anything a previous MoodAnimation left half-faded, so every new mood
        // starts from a visible, normal-size badge.
        LeanTween.cancel(characterGroupListingList[charNumber].transform.GetChild(24).gameObject);
        LeanTween.cancel(characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).gameObject);
        characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().color = new Color(1, 1, 1, 1);
        characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).GetComponent<Text>().color = new Color(1, 1, 1, 1);
        // Flags are checked in priority order: afraid, then scared, then encouraged. If none is
        // set, the sprite at index 22 is used whatever isConfident holds. The first two show the
        // no-attack label; the other two show the double-damage label and tint the badge orange
        // (255, 176, 0).
        if (isAfraid)
        {
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().sprite = perkSprites[19];
            characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).GetComponent<Text>().text = GetNoAttack();
        }
        else if (isScared)
        {
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().sprite = perkSprites[20];
            characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).GetComponent<Text>().text = GetNoAttack();
        }
        else if (isEncouraged)
        {
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().sprite = perkSprites[21];
            characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).GetComponent<Text>().text = GetDoubleDamage();
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().color = new Color(255/255f, 176/255f, 0/255f, 1);
        }
        else
        {
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().sprite = perkSprites[22];
            characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).GetComponent<Text>().text = GetDoubleDamage();
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().color = new Color(255 / 255f, 176 / 255f, 0 / 255f, 1);
        }
        // The badge is only animated, and so only made active, when the group whose mood changed
        // is the one selected on the map; otherwise its sprite and text are set here but it is not
        // switched on.
        if (mapGenerator.selectedCharacterGroup != null)
        {
            if (mapGenerator.selectedCharacterGroup.Equals(thisGroup))
            {
                StartCoroutine(MoodAnimation(characterGroupListingList[charNumber]));
            }
        }

    }

    /// <summary>
    /// Returns the no-attack label for language 0, 1 or 2; any other language value leaves the
    /// initial empty string.
    /// </summary>
    private string GetNoAttack()
    {
        string characterUI_Speech_NoAttack = "";

        if (language == 0)
        {
            characterUI_Speech_NoAttack = "No Attack";
        }
        if (language == 1)
        {
            characterUI_Speech_NoAttack = "Nó ataco";
        }
        if (language == 2)
        {
            characterUI_Speech_NoAttack = "Não Atacou";
        }

        return characterUI_Speech_NoAttack;
    }

    /// <summary>
    /// Same pattern as GetNoAttack for the double-damage label, with the same three language values
    /// and an empty string for any other value.
    /// </summary>
    private string GetDoubleDamage()
    {
        string characterUI_Speech_YesAttack = "";


        if (language == 0)
        {
            characterUI_Speech_YesAttack = "2x DMG";
        }
        if (language == 1)
        {
            characterUI_Speech_YesAttack = "2x Daño";
        }
        if (language == 2)
        {
            characterUI_Speech_YesAttack = "2x Dano";
        }

        return characterUI_Speech_YesAttack;
    }

    /// <summary>
    /// Shows the badge, then over one second grows it to 1.5x while the badge image and its text
    /// fade to alpha 0, then hides it. The wait only polls tweens on the badge object itself; the
    /// text fade has the same one-second length, so both end together.
    /// </summary>
    IEnumerator MoodAnimation(GameObject thisListing)
    {

        thisListing.transform.GetChild(24).gameObject.SetActive(true);
        LeanTween.scale(thisListing.transform.GetChild(24).GetComponent<RectTransform>(), new Vector3(1.5f, 1.5f, 1.5f), 1);
        LeanTween.alpha(thisListing.transform.GetChild(24).GetComponent<RectTransform>(), 0, 1);
        LeanTween.alphaText(thisListing.transform.GetChild(24).GetChild(0).GetComponent<RectTransform>(), 0, 1);
        yield return new WaitUntil(() => !(LeanTween.isTweening(thisListing.transform.GetChild(24).gameObject)));
        thisListing.transform.GetChild(24).gameObject.SetActive(false);
    }

    //Control Card Speech

    private bool IsThereCardSpeechDisplaying()
    {
        // Returns true as soon as any listing has its child 20 active, and false when none does or
        // the list is empty.
        for (int i = 0; i < characterGroupListingList.Length; i++)
        {
            if (characterGroupListingList[i].transform.GetChild(20).gameObject.activeSelf)
            {
                return true;
            }
        }
        return false;
    }




    /// <summary>
    /// Waits half a second of real time, which Time.timeScale does not slow, then advances the turn
    /// only if the next-turn button is still visible, so a button hidden during the delay cancels
    /// the step.
    /// </summary>
    IEnumerator GoNextTurn()
    {
        yield return new WaitForSecondsRealtime(0.5f);
        if (Button_NextTurn.activeSelf)
            mapGenerator.ClickOn_NextTurn();
    }





    /// <summary>
    /// A portrait with children gets the sprite on its first child's Image; one without children
    /// gets it on its own Image. characterID indexes survivorPiecesSprites directly, so it must be
    /// in range.
    /// </summary>
    public void SetCorrectPortrait(int characterID, GameObject thisPortrait)
    {
        if (thisPortrait.transform.childCount > 0)
        {
            thisPortrait.transform.GetChild(0).GetComponent<Image>().sprite = survivorPiecesSprites[characterID];
        }
        else
        {
            thisPortrait.GetComponent<Image>().sprite = survivorPiecesSprites[characterID];
        }
    }

    private Sprite GetPortraitAccordingToID(int characterID)
    {
        return survivorPiecesSprites[characterID];

    }





    /// <summary>
    /// The defaults are "Zombie Horde" with portrait 0; typeOfZombieGroupValue 5 switches to Brute
    /// with portrait 2, and 4 to Screamer with portrait 1. Any other value keeps the default. Card
    /// listings stay hidden because the cards container is switched off.
    /// </summary>
    public void SetShowZombieCharacterInfo(GameObject characterGroupInfo)
    {
        CharacterSelectionUI.SetActive(true);
        CharacterUI_ContainerVertical.SetActive(false);
        CharacterUI_ContainerCharacterCards.SetActive(false);
        CharacterUI_Name.SetActive(true);
        // This name position differs from the NPC layout below, where the cards container is
        // shown.
        CharacterUI_Name.GetComponent<RectTransform>().anchoredPosition = new Vector2(-410.4f, -350.1f);

        CharacterUI_Name.GetComponent<Text>().text = "Zombie Horde";
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = zombieLargePortraitSprites[0];
        if (characterGroupInfo.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
        {
            CharacterUI_Name.GetComponent<Text>().text = "Zombie Brute";
            CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = zombieLargePortraitSprites[2];
        }
        if(characterGroupInfo.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 4)
        {
            CharacterUI_Name.GetComponent<Text>().text = "Zombie Screamer";
            CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = zombieLargePortraitSprites[1];
        }

        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).gameObject.SetActive(false); //Hide XP
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(2).gameObject.SetActive(false); //Hide Some Level Crap
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(3).gameObject.SetActive(false); //Hide Some Level Crap
        //Atk
        CharacterUI_ContainerCorner.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = characterGroupInfo.GetComponent<CharacterGroup>().GetPowerAttack() +"";



        // Corner children 2 and 3 and selection UI child 6 are hidden, so only the portrait, name
        // and attack value stay visible for zombies.
        CharacterUI_ContainerCorner.transform.GetChild(2).gameObject.SetActive(false);
        CharacterUI_ContainerCorner.transform.GetChild(3).gameObject.SetActive(false);

        CharacterSelectionUI.transform.GetChild(6).gameObject.SetActive(false);

       
    }

    public void SetShowNPCSurvivorCharacterInfo(GameObject characterGroupInfo)
    {
        CharacterSelectionUI.SetActive(true);
        CharacterUI_ContainerVertical.SetActive(false);
        CharacterUI_ContainerCharacterCards.SetActive(true);
        CharacterUI_Name.SetActive(true);
        CharacterUI_Name.GetComponent<RectTransform>().anchoredPosition = new Vector2(-540f, -224.3f);

        // The display name is looked up in survivorGroupNames using the group's numberOfZombies
        // value, so that value must be a valid index into the names list.
        CharacterUI_Name.GetComponent<Text>().text = survivorGroupNames[characterGroupInfo.GetComponent<CharacterGroup>().numberOfZombies];

        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = survivorPlayerLargePortraitSprites[0];
        CharacterSelectionUI.transform.GetChild(6).gameObject.SetActive(false);

        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).gameObject.SetActive(false); //Hide XP
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(2).gameObject.SetActive(false); //Hide Some Level Crap
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(3).gameObject.SetActive(false); //Hide Some Level Crap
        //Atk
        CharacterUI_ContainerCorner.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = characterGroupInfo.GetComponent<CharacterGroup>().GetPowerAttack() + "";

        CharacterUI_ContainerCorner.transform.GetChild(2).gameObject.SetActive(false);
        CharacterUI_ContainerCorner.transform.GetChild(3).gameObject.SetActive(false);


        // All listings are hidden first and only living members' listings are shown again, so
        // listings left over from a previously shown group cannot linger. Card selections are
        // cleared only while the stats panel is closed.
        ResetAllPreviousCharacterListings();
        if (!characterStatsPanel.activeSelf)
        {
            HideAllCharactersCardSelections();
        }
        // Listing i is used for character i, so dead members (health 0 or less) leave their slot
        // hidden and gaps can appear. There must be at least as many listings as characters.
        for (int i = 0; i < characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0)
            {
                    characterGroupListingList[i].SetActive(true);
                    characterGroupListingList[i].transform.GetChild(18).gameObject.SetActive(false); //text see details

                characterGroupListingList[i].transform.GetChild(23).gameObject.SetActive(false); //SelectColor

                    // Every NPC listing gets the same portrait, survivorNPCPortraitsSprites[0],
                    // and the select-color overlay that ResetAllPreviousCharacterListings turned
                    // on is switched off again.
                    characterGroupListingList[i].transform.GetChild(1).GetChild(0).gameObject.GetComponent<Image>().sprite = survivorNPCPortraitsSprites[0]; //Mask



                    characterGroupListingList[i].transform.GetChild(25).gameObject.SetActive(false);
                    characterGroupListingList[i].transform.GetChild(5).gameObject.SetActive(false);
                    characterGroupListingList[i].transform.GetChild(19).gameObject.SetActive(false);
                    characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(false); //HAS ENCAMPMENT ITEM


                    characterGroupListingList[i].transform.GetChild(1).GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1);
                    characterGroupListingList[i].transform.GetChild(8).gameObject.SetActive(false);
                    characterGroupListingList[i].GetComponent<CardListing>().DisableWarning();

                    // Despite the names, maxHealth holds the current health and currentHealth the
                    // maximum. The bar fills to current divided by max: a survivor at 30 of 40
                    // gives 0.75 and the text "30 / 40".
                    int maxHealth = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth;
                    int currentHealth = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetMaxHealth();

                    float percentage = maxHealth / (float)currentHealth;
                    characterGroupListingList[i].transform.GetChild(3).GetChild(0).GetComponent<Image>().color = new Color(12/255f, 73/255f, 0f/255f);
                    characterGroupListingList[i].transform.GetChild(3).GetChild(0).GetComponent<Image>().fillAmount = percentage;
                    characterGroupListingList[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = maxHealth + " / " + currentHealth;
            }
        }
    }

    /// <summary>
    /// Returns true at the first inventory item whose ID is 1000, and false for an empty inventory.
    /// </summary>
    private bool HasEncampmentItemOnInventory(GameObject thisCharacterGroup)
    {
        for (int i = 0; i < thisCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count; i++)
        {
            if (thisCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[i].GetItemID() == 1000)
            {
                return true;
            }
        }
        return false;
    }



    /// <summary>
    /// Each listing is hidden, stops catching raycasts, and has its child 23 (the select color)
    /// turned on, ready for callers to re-enable only the listings they need.
    /// </summary>
    private void ResetAllPreviousCharacterListings()
    {
        for (int i = 0; i < characterGroupListingList.Length; i++)
        {
            characterGroupListingList[i].SetActive(false);
            characterGroupListingList[i].GetComponent<Image>().raycastTarget = false;
            characterGroupListingList[i].transform.GetChild(23).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Press feedback: the arrow grows to 1.2x while held, and PressUpPortraitArro puts it back to
    /// 1.
    /// </summary>
    public void PressDownPortraitArrow(GameObject thisArrow)
    {
        thisArrow.GetComponent<RectTransform>().localScale = new Vector2(1.2f, 1.2f);
    }

    public void PressUpPortraitArro(GameObject thisArrow)
    {
        thisArrow.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
    }

    /// <summary>
    /// Moves the front character forward with wrap-around. With three members the index goes 0, 1,
    /// 2, then 3 becomes 0. The group sprite is updated before the panel refresh so both show the
    /// new front character.
    /// </summary>
    public void PressNextPortrait()
    {
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter++;
        if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter
            >= mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter = 0;
        }
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterSprite();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }

    /// <summary>
    /// Backward counterpart: with three members, index 0 goes to -1 and wraps to 2.
    /// </summary>
    public void PressPreviousPortrait()
    {
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter--;
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter < 0)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter 
                = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count - 1;
        }
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterSprite();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }



    /// <summary>
    /// Slight 1.04x press highlight for a stats text; ShowStatsOnPressExit restores scale 1.
    /// </summary>
    public void ShowStatsOnPress(GameObject thisText)
    {
        thisText.gameObject.GetComponent<RectTransform>().localScale = new Vector2(1.04f, 1.04f);
    }

    public void ShowStatsOnPressExit(GameObject thisText)
    {
        thisText.gameObject.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
    }

    /// <summary>
    /// value is the step just finished. Most cases hide that panel, show the next one and set its
    /// completed flag. Case 10 closes Tut11 without opening another, and case 11 opens Tut12
    /// without closing anything. Case 14 is a second exit from Tut11 that leads to Tut14 and also
    /// sets completedTutorial11. Values outside 0 to 16 do nothing.
    /// </summary>
    public void PressContinueTutorial(int value)
    {
        switch (value)
        {
            case 0:
                TutBlock.SetActive(false);
                Tut1.SetActive(false);
                Tut2.SetActive(true);
                completedTutorial1 = true;
                break;
            case 1:
                Tut2.SetActive(false);
                Tut3.SetActive(true);
                completedTutorial2 = true;
                break;
            case 2:
                Tut3.SetActive(false);
                Tut4.SetActive(true);
                Tut_to_select.SetActive(true);
                completedTutorial3 = true;
                break;
            case 3:
                Tut4.SetActive(false);
                Tut_to_select.SetActive(false);
                Tut5.SetActive(true);
                completedTutorial4 = true;
                break;
            case 4:
                Tut5.SetActive(false);
                Tut6.SetActive(true);
                completedTutorial5 = true;
                break;
            case 5:
                Tut6.SetActive(false);
                Tut7.SetActive(true);
                completedTutorial6 = true;
                break;
            case 6:
                Tut7.SetActive(false);
                Tut8.SetActive(true);
                // This step moves the button blocker and the pointer to fixed anchored positions;
                // case 11 later reuses the same pointer position.
                TutBlockButtons.GetComponent<RectTransform>().anchoredPosition = new Vector2(-594.4f, -177.7f);
                TutBlockButtons.SetActive(true);
                Tut_to_select.GetComponent<RectTransform>().anchoredPosition = new Vector2(-594.8f, -89.3f);
                Tut_to_select.SetActive(true);
                completedTutorial7 = true;
                break;
            case 7:
                Tut8.SetActive(false);
                Tut9.SetActive(true);
                completedTutorial8 = true;
                break;
            case 8:
                Tut9.SetActive(false);
                Tut10.SetActive(true);
                Tut_to_select.SetActive(false);
                TutBlockButtons.SetActive(false);
                completedTutorial9 = true;
                break;
            case 9:
                Tut10.SetActive(false);
                Tut11.SetActive(true);
                completedTutorial10 = true;
                break;
            case 10:
                Tut11.SetActive(false);
                completedTutorial11 = true;
                break;
            case 11:
                Tut12.SetActive(true);
                Tut_to_select.GetComponent<RectTransform>().anchoredPosition = new Vector2(-594.8f, -89.3f);
                Tut_to_select.SetActive(true);
                completedTutorial12 = true;
                break;
            case 12:
                Tut12.SetActive(false);
                Tut13.SetActive(true);
                Tut_to_select.SetActive(false);
                completedTutorial13 = true;
                break;
            case 13:
                Tut13.SetActive(false);
                completedTutorial14 = true;
                break;
            case 14:
                TutBlockButtons.SetActive(true);
                Tut_to_select.SetActive(true);
                Tut11.SetActive(false);
                completedTutorial11 = true;
                Tut14.SetActive(true);
                break;
            case 15:
                completedTutorial15 = true;
                TutBlockButtons.SetActive(false);
                Tut_to_select.SetActive(false);
                Tut14.SetActive(false);
                Tut15.SetActive(true);
                break;
            // The final step closes every remaining tutorial element. It sets skipedTutorial,
            // which the tutorial checks in OnClick_ManageEncampment read, and unlocks the
            // "tutorial" achievement through the SteamAchievements component.
            case 16:
                Tut14.SetActive(false);
                Tut15.SetActive(false);
                TutBlockButtons.SetActive(false);
                Tut_to_select.SetActive(false);

                skipedTutorial = true;
                GetComponent<SteamAchievements>().SetUnlockAchievement("tutorial");
                break;
        }
    }

    /// <summary>
    /// Hides the blockers and the first panel, sets skipedTutorial so step checks stop advancing,
    /// then hands the rest of the teardown to DisableTutorial.
    /// </summary>
    public void PressSkipTutorial()
    {

        TutBlockButtons.SetActive(false);
        TutBlock.SetActive(false);
        Tut1.SetActive(false);
        skipedTutorial = true;
        DisableTutorial();

    }


    /// <summary>
    /// Needs at least one action point, otherwise it only shows the not-enough-points message.
    /// SetQuestionPanel(2) opens the confirmation; no action point is spent in this method.
    /// </summary>
    public void OnClick_SetEncampment()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
        {
            soundClickSelect.Play();
            SetQuestionPanel(2);
        }
        else
        {
            SetMessageNotEnoughActionPoints();
        }
    }

    /// <summary>
    /// Confirming founds a level-0 camp on the grid cell where the selected group stands. This
    /// method deducts no action point.
    /// </summary>
    public void OnClick_AcceptBuildEncampment()
    {
        soundClickSelect.Play();
        buildEncampmentConfirmation.SetActive(false);
        mapGenerator.GetGrid()[mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().SetPlayerEncampmentLevel(0);
    }

    public void OnClick_DenyBuildEncampment()
    {
        soundClickSelect.Play();
        buildEncampmentConfirmation.SetActive(false);
    }

    /// <summary>
    /// Acts as a toggle: an open panel is closed, otherwise inventory and attack choice are hidden
    /// and the panel opens on its buildings tab. The camp tooltip appears only while tooltips are
    /// on and have not been dismissed. The tutorial check runs after either branch, so closing the
    /// panel at step 8 also advances it.
    /// </summary>
    public void OnClick_ManageEncampment()
    {
        soundClickSelect.Play();
        InventoryUI.SetActive(false);
        AttackDialogPanelChoice.SetActive(false);
        if (EncampmentManagerPanel.activeSelf)
        {
            OnClick_CloseManageEncampment();
        }
        else
        {
            if (hasShowTooltips && !hasClosedTutorialTooltipEncampment)
            {
                TooltipsTutorialEncampment.SetActive(true);
                TooltipsTutorialAssignJob.SetActive(false);
            }
            else
            {
                TooltipsTutorialEncampment.SetActive(false);
                TooltipsTutorialAssignJob.SetActive(false);
            }
          
            EncampmentBuildingsStuffHolder.SetActive(true);
            EncampmentStorageStuffHolder.SetActive(false);
            EncampmentManagerPanel.SetActive(true);
            RefreshEncampmentManager(false);
        }
        if (!skipedTutorial && completedTutorial8 && !completedTutorial9)
        {
            PressContinueTutorial(8);
        }
    }

    /// <summary>
    /// Writes the text of input field child 2 of the panel into the location held in
    /// auxCurrentLocation, which must already be set, then leaves naming mode.
    /// </summary>
    public void RenameEncampment()
    {
        auxCurrentLocation.GetComponent<Location>().SetCampName(EncampmentManagerPanel.transform.GetChild(2).GetComponent<InputField>().text);
        isNameEditing = false;
    }

    /// <summary>
    /// Splits the inventory: resource items go to the location at the group's cell and all others
    /// are kept in their original order. The list is cleared and refilled after the loop rather
    /// than edited inside it, so indices stay valid while iterating. For example, [wood, knife,
    /// food] leaves [knife] if wood and food are resources.
    /// </summary>
    public void StoreCharacterGroupResourcesOnStorage(GameObject thisCharacter)
    {
        List<Item> thisList = new List<Item>();
        bool something = false;

        for (int i = 0; i < thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory().Count; i++)
        {
            if (thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory()[i].isUseResource())
            {
                something = true;
                // The location is looked up again for each resource item, and a location must
                // exist at the group's cell for the call to succeed.
                mapGenerator.GetLocationWithThePoint(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().AddResourceToLocation(thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);
            }
            else
            {
                thisList.Add(thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);
            }
        }

        thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory().Clear();

        for (int i = 0; i < thisList.Count; i++)
        {
            thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory().Add(thisList[i]);
        }

        // The stored-resources message appears only when at least one item was moved, so an
        // inventory without resources changes silently.
        if (something)
        {
            SetMessageResourcesWereStorage();
        }
    }
}
