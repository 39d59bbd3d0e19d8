/*
 * Resolves the player's choices in the diplomacy chat between the player group
 * `auxPlayerInDiplomacy` and the NPC group `auxNPCCharInDiplomacy`, both read through their
 * `CharacterGroup` components. Offering items picks reply text and a stance label by NPC
 * reputation band ([0,40), [40,80), 80 and up), removes the offered items, then greys out the
 * remaining choices. Accept and refuse settle a raid according to `messageToPlayerEvent` (0 asks
 * for a survivor, 1 for the stash), close the panel, refresh the UI and start the `SaveLateGame`
 * coroutine. Every UI lookup uses fixed child indices of `DiplomaticChatPanel`, so reordering that
 * hierarchy breaks these methods.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public partial class GameManager : MonoBehaviour
{

    //CALLED WHEN PRESSING THE BUTTON TO OFFER ITEMS
    public void PressOfferSelectedItems()
    {
        // An empty selection, or one that `IndexAreJustWood` accepts, counts as a worthless offer
        // and leaves reputation unchanged; any other selection goes to the else branch, which
        // raises reputation. The bands are separate ifs, so a reputation below 0 matches none of
        // them and no reply text is written.
        if(indexOfItemsSelectedToThrowAway.Count <= 0 || auxPlayerInDiplomacy.GetComponent<CharacterGroup>().IndexAreJustWood(indexOfItemsSelectedToThrowAway))
        {
            //1st run
            if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 0 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 40)
            {
                // Child 6, first child, holds the NPC's spoken reply; every branch writes its line
                // there.
                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionAfterBadOffer();

                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;   //set npc to become aggressive and attack player!
                
                // A worthless offer at low reputation passes 5 here, while a real offer in the
                // same band passes 6.
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(5);

                // Plays the "--" blink over the reputation bar; the reputation value itself is not
                // changed here.
                SetBadReputation(); 
            }

            //2nd run
            if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 40 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 80)
            {
                // In this band and the one above, a worthless offer gets the same reply as a real
                // one and changes no state.
                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionAfterGoodOffer(); //allow a ask for survivor!
            }
            
            //3rd run
            if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 80)
            {
                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionAfterGoodOffer();  //allow them to ask for supplies
            }

        }
        else
        {

            // These bands read reputation before `SetReputation` runs below, so the reply and
            // `currentStance` reflect the NPC's standing before this offer.
            if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 0 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 40)
            {
                // `PressContinueDiplomaticChat` reads `currentStance`; 0 there can turn a defender
                // group aggressive.
                currentStance = 0;
                // Child 8 is the reputation bar group; its child 6 is the stance label and its
                // child 5 is the marker moved below.
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f,0,0); // DARK RED

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionAfterGoodOffer(); //Please don't attack us
                // Sets behaviour 2 instead of the aggressive 1 that a worthless offer sets in this
                // band.
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;

                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);
            }

            if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 40 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 80)
            {
                currentStance = 1;
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f,0.5f,0.5f); // GREY

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionAfterGoodOffer(); 
            }
            
            if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 80)
            {
                currentStance = 2;
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0f,0.5f,0.5f); // CYAN

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionAfterGoodOffer(); 
            }
            
            //update group bar ui after increase reputation!
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(indexOfItemsSelectedToThrowAway.Count);
            // The raise passes the number of selected items, so offering three items passes 3; the
            // green animation runs afterwards.
            SetGoodReputation();

            // The marker's x offset is reputation minus 50, so 0 puts it at -50, 50 at the centre
            // and 100 at 50, with y fixed at -12.5.
            int pos = auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation - 50;
            DiplomaticChatPanel.transform.GetChild(8).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(pos,-12.5f);

            // The stance label is recomputed from the raised reputation so it can move up a band;
            // `currentStance` keeps the value set before the offer.
            if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 0 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 40)
            {
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f,0,0); // DARK RED
            }

            if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 40 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 80)
            {
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f,0.5f,0.5f); // GREY
            }
            
            if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 80)
            {
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0f,0.5f,0.5f); // CYAN
            }

        }
        

        // Runs for both branches, so wood-only selections are consumed too; an empty selection
        // passes an empty list.
        auxPlayerInDiplomacy.GetComponent<CharacterGroup>().RemoveItemsWithId(indexOfItemsSelectedToThrowAway);



        // Closes the inventory that was used to pick the offered items.
        InventoryUI.SetActive(false);
         //play sound
         itemFoundSound.Play();

        // Greys out both option columns and swaps panel children 19 and 20 off and 21 on, so only
        // one offer can be made per chat.
        RefreshAfterDiplomaticChoice();
    }


    /// <summary>
    /// Compares the player's living members with the other group's full list count, with each
    /// threshold truncated to int. Example with 3 in the other group: thresholds are 4, 6 and 9, so
    /// 4–5 alive returns 3, 6–8 returns 6, 9 or more returns 9, and fewer than 4 returns 0. An
    /// empty other group makes every threshold 0, so the result is 9.
    /// </summary>
    int ValueOfChanceOfRobbing(GameObject playerGroup, GameObject otherGroup)
    {
        //miss
        if(playerGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count >= (int)(otherGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count * 1.5f) && playerGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count < (int)(otherGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count * 2.0f) )
            return 3;

        //match
        if(playerGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count >= (int)(otherGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count * 2.0f)  && playerGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count < (int)(otherGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count * 3.0f) )
            return 6;

        //hit
        if(playerGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count >= (int)(otherGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count * 3.0f) )
            return 9;

        //do not hit
        return 0;
    }

    /// <summary>
    /// A full inventory stops with a message before any loot, notification or robbed message.
    /// </summary>
    void PlayerGetResourcesFromNPC()
    {
        if(auxPlayerInDiplomacy.GetComponent<CharacterGroup>().InventoryIsFull())
        {
            SetMessageInventoryIsFull();
            return;
        }

        // What is taken and how much is decided inside `GetRandomResourcesFromRob`; this method
        // only checks capacity and reports.
        auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetRandomResourcesFromRob();

        SetNotificationGroupRobbedNPC(auxPlayerInDiplomacy);
        SetMessageRobbedNPC();
    }

    /// <summary>
    /// Same flow as `PlayerGetResourcesFromNPC`, but it draws from the supplies pool and shows the
    /// supplies message.
    /// </summary>
    void PlayerGetSuppliesFromNPC()
    {
        if(auxPlayerInDiplomacy.GetComponent<CharacterGroup>().InventoryIsFull())
        {
            SetMessageInventoryIsFull();
            return;
        }

        auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetRandomSuppliesFromRob();

        SetNotificationGroupRobbedNPC(auxPlayerInDiplomacy);
        SetMessageRobbedSuppliesNPC();
    }

    /// <summary>
    /// The cap is checked against the total number of player survivors across the map, not this
    /// group's size.
    /// </summary>
    void PlayerGetANewSurvivorFromNPC()
    {
        //Only if not at max limit will player get new survivor
        if(mapGenerator.GetTotalNumberOfPlayerSurvivors() >= GetCharacterMaxLimit() )
        {
            SetMessageMaxSurvivorReached();
            return;
        }

        // Uses the `survivorID_Found` field, which must already hold the survivor to add before
        // this call.
        auxPlayerInDiplomacy.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);

        SetMessageRobbedSurvivorNPC();

        //UPDATE CHARACTER SELECTION GROUP!!! ADD 1 MER!!!
        RefreshUICharacterSelected();
    }






    //PRESS CONTINUE IF SELECTED A CHOICE BESIDES ACCEPT
    public void PressContinueDiplomaticChat()
    {
        // -1 means no interaction was chosen. Only a defender group left at stance 0 turns
        // aggressive on leaving; other behaviours and stances are left as they are.
        if(chooseDiplomacy == -1)   //Restore NPC to normal if not done a interaction (should only occur between [0; 40[ good reputation)
        {
            if(currentStance == 0)
            {
                if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.defender)
                {
                    // Uses the same counter value and aggressive behaviour as the bad-offer path
                    // of a hostile-band offer.
                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);
                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;   //set npc to become aggressive and attack player!
                }
            }
        }

        soundClickSelect.Play();
        // Hides the panel without saving, unlike accept and refuse.
        DiplomaticChatPanel.SetActive(false);
    }



    //PRESS ACCEPT DIPLOMATIC
    public void PressAcceptDiplomaticChat()
    {

        // Accepting a survivor raid gives up a member: the one chosen on the character card, or a
        // random one when none is chosen.
        if(messageToPlayerEvent == 0)   //deal with raid event
        {
            if(hasSelectedACharacter)  //remove specific selected character!
            {       
                // `currentSelectedCharacterIndex` must point into the player group's list while
                // `hasSelectedACharacter` is true.
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().RemoveCharacterAt(currentSelectedCharacterIndex);

                //char moral nerfs
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().SetMorale(-5);
                // Called after removal and morale change so the group display reflects both.
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);

                // Plays a sound for the survivor who leaves the group.
                PlaySurvivorLeavingSadSong();
                
                Debug.Log("Raid was sucessful removed char");

                
                // Zero action points ends the raider's actions after the deal.
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().actionPoints = 0;
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;

                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetGroupState(3);
                // The raider gains a fresh `CharacterStats` built from the game difficulty rather
                // than the removed member's own stats.
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetListOfCharacters().Add(new CharacterStats(GetGameDifficulty(),true));

                

                // Closes the card used to pick the survivor.
                OnClick_CloseCharacterCard();
            }
            else //remove a random survivor in group, if no char selected!
            {
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().RemoveRandomCharacter();

                //char moral nerfs
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().SetMorale(-5);
                
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);


                PlaySurvivorLeavingSadSong();

                Debug.Log("Raid was sucessful random char removed");


                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().actionPoints = 0;
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                // This random-removal path also calls `AddNewNPCSurvivor` before the
                // `CharacterStats` add below, so the raider gains two entries here against one in
                // the selected path.
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().AddNewNPCSurvivor();
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;


                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetGroupState(3);
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetListOfCharacters().Add(new CharacterStats(GetGameDifficulty(),true));


                OnClick_CloseCharacterCard();
            }
        }

        // Accepting a stash raid empties the whole inventory and costs 2 morale instead of 5.
        if(messageToPlayerEvent == 1)   //deal with raid on stash event
        {
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().ClearInventory();

            // Redraws the inventory only while it is open, so it does not keep showing items that
            // are gone.
            if(InventoryUI.activeSelf==true)
                RefreshInventoryOfSelectedCharacterGroup(mapGenerator.selectedCharacterGroup);

            //char moral nerfs
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().SetMorale(-2);
            
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);

            Debug.Log("Raid was sucessful on characer group");


            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().actionPoints = 0;
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;

            // The NPC ends in the same raider state, behaviour and action points as after a
            // survivor raid.
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetGroupState(3);
        }
        
        soundClickSelect.Play();
        DiplomaticChatPanel.SetActive(false);  
        

        // Both update calls run only while a player group is referenced; the raid branches above
        // dereference it without a check.
        if(auxPlayerInDiplomacy != null)
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);


        if(auxPlayerInDiplomacy != null)
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);

        RefreshUICharacterSelected();

        // Starting by string requires a coroutine method named `SaveLateGame` on this component;
        // renaming it fails only at run time.
        StartCoroutine("SaveLateGame");
    }

    //PRESS REFUSE AFTER AGGRESSION
    public void PressRefuseDiplomaticChat()
    {
        // Refusing either event sets the same aggressive raider state; only event numbers 0 and 1
        // have an effect.
        if(messageToPlayerEvent == 0)
        {
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;   //set npc to become aggressive and attack player!
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;

            Debug.Log("Raider turned hostile and will engage!");
        }

        if(messageToPlayerEvent == 1)
        {
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;   //set npc to become aggressive and attack player!
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;

            Debug.Log("Raider turned hostile and will engage!");
        }

         
        soundClickSelect.Play();
        DiplomaticChatPanel.SetActive(false);

        if(auxPlayerInDiplomacy != null)
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);


        if(auxPlayerInDiplomacy != null)
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);

        RefreshUICharacterSelected();

        StartCoroutine("SaveLateGame");
    }





    //update UI
    void RefreshAfterDiplomaticChoice()
    {
        // Greys out the NPC options first, then the player options; neither call changes game
        // state.
        SetNoNPCInteraction();
        SetNoPlayerInteraction();

        //Disable all stuff that is not needed after choice done!
        DiplomaticChatPanel.transform.GetChild(19).gameObject.SetActive(false);
        DiplomaticChatPanel.transform.GetChild(20).gameObject.SetActive(false);
        DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
    }

    /// <summary>
    /// Dims the five player options (children 9–13) and turns off `raycastTarget` so the Text
    /// elements stop receiving pointer clicks.
    /// </summary>
    void SetNoPlayerInteraction() 
    {
        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f); 
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);

        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().raycastTarget = false; 
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().raycastTarget = false;
    }
    /// <summary>
    /// Same as `SetNoPlayerInteraction`, for the NPC option children 14–18.
    /// </summary>
    void SetNoNPCInteraction()
    {
        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f); 
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);

        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().raycastTarget = false; 
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().raycastTarget = false;

    }  

    /// <summary>
    /// Leaves only NPC option 18 lit and clickable, with 0.75 grey as the active colour.
    /// </summary>
    void SetNPCRaidForSuvivorInteraction() 
    {
        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f); 
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f);

        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().raycastTarget = false; 
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().raycastTarget = true;
    }      

    /// <summary>
    /// Leaves only NPC option 16 lit and clickable.
    /// </summary>
    void SetNPCRaidForItemsInteraction() 
    {
        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f); 
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f);
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f);

        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().raycastTarget = false; 
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().raycastTarget = false;

    }      


    /// <summary>
    /// Enables player options 10–13 and keeps option 9 dark and unclickable; the friendly variant
    /// also enables 9.
    /// </summary>
    void AllowPlayerHostileInteractions() 
    {
        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().color = new Color(0.125f,0.125f,0.125f); 
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f);
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f);
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f);
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f); 

        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().raycastTarget = false; 
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().raycastTarget = true;
    }
    /// <summary>
    /// Enables all five player options, 9 through 13.
    /// </summary>
    void AllowPlayerFriendlyInteractions()
    {
        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f); 
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f);
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f);
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f);
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().color = new Color(0.75f,0.75f,0.75f); 

        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().raycastTarget = true; 
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().raycastTarget = true;
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().raycastTarget = true;
    }

    /// <summary>
    /// Places the "--" label at a fixed panel position in dark red with alpha 0, so it starts
    /// invisible.
    /// </summary>
    void SetBadReputation()
    {
        DiplomaticReputationAnimation.GetComponent<Text>().text = "--";
        DiplomaticReputationAnimation.GetComponent<Text>().color = new Color(0.5f,0f,0f,0.0f);
        DiplomaticReputationAnimation.GetComponent<RectTransform>().anchoredPosition = new Vector2(118.4f,62.3f); 
        DiplomaticReputationAnimation.SetActive(true);

        // Fades the text alpha to 1 over 0.5 seconds and ping-pongs three loops, making it blink
        // in and out; the object is left active.
        LeanTween.alphaText(DiplomaticReputationAnimation.GetComponent<RectTransform>(), 1.0f,0.5f).setLoopPingPong(3);
    }

    
}
