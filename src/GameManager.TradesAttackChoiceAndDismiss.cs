/*
 * Handles the button presses that follow a click on another survivor group or on a character of
 * the player's own group: accepting a trade deal, choosing between attack and dialogue, dismissing
 * a survivor, and opening the bite-infection event window. The handlers share state held in
 * GameManager fields. The stored hex point and ranged flag must be set before the attack or
 * dialogue choice is pressed. The diplomacy player and NPC references must be set before a deal is
 * accepted. Dismissal and bite events both use characterGroupInEvent and reuse the same
 * EventPanel, and dismissal is a two-step flow through a confirmation question of type 6.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 
using Gamelogic.Grids;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// dealNumber indexes the NPC's current trade deals list, and the deal ID stored there selects
	/// a row in tradeCosts and an entry in tradeItemID. For example, if GetCurrentTradeDeals()[1]
	/// is 4, accepting deal 1 spends tradeCosts[4,0] to tradeCosts[4,5] and gives tradeItemID[4].
	/// auxPlayerInDiplomacy and auxNPCCharInDiplomacy must already point at the two trading groups.
	/// </summary>
	public void PressAcceptDeal(int dealNumber)
	{
		soundClickSelect.Play();
		DiplomaticTradePanel.SetActive(false);

		// The six cost columns go to SpendResources in column order 0 to 5, so the columns of
		// tradeCosts must keep the order SpendResources expects.
		auxPlayerInDiplomacy.GetComponent<CharacterGroup>().SpendResources(tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 0],
																	       tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 1],
																	       tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 2],
																	       tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 3],
																	       tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 4],
																	       tradeCosts[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber], 5]);

		// The item is handed over only after the costs are spent, and both use the same deal ID.
		auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToID(tradeItemID[auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetCurrentTradeDeals()[dealNumber]]);

		// SetReputation is called with 1 before the bar and stance label are refreshed below, so
		// those read the value it leaves.
		auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(1);
		SetGoodReputation();

		// The marker's x offset is centred on zero. A reputation of 70 puts it at x = 20, and a
		// reputation of 30 puts it at x = -20.
		int auxBarRep = auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation - 50; //value between 0-100
		// Child 5 of child 8 of the chat panel is moved only along x. Its y stays fixed at -12.5.
		DiplomaticChatPanel.transform.GetChild(8).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(auxBarRep, -12.5f);

		// The stance label is split into three bands: 0 to 39 is hostile in dark red, 40 to 79 is
		// neutral in grey, and 80 and above is friendly in teal. A negative reputation matches no
		// band and leaves the label as it was.
		if(auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 0 && auxNPCCharInDiplomacy.GetComponent <CharacterGroup>().currentReputation < 40)
		{
			DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
			DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.50f, 0.0f, 0.0f, 1f);
		}

		if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 40 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 80)
		{
			DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
			DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.50f, 0.50f, 0.50f, 1f);
		}

		if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 80)
		{
			DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
			DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.0f, 0.50f, 0.5f, 1f);
		}

		itemFoundSound.Play();
	}

	/// <summary>
	/// Only hides the trade panel. No resources, items or reputation change.
	/// </summary>
	public void CloseDiplomaticTradePanel()
	{
		soundClickSelect.Play();
		DiplomaticTradePanel.SetActive(false);
	}

	/// <summary>
	/// Maps a stance band (0, 1 or 2, as PressAcceptDeal picks them from reputation) to a word in
	/// the current language. A language value outside 0 to 2 breaks out of the switch and reaches
	/// the same fallback string as an unknown stance.
	/// </summary>
	private string GetNPCSurvivorStance(int value) // 0 - Hostile, 1- Neutral, 2- Friendly
	{
		switch(value)
		{
			case 0:
				if (language == 0) // 0 for Eng, 1 for Esp, 2 for Pt
				{
					return "Hostile";
				}

				if (language == 1)
				{
					return "Hostil";
				}

				if (language == 2)
				{
					return "Hostil";
				}
				break;

			case 1:
				if (language == 0) // 0 for Eng, 1 for Esp, 2 for Pt
				{
					return "Neutral";
				}

				if (language == 1)
				{
					return "Neutral";
				}

				if (language == 2)
				{
					return "Neutro";
				}
				break;

			case 2:
				if (language == 0) // 0 for Eng, 1 for Esp, 2 for Pt
				{
					return "Friendly";
				}

				if (language == 1)
				{
					return "Amistoso";
				}

				if (language == 2)
				{
					return "Amigável";
				}
				break;

			default:
				return "CANT READ FUCK";
		}

		return "CANT READ FUCK";
	}

	/// <summary>
	/// Stores the hex the player clicked. PressAttackFromChoice and PressDialogueFromChoice both
	/// read it, so it must be set before either button is pressed.
	/// </summary>
	public void SetAuxPointOfAttackDialogOption(PointyHexPoint newPoint)
	{
		auxPointOfAttackDialogOption = newPoint;
	}

	/// <summary>
	/// Chooses which branch PressAttackFromChoice takes. It must be set before that button is
	/// pressed.
	/// </summary>
	public void SetIsRangedAttack(bool value)
	{
		isRangedAttack = value; 
	}

	/// <summary>
	/// Closes the choice panel and any split/join or throw mode first, so those modes are off
	/// whichever outcome follows.
	/// </summary>
	public void PressAttackFromChoice()
	{
		DisableSplitJoinMode(); //Disable select buttons
		DisableThrowItemMode(); //Disable select buttons
		AttackDialogPanelChoice.SetActive(false);

		// Ranged attacks pass three checks in order. The first two both end in the no-firearms
		// message, and the third needs at least one ammo. Only when all three pass is the ranged
		// attack run against the stored point.
		if (isRangedAttack == true)
		{
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeast1FireArmCharacterEnable() == false)
			{
				SetMessageNoCharsWithFirearms();
			}
			else
			{
				if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasCharactersWithFirearms() == false)
				{
					SetMessageNoCharsWithFirearms();
				}
				else
				{
					if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() == false)
					{
						SetMessageNotEnoughAmmo();
						// The out-of-ammo sound plays only on this branch, not on the firearm
						// failures above.
						outOfAmmoSound.Play();
					}
					else
					{
						mapGenerator.AttackRangedEnemyNPCSurvivor(mapGenerator.selectedCharacterGroup, auxPointOfAttackDialogOption);
					}
				}
			}
		}
		else
		{
			// Melee attacks skip all the firearm and ammo checks.
			mapGenerator.AttackEnemyNPCSurvivor(mapGenerator.selectedCharacterGroup, auxPointOfAttackDialogOption);
		}
	}

	/// <summary>
	/// Needs at least one action point. With zero points the choice panel stays open and only a
	/// message is shown.
	/// </summary>
	public void PressDialogueFromChoice()
	{
		if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
		{ 
			AttackDialogPanelChoice.SetActive(false);
			// The NPC group standing on the stored hex decides which chat variant opens.
			GameObject characterGroupIn = mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption);

			// The variant number passed to SetDiplomaticChat comes from the NPC's reputation band
			// and its behaviour. Below 40 it depends on the behaviour and currentBehaviourNPC
			// pair. For example, a raider with currentBehaviourNPC 2 gets variant 3.
			if(characterGroupIn.GetComponent<CharacterGroup>().currentReputation < 40)
			{
				if(characterGroupIn.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.defender && characterGroupIn.GetComponent<CharacterGroup>().currentBehaviourNPC == 0)  
				{
					SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 1, true);
				}

				if (characterGroupIn.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.raider && characterGroupIn.GetComponent<CharacterGroup>().currentBehaviourNPC == 0)
				{
					SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 2, true);
				}

				if (characterGroupIn.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.raider && characterGroupIn.GetComponent<CharacterGroup>().currentBehaviourNPC == 2)
				{
					SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 3, true);
				}

				if (characterGroupIn.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.scavange && characterGroupIn.GetComponent<CharacterGroup>().currentBehaviourNPC == 1)
				{
					SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 2, true);
				}
			}

			// From 40 to 79, defenders and scavengers get variant 4. For example, a defender at
			// reputation 50 opens variant 4.
			if(characterGroupIn.GetComponent<CharacterGroup>().currentReputation >= 40 && characterGroupIn.GetComponent<CharacterGroup>().currentReputation < 80)
			{
				if (characterGroupIn.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.defender ||
					characterGroupIn.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.scavange)
				{
					SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 4, true);
				}
			}

			// At 80 and above, defenders and scavengers get variant 5.
			if (characterGroupIn.GetComponent<CharacterGroup>().currentReputation >= 80)
			{
				if (characterGroupIn.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.defender ||
					characterGroupIn.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.scavange)
				{
					SetDiplomaticChat(mapGenerator.ReturnCharacterGroupIn(auxPointOfAttackDialogOption), mapGenerator.selectedCharacterGroup, 5, true);
				}
			}

			// One action point is spent once the chat checks are done. The UI is then refreshed,
			// and UpdateCharacterAfterMove recalculates the group's boundaries with the new point
			// count.
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetActionPoints(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints - 1);
			RefreshUICharacterSelected();
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterAfterMove(); //update boundaries
		}
		else
		{
			SetMessageNotEnoughActionPoints();
		}
	}

	/// <summary>
	/// Dismissal is refused while an event or a diplomatic chat is on screen. Otherwise the
	/// confirmation question of type 6 is shown, and ConfirmDismissCharacter runs only after the
	/// player confirms.
	/// </summary>
	public void OnClick_DismissSurvivor()
	{
		if(EventPanel.activeSelf == true || DiplomaticChatPanel.activeSelf == true)
		{
			SetMessageActionNotAvailable();
		}
		else
		{ 
			questionType = 6;
			QuestionConfirmationPanel.SetActive(true);
			SetQuestionPanel(questionType);
		}
	}
	/// <summary>
	/// Acts on the character at currentSelectedCharacterIndex in characterGroupInEvent, so both
	/// must still refer to the intended survivor when the confirmation comes back.
	/// </summary>
	private void ConfirmDismissCharacter() //6
	{
		if (GetHasAutoUnequip())
		{
			// The dismissed survivor's equipment goes back to the group before the survivor leaves.
			characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex]);
		}

		// The whole group loses 5 morale for the dismissal.
		characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
		characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetHit(100); //equivalente Leaving
		// The leaving flag is set after the hit and before UpdateCharacterGroup(0), so the group
		// update sees both the damage and the flag.
		characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].isCharacterLeaving = true;
		characterGroupInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);

		// The event panel is closed and the selection UI refreshed after the group update, so the
		// refreshed listing reflects the departed survivor.
		PlaySurvivorLeavingSadSong();
		EventPanel.SetActive(false);
		RefreshUICharacterSelected();
	}

	/// <summary>
	/// Chooses at most one bite event for the selected character. Event 1 is a first-turn infection
	/// not in the torso or head, event 3 is a first-turn infection in the torso or head, and event
	/// 2 is an infection that has lasted more than one turn. The three conditions cannot hold
	/// together. If the character is not infected, no window opens and only the click sound plays.
	/// </summary>
	public void OnClick_TakeActionCharacter() //called by the visualy button outside to lauch the event for the selected caharacter
	{
		soundClickSelect.Play();
		if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].IsCharacterInfected() == true && 
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].TurnsInfected == 1 &&
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheTorso == false && 
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheHead == false)
		{
			// Each branch copies the selected group and index into the event fields before the
			// window opens, because SetCharacterEventWindow and the later choice handling read
			// those fields.
			characterGroupInEvent = mapGenerator.selectedCharacterGroup;
			currentCharacterIndexInEvent = currentSelectedCharacterIndex;
			SetCharacterEventWindow(1);
		}

		if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].TurnsInfected == 1)
		{
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheTorso == true || 
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheHead == true)
			{
				characterGroupInEvent = mapGenerator.selectedCharacterGroup;
				currentCharacterIndexInEvent = currentSelectedCharacterIndex;
				SetCharacterEventWindow(3);
			}
		}

		if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].IsCharacterInfected() == true && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].TurnsInfected > 1)
		{
			
			characterGroupInEvent = mapGenerator.selectedCharacterGroup;
			currentCharacterIndexInEvent = currentSelectedCharacterIndex;
			SetCharacterEventWindow(2);
		}

		

	}

	/// <summary>
	/// Records the event number in both event fields, then resets the shared EventPanel before
	/// filling it. The reset shows children 0 and 2, hides children 1 and 7, clears the sub-markers
	/// on the three option buttons (children 4 to 6), restores their dark background and white
	/// text, and makes them clickable again. This way nothing left by an earlier use of the panel
	/// carries over.
	/// </summary>
	private void SetCharacterEventWindow(int eventNumber)
	{
		currentEventOnCharacter = eventNumber;
		currentEventNumber = eventNumber; // 1,2 and 3 are for bitten events
		EventPanel.SetActive(true);
		EventPanel.transform.GetChild(0).gameObject.SetActive(true);
		EventPanel.transform.GetChild(1).gameObject.SetActive(false);
		EventPanel.transform.GetChild(2).gameObject.SetActive(true);
		EventPanel.transform.GetChild(7).gameObject.SetActive(false);

		EventPanel.transform.GetChild(4).GetChild(0).gameObject.SetActive(false);
		EventPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
		EventPanel.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
		EventPanel.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
		EventPanel.transform.GetChild(6).GetChild(0).gameObject.SetActive(false);
		EventPanel.transform.GetChild(6).GetChild(1).gameObject.SetActive(false);
		EventPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(0.15686274509f, 0.15686274509f, 0.15686274509f);
		EventPanel.transform.GetChild(5).GetComponent<Image>().color = new Color(0.15686274509f, 0.15686274509f, 0.15686274509f);
		EventPanel.transform.GetChild(6).GetComponent<Image>().color = new Color(0.15686274509f, 0.15686274509f, 0.15686274509f);
		EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(1f, 1f, 1f);
		EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().color = new Color(1f, 1f, 1f);
		EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().color = new Color(1f, 1f, 1f);
		EventPanel.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
		EventPanel.transform.GetChild(5).GetComponent<Image>().raycastTarget = true;
		EventPanel.transform.GetChild(6).GetComponent<Image>().raycastTarget = true;
		EventPanel.transform.GetChild(4).gameObject.SetActive(true);
		EventPanel.transform.GetChild(5).gameObject.SetActive(true);
		EventPanel.transform.GetChild(6).gameObject.SetActive(true);

		switch (eventNumber)
		{
			case 1: // BITE IN THE LIMBS

				// The portrait is copied from the listing entry at currentSelectedCharacterIndex,
				// so the listing must be ordered like the group's character list.
				EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = characterGroupListingList[currentSelectedCharacterIndex].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;

				// The number of outcomes starts at 5 and grows by 2 with a butcher perk and by 3
				// with a doctor. It is then turned into a bad-outcome share of 1 - 2/n. With 5
				// that is 0.6, and with a butcher only, 7 gives about 0.71.
				int numberOfActions1 = 5;
				if (characterGroupInEvent.GetComponent<CharacterGroup>().HasButcherPerkSomeone() == true)
				{
					numberOfActions1 += 2;
				}

				if (characterGroupInEvent.GetComponent<CharacterGroup>().HasDoctor() == true)
				{
					numberOfActions1 += 3;
				}

				UnityEngine.Random.Range(0, numberOfActions1);
				float chancesOfBad1 = 1 - (2f / numberOfActions1);


				// Colours the amputation option by that share: yellow below 0.3, orange from 0.3
				// up to 0.8, and red at 0.8 or more.
				if (chancesOfBad1 < 0.3f)
				{
					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(0.945098f, 0.9236001f, 0.0745098f);
				}

				if (chancesOfBad1 >= 0.3f && chancesOfBad1 < 0.8f)
				{
					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(0.945098f, 0.5935637f, 0.0745098f);
				}

				if (chancesOfBad1 >= 0.8f)
				{
					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().color = new Color(0.945098f, 0.1907208f, 0.0745098f);
				}


				// Each case writes the header line and the three option labels for the current
				// language. The options keep the same order in every language: act, do nothing,
				// kill.
				if (language == 0) // 0 for Eng, 1 for Esp, 2 for Pt
				{
					EventPanel.transform.GetChild(2).GetComponent<Text>().text = "I'VE BEEN BITTEN! DAMM!";

					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Immediately cut off the bitten limb.";
					EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Do nothing";
					EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Kill her/him Immediately!";
				}

				if (language == 1)
				{
					EventPanel.transform.GetChild(2).GetComponent<Text>().text = "¡Me han mordido! No!";

					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Cortar inmediatamente el miembro mordido.";
					EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. No hacer nada.";
					EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátalo/a de inmediato.";
				}

				if (language == 2)
				{
					EventPanel.transform.GetChild(2).GetComponent<Text>().text = "MORDERAM-ME! Droga!";

					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Corte imediatamente o membro infetado.";
					EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Não fazer nada.";
					EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mata-o/a inmediatamente!";
				}
				break;

			// Used once the infection has lasted past its first turn. The first option here means
			// letting the character leave, not amputating.
			case 2: // BITE KILLS HIM IN DAYS
				EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = characterGroupListingList[currentSelectedCharacterIndex].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;

				if (language == 0) // 0 for Eng, 1 for Esp, 2 for Pt
				{
					EventPanel.transform.GetChild(2).GetComponent<Text>().text = "the infection has spread, I think it's too late.";

					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Say goodbye, the character will leave the group.";
					EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Do nothing";
					EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Kill her/him Immediately!";
				}

				if (language == 1)
				{
					EventPanel.transform.GetChild(2).GetComponent<Text>().text = "la infección se ha extendido, creo que es demasiado tarde.";

					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Diga adiós, el personaje abandonará el grupo.";
					EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. No hacer nada.";
					EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátalo/a de inmediato.";
				}

				if (language == 2)
				{
					EventPanel.transform.GetChild(2).GetComponent<Text>().text = "A infecção espalhou-se, acho que é tarde demais.";

					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Hora da despedida, a personagem deixará o grupo.";
					EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Não fazer nada.";
					EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mata-o/a inmediatamente!";
				}
				break;

			// Header text depends on the body part. InfectedInTheTorso selects the neck line, and
			// any other case reaching this event gets the shoulder line. The indexed character
			// comes from currentCharacterIndexInEvent, not from the selection index.
			case 3: // BITE IN THE SHOULDER OR NECK
				EventPanel.transform.GetChild(3).GetComponent<Image>().sprite = characterGroupListingList[currentSelectedCharacterIndex].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;

				if (language == 0) // 0 for Eng, 1 for Esp, 2 for Pt
				{
					if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].InfectedInTheTorso == true)
					{
						EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh no, I've been bitten in the neck. Damm zombie vampires!";
					}
					else
					{
						EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh no, I've been bitten in the shoulder.";
					}

					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Say goodbye, the character will leave the group.";
					EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Do nothing";
					EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Kill her/him Immediately!";
				}

				if (language == 1)
				{
					if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].InfectedInTheTorso == true)
					{
						EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh no, me han mordido en el cuello!";
					}
					else
					{
						EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh no, me han mordido en el hombro.";
					}

					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Diga adiós, el personaje abandonará el grupo.";
					EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. No hacer nada.";
					EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mátalo/a de inmediato.";
				}

				if (language == 2)
				{
					if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].InfectedInTheTorso == true)
					{
						EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh não, fui mordido(a) no pescoço. Porra os zombies tambem são vampiros!?!";
					}
					else
					{
						EventPanel.transform.GetChild(2).GetComponent<Text>().text = "Oh não, fui mordido(a) no ombro.";
					}

					EventPanel.transform.GetChild(4).GetChild(2).GetComponent<Text>().text = "1. Hora da despedida, a personagem deixará o grupo.";
					EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().text = "2. Não fazer nada.";
					EventPanel.transform.GetChild(6).GetChild(2).GetComponent<Text>().text = "3. Mata-o/a inmediatamente!";
				}
				break;
		}
	}

	/// <summary>
	/// Stores the NPC group tied to the current event for use by other handlers.
	/// </summary>
	public void SetAuxNPCGroupInEvent(GameObject thisGroup)
	{
		auxNPCGroupInEvent = thisGroup;
	}

}
