/*
 * Builds three-language text for in-game event notifications and runs the diplomacy chat between a
 * player character group and an NPC survivor group. Each notification method gets an object from
 * CreateNotificationOrReUseAndReturn, sets its tooltip from the shared language field (0, 1 or 2)
 * and ends by passing an integer type and a game object to SetTypeOfNotification.
 * SetDiplomaticChat must run first in a diplomacy exchange. It stores the two groups in
 * auxNPCCharInDiplomacy and auxPlayerInDiplomacy and fixes currentStance from the NPC's
 * reputation. ChooseDiplomacyOption and RefreshDiplomaticOfferPanel then read those fields when
 * the player picks an option, and both diplomacy methods redraw the same reputation marker and
 * stance label from currentReputation.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;
using System.IO.Compression;




public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// -------------
    /// -------------   NOTIFICATIONS
    /// -------------
    /// </summary>
    /// <param name="characterGroup"></param>
    /// <param name="typeOfItem"></param>

    public void SetNotificationGroupFoundItem(GameObject characterGroup, int typeOfItem)
    {
        // typeOfItem does double duty: it is the portrait index for the notification and the
        // switch key for the tooltip. Only 0, 1, 2 and 6 add to a found-items total, and 6 counts
        // as a weapon just like 0. Values 3, 4 and 5 only set text. A value outside 0–6 hits
        // default, so the notification still gets that portrait index and type 1 but no tooltip is
        // set here. Likewise, a language value other than 0, 1 or 2 sets no tooltip in any case.
        GameObject notification = CreateNotificationOrReUseAndReturn();
        notification.GetComponent<NotificationScript>().SetIndexOfPortraitToShow(typeOfItem);
        switch (typeOfItem)
        {
            case 0://weapon
                // Each weapon found adds exactly one to the running weapons total; case 6 below
                // adds to the same total.
                AddCountToTotalWeaponsFound(1);
                if (language == 0)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("The group found a Weapon.");
                }
                if (language == 1)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró una Arma.");
                }
                if (language == 2)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou uma Arma.");
                }
                break;

            case 1://clothe
                // Clothes and accessories each have their own total, while consumables, resources
                // and food below add to none.
                AddCountToTotalClothesFound(1);
                if (language == 0)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("The group found a Cloth.");
                }
                if (language == 1)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró Ropa.");
                }
                if (language == 2)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou Roupa.");
                }
                break;

            case 2://accessory
                AddCountToTotalAccessoriesFound(1);
                if (language == 0)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("The group found an Acessory.");
                }
                if (language == 1)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró Accesorio.");
                }
                if (language == 2)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou um Acessório.");
                }
                break;

            case 3://consumable
                if (language == 0)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("The group found a Consumable.");
                }
                if (language == 1)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró un Consumible.");
                }
                if (language == 2)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou um Consumível.");
                }
                break;

            case 4://resources
                if (language == 0)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("The group found a Resource.");
                }
                if (language == 1)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró un Recurso.");
                }
                if (language == 2)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou um Recurso.");
                }
                break;

            case 5://food
                if (language == 0)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("The group found Food.");
                }
                if (language == 1)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró Comida.");
                }
                if (language == 2)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou Comida.");
                }
                break;

            case 6://military grade weapon
                AddCountToTotalWeaponsFound(1);
                if (language == 0)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("The group found military grade weapon.");
                }
                if (language == 1)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró arma de grado militar.");
                }
                if (language == 2)
                {
                    notification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou arma de grau militar.");
                }
                break;

            default:
                break;
        }
        // Runs after the text for every typeOfItem, unknown ones included. Type 1 is shared with
        // SetNotificationGroupFoundMilitaryGradeWeapon and ties the notification to the character
        // group rather than to a location.
        notification.GetComponent<NotificationScript>().SetTypeOfNotification(1, characterGroup);
    }

    /// <summary>
    /// Unlike case 6 of SetNotificationGroupFoundItem, this increments the weapon total whatever
    /// typeOfItem is. The argument only selects the portrait, so callers pass the portrait they
    /// want shown. The tooltip wording differs slightly from case 6, which has no article in
    /// English.
    /// </summary>
    public void SetNotificationGroupFoundMilitaryGradeWeapon(GameObject characterGroup, int typeOfItem)
    {
        GameObject notification = CreateNotificationOrReUseAndReturn();
        notification.GetComponent<NotificationScript>().SetIndexOfPortraitToShow(typeOfItem);


        AddCountToTotalWeaponsFound(1);
        if (language == 0)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("The group found a military grade weapon.");

        }
        if (language == 1)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("El Grupo encontró una arma de grado militar.");

        }
        if (language == 2)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("O Grupo encontrou uma arma de grau militar.");

        }


        notification.GetComponent<NotificationScript>().SetTypeOfNotification(1, characterGroup);
    }

    /// <summary>
    /// The only notification method in this file that plays notificationSound, and it plays before
    /// the notification object is fetched. The item's name is requested in the current language and
    /// a fixed suffix is appended, so an item named X in language 0 gives "X has been crafted".
    /// Medical consumables are sent as type 3 and every other item type as type 2, both tied to the
    /// crafting location.
    /// </summary>
    public void SetNotificationItemCraft(Item item, GameObject location)
    {
        notificationSound.Play();
        GameObject notification = CreateNotificationOrReUseAndReturn();
        if (language == 0)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip(item.GetItemName(language) + " has been crafted");
        }
        if (language == 1)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip(item.GetItemName(language) + " ha sido creado.");
        }
        if (language == 2)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip(item.GetItemName(language) + " foi criada.");
        }
        if (item.GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable)
        {
            notification.GetComponent<NotificationScript>().SetTypeOfNotification(3, location);
        }
        else
        {
            notification.GetComponent<NotificationScript>().SetTypeOfNotification(2, location);
        }
    }
    /// <summary>
    /// Type 4, attached to the location where the building finished.
    /// </summary>
    public void SetNotificationConstructionComplete(GameObject location)
    {
        GameObject notification = CreateNotificationOrReUseAndReturn();
        if (language == 0)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Construction complete.");
        }
        if (language == 1)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Construcción completa.");
        }
        if (language == 2)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Construção completa.");
        }
        notification.GetComponent<NotificationScript>().SetTypeOfNotification(4, location);
    }
    /// <summary>
    /// Type 5; the object passed is the newly discovered location itself, so the notification
    /// points at it.
    /// </summary>
    public void SetNotificationNewLocationFound(GameObject thisLocation)
    {
        GameObject notification = CreateNotificationOrReUseAndReturn();
        if (language == 0)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("New location found.");
        }
        if (language == 1)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Nueva ubicación encontrada.");
        }
        if (language == 2)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Novo local encontrado.");
        }
        notification.GetComponent<NotificationScript>().SetTypeOfNotification(5, thisLocation);
    }

    /// <summary>
    /// Type 6, attached to the temporary location where the survivor is to be searched for.
    /// </summary>
    public void SetNotificationNewTempLocationQuest(GameObject thisLocation)
    {
        GameObject notification = CreateNotificationOrReUseAndReturn();
        if (language == 0)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Search for survivor.");
        }
        if (language == 1)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Búsqueda de sobreviviente.");
        }
        if (language == 2)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Procure pelo sobrevivente.");
        }
        notification.GetComponent<NotificationScript>().SetTypeOfNotification(6, thisLocation);
    }

    /// <summary>
    /// Plane crashes and the chopper crashes below share type 7 and differ only in their tooltip
    /// text.
    /// </summary>
    public void SetNotificationOnPlaneCrash(GameObject thisLocation)
    {
        GameObject notification = CreateNotificationOrReUseAndReturn();
        if (language == 0)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("A plane crashed.");
        }
        if (language == 1)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Un avión se estrelló.");
        }
        if (language == 2)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Um avião caiu.");
        }
        notification.GetComponent<NotificationScript>().SetTypeOfNotification(7, thisLocation);
    }

    public void SetNotificationOnChopperCrash(GameObject thisLocation)
    {
        GameObject notification = CreateNotificationOrReUseAndReturn();
        if (language == 0)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("A Chopper crashed.");
        }
        if (language == 1)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Un helicóptero se estrelló.");
        }
        if (language == 2)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Um helicóptero caiu.");
        }
        notification.GetComponent<NotificationScript>().SetTypeOfNotification(7, thisLocation);
    }

    /// <summary>
    /// Type 8, attached to the encampment location that was raided.
    /// </summary>
    public void SetNotificationEncampmentRaided(GameObject thisLocation)
    {
        GameObject notification = CreateNotificationOrReUseAndReturn();
        if (language == 0)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Encampment was raided.");
        }
        if (language == 1)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Campamento fue asaltado.");
        }
        if (language == 2)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Acampamento foi invadido.");
        }
        notification.GetComponent<NotificationScript>().SetTypeOfNotification(8, thisLocation);
    }

    /// <summary>
    /// Tied to the player character group that did the robbing rather than to a location.
    /// </summary>
    public void SetNotificationGroupRobbedNPC(GameObject characterGroup)
    {
        GameObject notification = CreateNotificationOrReUseAndReturn();
        if (language == 0)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("You successfully robbed resources.");
        }
        if (language == 1)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Robaste con éxito los recursos.");
        }
        if (language == 2)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Você roubou recursos com êxito.");
        }
        notification.GetComponent<NotificationScript>().SetTypeOfNotification(9, characterGroup);//9 robbing
    }

    /// <summary>
    /// Type 10, attached to the location where the supplies turned up.
    /// </summary>
    public void SetNotificationSupplies(GameObject thisLocation)
    {
        GameObject notification = CreateNotificationOrReUseAndReturn();
        if (language == 0)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Supplies!");
        }
        if (language == 1)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("¡Suministros!");
        }
        if (language == 2)
        {
            notification.GetComponent<NotificationScript>().SetTextOfTooltip("Suprimentos!");
        }
        notification.GetComponent<NotificationScript>().SetTypeOfNotification(10, thisLocation);
    }
    /// <summary>
    /// Calls RemoveNotification on the NotificationScript of each child under NotificationArea; how
    /// each notification then leaves is up to that script. Every child of NotificationArea needs a
    /// NotificationScript for this to work.
    /// </summary>
    public void RemoveAllNotifications()
    {
        for (int i = 0; i < NotificationArea.transform.childCount; i++)
        {
            NotificationArea.transform.GetChild(i).GetComponent<NotificationScript>().RemoveNotification();
        }
    }
    /// <summary>
    /// 
    /// //////////////////////////////////////////////////   DIPLOMAC
    /// 
    /// </summary>
    /// <param name="npcCharacter"></param>
    /// <param name="playerCharacter"></param>
    /// <param name="messageID"></param>
    /// <param name="didPlayerInitializeChat"></param>
    public void SetDiplomaticChat(GameObject npcCharacter, GameObject playerCharacter, int messageID, bool didPlayerInitializeChat)
    {
        // Opens the chat for a meeting between npcCharacter and playerCharacter and prepares the
        // UI for message messageID (0–5). It first clears any current selection, character card,
        // split/join mode and throw mode. It then reselects the player group so the group info
        // panel shows it, and sets the stance from the NPC's reputation. Finally it fills in the
        // message text and enables each side's options for that message.
        hasSelectedACharacter = false;

        // ChooseDiplomacyOption and RefreshDiplomaticOfferPanel both work on these two fields, so
        // they must be set before either of those runs.
        auxNPCCharInDiplomacy = npcCharacter;
        auxPlayerInDiplomacy = playerCharacter;
        mapGenerator.DeselectAnyCharacterGroup();
        // The card index goes back to 0 before the card is closed, so a card opened later starts
        // from index 0.
        SetCurrentSelectedCardCharacterIndex(0);
        OnClick_CloseCharacterCard();
        DisableSplitJoinMode();
        DisableThrowItemMode();
        // The player group is marked selected both on itself and in mapGenerator, so the rest of
        // the game treats it as the current selection while the chat is open.
        auxPlayerInDiplomacy.GetComponent<CharacterGroup>().SetSelectCharacter();
        mapGenerator.selectedCharacterGroup = auxPlayerInDiplomacy;
        mapGenerator.HasSelectedPlayerCharacterGroup = true;
        HideAllCharactersThatCanAttackSignal();
        ShowAndRefreshCharacterGroupInfo(auxPlayerInDiplomacy);
        // Moves the camera's follow target to 190 units above the player group. For example, a
        // group at (10, 0, 20) puts the target at (10, 190, 20).
        Camera.main.GetComponent<CameraRTS>().target.transform.position = playerCharacter.transform.position + new Vector3(0f, 190f, 0f);
        // -1 matches none of the options 0–4 that ChooseDiplomacyOption handles, so no choice is
        // pending when the chat opens.
        chooseDiplomacy = -1;



        // Kept for later handling of the player's reply. Case 2 below replaces it with 0 or 1,
        // depending on the raid it rolls.
        messageToPlayerEvent = messageID;
        DiplomaticChatPanel.SetActive(true);
        // The inventory and trade panels start hidden; option 1 of ChooseDiplomacyOption shows the
        // inventory again through RefreshDiplomaticOfferPanel.
        InventoryUI.SetActive(false);
        DiplomaticTradePanel.SetActive(false);

        // Children 19, 20 and 21 of the chat panel are switched off first, so after the switch
        // only the ones its case turns on are visible: 19 and 20 for case 2, and 21 for every
        // other matching case.
        DiplomaticChatPanel.transform.GetChild(19).gameObject.SetActive(false);
        DiplomaticChatPanel.transform.GetChild(20).gameObject.SetActive(false);
        DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(false);
        DiplomaticReputationAnimation.SetActive(false);

        // The NPC group's numberOfZombies value is the index into both gangFlagSprites and
        // survivorGroupNames, so it must be a valid index in each array.
        DiplomaticChatPanel.transform.GetChild(8).GetChild(0).GetComponent<Image>().sprite = gangFlagSprites[npcCharacter.GetComponent<CharacterGroup>().numberOfZombies];
        DiplomaticChatPanel.transform.GetChild(8).GetChild(1).GetComponent<Text>().text = survivorGroupNames[npcCharacter.GetComponent<CharacterGroup>().numberOfZombies];



        // Maps reputation to a horizontal offset on the bar as pos = reputation - 50. A reputation
        // of 0 gives -50, 50 gives the centre at 0, and 100 gives 50.
        int pos = (npcCharacter.GetComponent<CharacterGroup>().currentReputation) - 50;//-50 50
        DiplomaticChatPanel.transform.GetChild(8).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(pos, -12.5f);
        // Three bands set the label text, its colour and currentStance: 0–39 gives stance 0 (dark
        // red), 40–79 gives stance 1 (grey), and 80 and above gives stance 2 (teal). A reputation
        // of exactly 40 lands in the middle band. currentStance is set only here, so
        // ChooseDiplomacyOption uses the stance from when the chat opened, even after a demand
        // changes the reputation.
        if (npcCharacter.GetComponent<CharacterGroup>().currentReputation >= 0 && npcCharacter.GetComponent<CharacterGroup>().currentReputation < 40)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0f, 0f, 1f);
            currentStance = 0;
        }
        if (npcCharacter.GetComponent<CharacterGroup>().currentReputation >= 40 && npcCharacter.GetComponent<CharacterGroup>().currentReputation < 80)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
            currentStance = 1;
        }
        if (npcCharacter.GetComponent<CharacterGroup>().currentReputation >= 80)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0f, 0.5f, 0.5f, 1f);
            currentStance = 2;
        }

        // A messageID outside 0–5 matches no case. The panel then stays open with its header
        // drawn, but no message text or options are set here.
        switch (messageID)//MENSAGEM DIPLOMACIA
        {
            // Cases 0 and 1 behave the same. The NPC speaks a hostile line and gets no interaction
            // of its own, and the player is offered the hostile option set.
            case 0: //Hostile interaction wants / demands something (Opçoes: trocar ou dar)

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionToPlayerMessage();
                SetNoNPCInteraction();
                AllowPlayerHostileInteractions();

                DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                break;

            case 1://Hostile interaction wants / demands something (Opçoes: trocar ou dar)

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionToPlayerMessage();
                SetNoNPCInteraction();
                AllowPlayerHostileInteractions();

                DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                break;

            case 2://hostile player- (Opçoes: roubar)

                // Random.Range with int arguments excludes the upper bound, so this rolls 0 to 3.
                // A 0 (1 chance in 4) leads to the survivor raid, and 1, 2 or 3 (3 chances in 4)
                // lead to the item raid.
                messageToPlayerEvent = UnityEngine.Random.Range(0, 4);    // <-------------------------- ALEATÓRIO ENTRE DRAWH CAPTURAR UM SURVIVOR E DRAWH UM ITEM

                if (messageToPlayerEvent == 0)//drawh survivor
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionRaidForSurvivorsMessage();
                    SetNPCRaidForSuvivorInteraction();
                    messageToPlayerEvent = 0;
                }
                else//drawh item
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionRaidForItemsMessage();
                    SetNPCRaidForItemsInteraction();
                    // Set to 1 so that any roll from 1 to 3 leaves the same value for an item
                    // raid; a survivor raid keeps 0.
                    messageToPlayerEvent = 1;
                }

                // During a raid the NPC acts and the player gets no options of their own.
                SetNoPlayerInteraction();

                DiplomaticChatPanel.transform.GetChild(19).gameObject.SetActive(true);
                DiplomaticChatPanel.transform.GetChild(20).gameObject.SetActive(true);
                break;

            // The NPC is hostile but takes no action, and the player gets no options either, so
            // the chat only shows the message.
            case 3://Hostile interaction but npc no agressive (OPÇÃO AO CLICAR O CHAT FECHA)

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionNPCHostileButNotAgressive();
                SetNoNPCInteraction();
                SetNoPlayerInteraction();

                DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                break;

            case 4://neutral interaction (Opçoes: trocar ou dar)


                // A counter at or below zero means the NPC group will talk: the player gets the
                // full neutral line and the hostile option set. Any positive counter shows the
                // no-dialog line with no options for either side.
                if (npcCharacter.GetComponent<CharacterGroup>().GetCounterUntilCanTalkAgain() <= 0)
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionToPlayerMessage();

                    SetNoNPCInteraction();
                    AllowPlayerHostileInteractions();
                    DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                }
                else
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionToPlayerMessageNoDialog();

                    SetNoNPCInteraction();
                    SetNoPlayerInteraction();
                    DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);


                }
                break;

            case 5://friendly interaction(Opçoes: trocar ou dar)

                // Uses the same talk gate as case 4, but a willing friendly NPC offers the
                // friendly option set instead.
                if (npcCharacter.GetComponent<CharacterGroup>().GetCounterUntilCanTalkAgain() <= 0)
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionToPlayerMessage();
                    SetNoNPCInteraction();
                    AllowPlayerFriendlyInteractions();
                    DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
                }
                else
                {
                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionToPlayerMessageNoDialog();

                    SetNoNPCInteraction();
                    SetNoPlayerInteraction();
                    DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);

                }
                break;
        }

    }

    /// <summary>
    /// Handles the option the player picked in the chat. Option 0 opens trading, 1 shows the
    /// inventory for an offer, and 2, 3 and 4 are demands that may succeed as a robbery. Whatever
    /// the choice, the reputation marker and label are redrawn at the end. The method relies on
    /// auxNPCCharInDiplomacy, auxPlayerInDiplomacy and currentStance having been set by
    /// SetDiplomaticChat.
    /// </summary>
    public void ChooseDiplomacyOption(int value)
    {
        chooseDiplomacy = value;
        if (chooseDiplomacy == 0)
        {
            OpenTradesPanel();

        }
        if (chooseDiplomacy == 1)
        {
            RefreshDiplomaticOfferPanel();

        }


        // A demand's outcome depends on currentStance, on a roll against ValueOfChanceOfRobbing,
        // and on which demand was made. If ValueOfChanceOfRobbing returns 0, the roll is skipped
        // and the demand counts as refused.
        if (chooseDiplomacy == 2 || chooseDiplomacy == 3 || chooseDiplomacy == 4)
        {

            switch (currentStance)
            {
                case 0://hostile -------- PROVAVEL que é sempre NPC
                    // In the hostile band, a demand is resolved only when the NPC's
                    // currentBehaviourNPC is 0 and its group behaviour is defender. Otherwise
                    // nothing happens to the NPC, and only the reputation display below is
                    // redrawn.
                    if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC == 0)//defensivo
                    {
                        if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.defender)
                        {


                            if (ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy) != 0)
                            {

                                // The roll is Random.Range(0, 11 - chance) and succeeds only on 0,
                                // so a higher chance value narrows the range and raises the odds.
                                // A chance of 1 rolls 0–9 (1 in 10), and a chance of 3 rolls 0–7
                                // (1 in 8). The neutral and friendly bands use the same formula.
                                if (UnityEngine.Random.Range(0, 10 + (1 - ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy))) == 0)
                                {
                                    // A successful demand in the hostile band passes -5 to
                                    // SetReputation for resources or supplies, and -10 for a
                                    // survivor, before handing the loot to the player.
                                    if (chooseDiplomacy == 2)//robbar resourcers
                                    {
                                        auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-5);
                                        PlayerGetResourcesFromNPC();
                                    }
                                    if (chooseDiplomacy == 3)//robbar suplies
                                    {
                                        auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-5);
                                        PlayerGetSuppliesFromNPC();
                                    }
                                    if (chooseDiplomacy == 4)//Relação 
                                    {
                                        auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-10);
                                        PlayerGetANewSurvivorFromNPC();
                                    }

                                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionWasRobbedByPlayer();
                                    RefreshAfterDiplomaticChoice();
                                    // After being robbed, the NPC's currentBehaviourNPC becomes 2
                                    // and its hostile counter is reset to 5. SetBadReputation is
                                    // then called, as it is after every successful robbery in this
                                    // method.
                                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(5);
                                    SetBadReputation();//reputação negativa
                                }
                                else
                                {
                                    DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionRejectedPlayerDemand();
                                    RefreshAfterDiplomaticChoice();
                                    // A refusal sets currentBehaviourNPC to 1 and resets the
                                    // hostile counter to 5. While the value stays 1, a later
                                    // demand in the hostile band is not resolved.
                                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(5);
                                }
                            }
                            else
                            {
                                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionRejectedPlayerDemand();
                                RefreshAfterDiplomaticChoice();
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(5);
                            }
                        }
                    }
                    break;

                case 1://neutral
                    // Demands in the neutral band use the same roll. Success passes -10 to
                    // SetReputation for resources or supplies, and -15 for a survivor. Either
                    // outcome resets the hostile counter to 6, and unlike the hostile band,
                    // currentBehaviourNPC is left unchanged.
                    if (ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy) != 0)
                    {

                        if (UnityEngine.Random.Range(0, 10 + (1 - ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy))) == 0)
                        {
                            if (chooseDiplomacy == 2)//robbar resourcers
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-10);
                                PlayerGetResourcesFromNPC();
                            }
                            if (chooseDiplomacy == 3)//robbar suplies
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-10);
                                PlayerGetSuppliesFromNPC();
                            }
                            if (chooseDiplomacy == 4)//Relação 
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-15);
                                PlayerGetANewSurvivorFromNPC();
                            }

                            DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionWasRobbedByPlayer();
                            RefreshAfterDiplomaticChoice();
                            SetBadReputation();
                            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);
                        }
                        else
                        {
                            DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionRejectedPlayerDemand();
                            RefreshAfterDiplomaticChoice();
                            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);
                        }
                    }
                    else
                    {
                        DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionRejectedPlayerDemand();
                        RefreshAfterDiplomaticChoice();
                        auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);
                    }

                    break;

                // Demands in the friendly band pass -40 to SetReputation on success, whatever was
                // demanded. A refusal still passes -10, and every outcome in this band calls
                // SetBadReputation, so any demand on a friendly group costs standing.
                case 2://friendly
                    if (ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy) != 0)
                    {

                        if (UnityEngine.Random.Range(0, 10 + (1 - ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy))) == 0)
                        {
                            if (chooseDiplomacy == 2)//robbar resourcers
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-40);
                                PlayerGetResourcesFromNPC();
                            }
                            if (chooseDiplomacy == 3)//robbar suplies
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-40);
                                PlayerGetSuppliesFromNPC();
                            }
                            if (chooseDiplomacy == 4)//Relação 
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-40);
                                PlayerGetANewSurvivorFromNPC();
                            }

                            DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionWasRobbedByPlayer();
                            RefreshAfterDiplomaticChoice();
                            SetBadReputation();
                            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);
                        }
                        else
                        {
                            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-10);
                            DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionRejectedPlayerDemand();
                            RefreshAfterDiplomaticChoice();
                            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);
                            SetBadReputation();
                        }
                    }
                    else
                    {
                        auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-10);
                        DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionRejectedPlayerDemand();
                        RefreshAfterDiplomaticChoice();
                        auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);
                        SetBadReputation();
                    }

                    break;

            }
        }



        // Redraws the marker and stance label using the same bands as SetDiplomaticChat, so a
        // reputation change from the demand shows right away. currentStance itself is left as it
        // was.
        int pos = auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation - 50;
        DiplomaticChatPanel.transform.GetChild(8).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(pos, -12.5f);
        if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 0 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 40)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0f, 0f, 1f);
        }
        if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 40 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 80)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f, 1f);
        }
        if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 80)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0f, 0.5f, 0.5f, 1f);
        }



    }

    /// <summary>
    /// Shows the inventory panel that SetDiplomaticChat hid and writes the carry value into the
    /// text of its child 3. It then fills the panel with the inventory of the player group in the
    /// chat, so the player can pick what to offer. auxPlayerInDiplomacy must already be set.
    /// </summary>
    private void RefreshDiplomaticOfferPanel()
    {
        InventoryUI.SetActive(true);
        InventoryUI.transform.GetChild(3).GetComponent<Text>().text = GetCurrentAndMaxCarryValue();

        RefreshInventoryOfSelectedCharacterGroup(auxPlayerInDiplomacy);
    }

}
