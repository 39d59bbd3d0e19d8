using System.Collections.Generic;
using UnityEngine;
using Gamelogic;
using Gamelogic.Grids;
using TMPro;

public partial class CharacterGroup : MonoBehaviour
	{
		// Updates the status of the group
		public void UpdateCharacterGroup(int typeOfAttack)
		{
			// The action point display is refreshed first, for every faction, before any death
			// handling.
			RefreshActionPointsUI();
               
			//if it's a player group and the group is controllable, and so is not zombies and neither npc survivors
			if (SupportFaction == Faction.survivor && IsControllable)
			{
				// The group counts as eliminated unless some character has health above zero.
				// Every character still gains XP in the same pass.
				bool killGroup = true;
			
				//start counting for xp surviving turns
				for (int i = 0; i < listOfCharacters.Count; i++)
				{
					if (listOfCharacters[i].IsXPwork())
						listOfCharacters[i].IncreaseXP(1);

					if (listOfCharacters[i].currentHealth > 0)
						killGroup = false;
				}
				if (killGroup)
				{
					//disable group
					isCharacterGroupActive = false;
				
					//Set the occupation on the grid
					mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false;
				
					//check if the eliminated group was selected, and deselect if so
					if (mapGenerator.selectedCharacterGroup != null)
					{
						// This compares instance IDs of the selected object and this GameObject to
						// decide whether to deselect.
						int selectedGroupID = mapGenerator.selectedCharacterGroup.GetInstanceID();
						int thisGroupID = this.gameObject.GetInstanceID();

						if (selectedGroupID.Equals(thisGroupID))
						{
			                mapGenerator.DeselectAnyCharacterGroup();
						}
                    }
					//Display a popup telling the player that their group has been slaughtered.
					gameManager.SetMessageCharacterGroupEliminated();
			
					//Check if the player has lost by the group being eliminated
					mapGenerator.CheckForLose();
				
					//fade out group
					FadeOutCharacterGroup();
				}
			
				//check if any of the group is vulnerable to zombification
				if (HasAnInfectedCharacter())
				{	//if so, display a predator icon
					characterWarningSign.SetActive(true);
				}
				else
				{	//else, hide it
					characterWarningSign.SetActive(false);
				}
			}
			
			//if it's a zombie group
			if (SupportFaction == Faction.zombie)
			{
				// The zombie count is taken from the live list size each update.
				numberOfZombies = listOfCharacters.Count;
			
				//check if the zombie is a zombie brute
				if (typeOfZombieGroupValue == 5 && numberOfZombies > 0)
				{
					characterBossUI.transform.GetChild(1).GetComponent<TextMeshPro>().text = "HP: " + listOfCharacters[0].currentHealth.ToString();
				}
				//else, display info on number of zombies
				else
				{	
					characterGroupInfoUI.transform.GetChild(3).GetComponent<TextMeshPro>().text = numberOfZombies.ToString();
				}
				
				// The zombie group is gone once its list is empty.
				if (numberOfZombies <= 0)
				{
					//disable zombie group
					isCharacterGroupActive = false;
				
					if (typeOfZombieGroupValue == 5)
					{
						gameManager.sound_zombieBruteDead.Play();
					}
				
					//Give a reward to the player group if it killed the zombie group
					if (mapGenerator.selectedCharacterGroup != null && typeOfAttack != 4 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().IsControllable && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InventoryIsFull() &&  willRewardItems)
					{
						// Reward
						int typeOfReward = Random.Range (0, 5);
						
						switch (typeOfReward)
						{
							case 0:
								mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRandomMeleeWeapon();
								break;
							case 1:
								mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRandomCloth();
								break;
							case 2:
								mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRandomAcessory();
								break;
							case 3:
								mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRandomMedical();
								break;
								case 4:
								mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRandomLimitedResources();
								break;
							case 5:
								mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRandomFood();
								break;
						}
						mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetNotificationAfterKillingZombieGroup(typeOfReward);
						gameManager.SetMessageZombieHadItem(typeOfReward);
					}
				
					//Set the occupation on the grid
					mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false;
				
					// Attack type 2 picks an explosion by zombie type: 1 for screamers, 2 for
					// brutes, 0 otherwise. Brutes skip the fire death sound.
					if (typeOfAttack == 2)
					{
						switch (typeOfZombieGroupValue)
						{
							case 4:
								mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().ExplosionCharacter(1);
								PlayZombieDeathByFire();
								break;
							case 5:
								mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().ExplosionCharacter(2);
								break;	
							default:
								mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().ExplosionCharacter(0);
								PlayZombieDeathByFire();
								break;
						}
						
						//Display characters chatting about exploding the zombies
						if (Random.Range(0, 4) == 0)
						{
							gameManager.SetCharacterTalkBoom();
						}
					}
				
					if (typeOfZombieGroupValue == 4)
					{
						gameManager.AddCountToTotalZombiesScreamersKilled();
					}

					if (typeOfZombieGroupValue == 5)
					{
						gameManager.AddCountToTotalZombieBrutesKilled();
					
						// A brute's death stops whatever music is playing.
						gameManager.CurrentMusicPlaying().Stop();
					}
				
					//fade out group
					FadeOutCharacterGroup();
				}
			}
			
			//if it's an npc survivor
			if (SupportFaction == Faction.npcSurvivor)
			{
				characterNpcSurvivorUI.transform.GetChild(2).GetComponent<TextMeshPro>().text = ListOfAliveCharacters().Count.ToString();
				characterNpcSurvivorUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = GetMaxTotalAttack().ToString();
				characterNpcSurvivorUI.transform.GetChild(7).GetComponent<TextMeshPro>().text = "HP: " + GetTotalHealthOfAllGroupCombined().ToString();
				
				// Alive characters are counted, not list entries, because NPC members stay in the
				// list after dying.
				if (ListOfAliveCharacters().Count <= 0)
				{
					isCharacterGroupActive = false;

					if (mapGenerator.selectedCharacterGroup != null && typeOfAttack != 4 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().IsControllable)
					{
						mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InventoryIsFull();
					}

					//Set the occupation on the grid
					mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false;
				
					if (typeOfAttack == 2)
					{
						// NPC groups always use explosion 3, whatever their type.
						mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().ExplosionCharacter(3);
					
						//Display characters chatting about exploding the npc groups
						if (Random.Range(0, 4) == 0)
						{
							gameManager.SetCharacterTalkBoom();
						}
					}
				
					//fade out group
					FadeOutCharacterGroup();
				}
				
			}
		}
		
		public void RefreshCharacterStatsAfterNextTurn()
		{
			for (int i = 0; i <  listOfCharacters.Count; i++)
			{
				// Zombification
				if (listOfCharacters[i].IsCharacterInfected())
				{
					// A character infected for four or more turns dies. The counter rises by one
					// each turn until then.
					if (listOfCharacters[i].TurnsInfected >= 4)
					{
						// The hit of 1000 is meant to be lethal in one blow.
						listOfCharacters[i].GetHit(1000);
						
                        // A single explorer zombie only spawns when a free neighbouring point
                        // exists, because GetRandomPointNearClear needs one.
                        if (hasAtLeastOneClearPointNearby())
						     mapGenerator.SpawnZombieExplorerHorde(1, mapGenerator.GetRandomPointNearClear(currentPositionCell));
					
                        gameManager.SetMessageCharacterKilledByZombification(listOfCharacters[i]);
						
						// The death sound depends on the character's sex, and the sad song plays
						// in both cases.
						if (listOfCharacters[i].GetIsFemale())
						{
							gameManager.GetRandomFemaleDeathSound();

							gameManager.PlaySurvivorDeadSadSong();
						}
						else
						{
							gameManager.GetRandomMaleDeathSound();
							
							gameManager.PlaySurvivorDeadSadSong();
						}
						
						// The speech goes to a random surviving member, because the dead one can
						// no longer talk.
						if (mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(this.gameObject))
						{
							//sets the player killed char result on the popup
							gameManager.SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), gameManager.GetRestInPeaceSpeechs()[Random.Range(0, gameManager.GetRestInPeaceSpeechs().Length)]);
						}
						
						//puts unequips all items equipped
						if (gameManager.GetHasAutoUnequip())
						{
							SendEquipedItemsToInventory(listOfCharacters[i]);
						}
						
						//reduces morale from the group
						SetMorale(-10);
					}
					else
					{
						listOfCharacters[i].TurnsInfected++;
					}
				}
				
				listOfCharacters[i].UpdateCharacter();
				
				//Generate a doctor's bag after the doctor has healed someone 200 times or more
				if (listOfCharacters[i].doctorTimer > 200 && !HasDoctorBag())
				{
					if (InventoryIsFull())
					{
                        //display notification for inventory - could not create doctor's bag
                        gameManager.SetMessageDoctorCouldNotCreateBag(listOfCharacters[i]);
					}
					else
					{
                        //display notification for inventory - created doctor's bag
                        gameManager.SetMessageDoctorCreatedBag(listOfCharacters[i]);
                        
                        itemsInInventory.Add(new Item(6010));
						listOfCharacters[i].doctorTimer = 0;
					}
				}
			}
		}

		
		public void SetFirstSurvivorPlayerGroup()
		{
			SupportFaction		= Faction.survivor;
			IsControllable		= true;
		}
		
		public void SetMorale(int moraleValue) 
		{
			int fixedMoraleValue = moraleValue;
			
			// A psychologist softens only morale losses by 2. For example, -10 becomes -8 and -1
			// becomes +1, which then shows as a gain. Gains are never changed.
			if (HasPsychologist() && moraleValue < 0)
			{
				fixedMoraleValue += 2;
			}
			
			for (int i = 0; i <  listOfCharacters.Count; i++)
			{
				// Dead characters are skipped, so they keep their last morale.
				if (listOfCharacters[i].currentHealth > 0)
				{
					listOfCharacters[i].SetMorale(fixedMoraleValue);
					
					//link the morale effects on a popup window, if this group is being shown
					if (mapGenerator.selectedCharacterGroup != null)
					{
						// The popup index i matches the list index, including any dead entries
						// before it.
						if (fixedMoraleValue > 0 && mapGenerator.selectedCharacterGroup.Equals(this.gameObject))
							gameManager.SetMoraleLevelOnThisChar(i,  true);
						
						if (fixedMoraleValue < 0 && mapGenerator.selectedCharacterGroup.Equals(this.gameObject))
							gameManager.SetMoraleLevelOnThisChar(i,  false);
					}
				}
			}
		}
		
		//Remove Morale from an individual character
		public void SetMorale(int moraleValue, int numberOfCharacter)
		{
			int fixedMoraleValue = moraleValue;
			
			if (HasPsychologist() && moraleValue < 0)
			{
				fixedMoraleValue += 2;
			}
			
			// numberOfCharacter must be a valid index into the character list. No range check is
			// done here.
			GetListOfCharacters()[numberOfCharacter].SetMorale(fixedMoraleValue);

			if (fixedMoraleValue > 0 && mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(this.gameObject))
				gameManager.SetMoraleLevelOnThisChar(numberOfCharacter,  true);
			
			if (fixedMoraleValue < 0 && mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(this.gameObject))
				gameManager.SetMoraleLevelOnThisChar(numberOfCharacter,  false);
		}
		
		//Mutiny / Altercation
		public void RemoveRandomCharacter()
		{
			// Only indices of living characters who are not leaving can be picked. An empty pool
			// removes nobody.
			List<int> aliveChar = new List<int>();
			
			//check for non-leaving and alive survivors
			for (int i = 0; i < listOfCharacters.Count; i++)
			{
				if (listOfCharacters[i].currentHealth > 0 && !listOfCharacters[i].isCharacterLeaving)
				{
					aliveChar.Add(i);
				}
			}
			
			if (aliveChar.Count > 0)
				GetListOfCharacters().RemoveAt(aliveChar.RandomItem());
		}		
		
		public void RemoveCharacterAt(int charNumber)
		{
			GetListOfCharacters().RemoveAt(charNumber);
		}
		
		public void UpdateReputationVisual()
		{
			// The three reputation bands are below 40, 40 to 79, and 80 and above. The owning
			// location gets tier 0, 1 or 2 only when the group stands in an NPC encampment.
			if (currentReputation < 40)
			{
				characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().color = new Color(0.5f, 0f, 0f); 
	
				if (mapGenerator.HasAnyLocation(currentPositionCell) && mapGenerator.IsCharacterInNPCEncampment(this.gameObject))
				{
					// numberOfZombies is passed here as the group's ID for NPC groups.
					mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().UpdateReputationOfGroupOwner(0, numberOfZombies);
				}
			}
			
			if (currentReputation >= 40 && currentReputation < 80)
			{
				characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().color = new Color(0.75f, 0.75f, 0.75f); 
			
				if (mapGenerator.HasAnyLocation(currentPositionCell) && mapGenerator.IsCharacterInNPCEncampment(this.gameObject))
				{
					mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().UpdateReputationOfGroupOwner(1, numberOfZombies);	
				}
			}
			
			if (currentReputation >= 80)
			{
				characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().color = new Color(0f, 0.75f, 0.75f); 
				
				if (mapGenerator.HasAnyLocation(currentPositionCell) && mapGenerator.IsCharacterInNPCEncampment(this.gameObject))
				{
					mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>().UpdateReputationOfGroupOwner(2, numberOfZombies);
				}
			}
		}
		
		// Picks random trade deals for this group
		public void UpdateTradeDeals()
		{
			if (turnsUntilNewDeal <= 1)
			{
				for (int i = 0; i <  currentTradeDeals.Count; i++)
				{
					currentTradeDeals.Clear();
				}
				
				// A fresh deal set lasts 20 turns. The countdown below only runs while the value
				// is above 1.
				turnsUntilNewDeal	= 20;
				
				// Unity's integer Random.Range gives trade IDs 0 to 21. The loop below keeps
				// drawing until there are four distinct IDs, so the pool must always hold at least
				// four IDs or it never ends.
				int currentTradeID 			= Random.Range(0, 22);
				currentTradeDeals.Add(currentTradeID);
				
				int loopCount = 1;
				
				while (loopCount < 4)
				{
					currentTradeID = Random.Range(0, 22);
					
					if (!currentTradeDeals.Contains(currentTradeID))
					{
						currentTradeDeals.Add(currentTradeID);
						loopCount++;
					}
				}
			}
			else
			{
				turnsUntilNewDeal--;
			}
		}
		
		// restores health to the group
		public void RestoreHP(int characterNumber, int HPToRestore)
		{
			// Healing is applied only to living characters, but the popup effect still plays for a
			// dead one.
			if (listOfCharacters[characterNumber].currentHealth > 0)
			{
				listOfCharacters[characterNumber].RestoreHP(HPToRestore);							
			}
			
			//if this character group is being shown in the popup screen, display a visual effect
			if (mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(this.gameObject))
			{
				//the individual character status is displayed in the popup screen, the effect is displayed on the character screen in said popup
				gameManager.SetHealthEffectOnThisChar(characterNumber);
			}
		}
		
		public void RestoreHP(CharacterStats thisChar, int HPToRestore)
		{
			if (thisChar.currentHealth > 0)
			{
				thisChar.RestoreHP(HPToRestore);							
			}
			
			//if this character group is being shown in the popup screen, display a visual effect
			if (mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(this.gameObject))
			{
				//the individual character status is displayed in the popup screen, the effect is displayed on the character screen in said popup
				gameManager.SetHealthEffectOnThisChar(GetCharacterPos(thisChar));
			}
		}
				
		/// <summary>
		/// Returns -1 when the character is not in this group.
		/// </summary>
		private int GetCharacterPos(CharacterStats thisChar)
		{
			for (int i = 0; i < listOfCharacters.Count; i++)
			{
				if (listOfCharacters[i].Equals(thisChar))
				{
					return i;
				}
			}
			
			return -1;
		}
	
		private void LostCharacterMember(GameObject attackingCharacter)
		{
			SetReputation(-5);
			
			// A scavenger group only reacts while it still has members. Raiders always get the
			// roll.
			if (CharacterGroupBehavior == GroupBehavior.raider || ((CharacterGroupBehavior == GroupBehavior.scavange) && listOfCharacters.Count > 0))
			{
				// There is a one-in-three chance of any reaction. Within it, 70% retreat and 30%
				// trigger event 203, so 7/30 and 1/10 overall.
				if (Random.Range(0, 3) == 0)
				{
					if (Random.Range(0, 10) < 7)
					{
						if (CharacterGroupBehavior == GroupBehavior.raider)
						{
							// The behaviour codes 4 and 3 are the retreat states for raiders and
							// scavengers.
							currentBehaviourNPC = 4;
						}
						
						if (CharacterGroupBehavior == GroupBehavior.scavange)
						{
							currentBehaviourNPC = 3;
						}
						
						Debug.Log("Retreat, Fall Back, Let's get the hell out of here.");
						SetRetreatMessage();
					}
					else
					{
						gameManager.SetAuxNPCGroupInEvent(this.gameObject);
						gameManager.SetGameEvent(203, attackingCharacter, 0);
						// The event info is a semicolon-separated string: event id, index of the
						// selected group, and 0.
						mapGenerator.SetInfoOnevent(203 + ";" +  mapGenerator.GetIndexOfCharacterGroup(mapGenerator.selectedCharacterGroup)+ ";" + 0);
						
						//move the camera to this group
						Camera.main.GetComponent<CameraRTS>().target.transform.position = transform.position + new Vector3(0,60,0);
					}
				}
			}
		}
		
		//call zombies to the vecinity
		public void ZombieCallerAbility()
		{
			zombieCallerEffect.SetActive(true);
			
			//draw zombies screaming to pre-attack
			mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
			mapGenerator.CheckForZombieSpawnAfterCalllAbility(currentPositionCell);
			
			//if this character group is being shown
			if (characterSprite.activeSelf)
				sound_zombieCall.Play();
		}

		//Attack a tile, spawning zombies around, mostly used by the zombie boss 		
		public void ZombieBossCallEffect(PointyHexPoint thisTarget)
		{
			zombieCallerEffect.SetActive(true);
			
			if (gameManager.GetGameDifficulty() == 0)
			{
				mapGenerator.SpawnZombiesAroundAndPointToAttackAndDistance(thisTarget, 8, 9);
			}	
			
			if (gameManager.GetGameDifficulty() == 1)
			{
				mapGenerator.SpawnZombiesAroundAndPointToAttackAndDistance(thisTarget, 8, 8);
			}	
			
			if (gameManager.GetGameDifficulty() == 2)
			{
				mapGenerator.SpawnZombiesAroundAndPointToAttackAndDistance(thisTarget, 8, 8);
			}
			
			//if this character group is being shown
			if (characterSprite.activeSelf)
				gameManager.sound_ZombieBruteAppear2.Play();
		}
			
		// Picks what type of zombies this group will have, gets back the current sprites for the group of zombies too
		public void SetTypeOfZombieGroup(int typeOfGroup, int numberOfZombiesToSet)
		{
			//prepares for fade in
			characterBase.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			characterSprite.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			characterShadow.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0.5f);
			
			isCharacterGroupActive = true;
			typeOfZombieGroupValue = typeOfGroup;
			
			gameManager.SetSoundVolume();
			
			switch (typeOfGroup)
			{
				//different native zombies
				case 0: //Common Zombie - Random Number
					
					IsControllable 			= false;
					CharacterGroupBehavior 	= GroupBehavior.migration;
					SupportFaction 			= Faction.zombie;
					
					//randomly pick native group
					characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[Random.Range(0, 3)];
						
					if (gameManager.GetGameDifficulty() == 0)
					{
						// A requested count of 0 means roll by difficulty. Any other value is used
						// as given. A difficulty outside 0 to 2 leaves numberOfZombies unchanged.
						if(numberOfZombiesToSet == 0)
						{
							// Unity's integer Random.Range excludes the maximum, so this gives 30
							// to 99. The same applies to every range below.
							numberOfZombies = Random.Range(30, 100);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					if (gameManager.GetGameDifficulty() == 1)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(60, 120);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					if (gameManager.GetGameDifficulty() == 2)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(90, 150);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					GenerateCommonZombieGroup(numberOfZombies);
					
					willRewardItems = true;
						
					break;
				case 1: //Explorer zombie
					
					IsControllable 			= false;
					CharacterGroupBehavior 	= GroupBehavior.explorer;
					SupportFaction  		= Faction.zombie;
					
					//randomly pick native group
					characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[Random.Range(0, 3)];
							
					if (gameManager.GetGameDifficulty() == 0)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(10, 30);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					if (gameManager.GetGameDifficulty() == 1)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(20, 40);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					if (gameManager.GetGameDifficulty() == 2)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(30, 60);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					GenerateCommonZombieGroup(numberOfZombies);
					
					//chance to give reward when defeated
					if (Random.Range(0, 8) == 0)
					{
						willRewardItems = true;
					}
						
					break;
				case 2: //Patrol Zombie
						
					IsControllable 			= false;
					CharacterGroupBehavior 	= GroupBehavior.patrol;
					SupportFaction  		= Faction.zombie;
					
					//randomly pick native group
					characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[Random.Range(0, 3)];
							
					if (gameManager.GetGameDifficulty() == 0)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(15, 35);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					if (gameManager.GetGameDifficulty() == 1)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(25, 50);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					if (gameManager.GetGameDifficulty() == 2)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(35, 65);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					GenerateCommonZombieGroup(numberOfZombies);
					
					//chance to give reward when defeated
					if (Random.Range(0, 6) == 0)
					{
						willRewardItems = true;
					}
					
					break;
				case 3: //Attacker Zombie
					
					IsControllable 			= false;
					CharacterGroupBehavior 	= GroupBehavior.attacker;
					SupportFaction  		= Faction.zombie;
					
					//randomly pick native group
					characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[Random.Range(0, 3)];
							
					if (gameManager.GetGameDifficulty() == 0)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(20, 45);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					if (gameManager.GetGameDifficulty() == 1)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(40, 60);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					if (gameManager.GetGameDifficulty() == 2)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(50, 100);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					GenerateCommonZombieGroup(numberOfZombies);
					
					//chance to give reward when defeated
					if (Random.Range(0, 5) == 0)
					{
						willRewardItems = true;
					}

					break;
				case 4: // Screamer Zombie
					
					IsControllable 			= false;
						
					CharacterGroupBehavior 	= GroupBehavior.migration;
					SupportFaction 			= Faction.zombie;
					
					characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[3];

					if (gameManager.GetGameDifficulty() == 0)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(20, 50);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					if (gameManager.GetGameDifficulty() == 1)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(35, 70);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
					
					if (gameManager.GetGameDifficulty() == 2)
					{
						if(numberOfZombiesToSet == 0)
						{
							numberOfZombies = Random.Range(45, 95);
						}
						else
						{
							numberOfZombies = numberOfZombiesToSet;
						}
					}
						
					GenerateCommonZombieGroup(numberOfZombies);
						
					break;
					
				case 5: //Brute Zombie
					
					IsControllable 			= false;

					
					CharacterGroupBehavior 	= GroupBehavior.attacker;
					SupportFaction 			= Faction.zombie;
					
					characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[4];
					
					// A brute is always a single boss character, so its HP drives the UI rather
					// than a count.
					numberOfZombies	= 1;
					
					GenerateBossZombie();
					
					//chance to give reward when defeated
					if (Random.Range(0, 5) == 0)
					{
						willRewardItems = true;
					}
					
					break;
			}
			
			//display according to the type of zombie
			if (typeOfZombieGroupValue == 5)
			{
				// A brute hides the count panel and shows HP from its only character. This needs
				// GenerateBossZombie to have added one, which happens only for difficulty 0 to 2.
				characterGroupInfoUI.SetActive(false);
				characterBossUI.transform.GetChild(1).GetComponent<TextMeshPro>().text = "HP: " + listOfCharacters[0].currentHealth.ToString();
			}
			else
			{
				characterGroupInfoUI.transform.GetChild(3).GetComponent<TextMeshPro>().text = numberOfZombies.ToString();
				characterGroupInfoUI.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = typeOfPopulationSprites[1]; //shows zombie icon			
				characterGroupInfoUI.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(164f / 255f, 164f / 255f, 164f / 255f); //sets the color of the icon to fit the colour scheme
						
			}
		}
	
		// Picks what type of survivors this group will have, gets back the current sprites for the group too
		public void SetTypeOfSurvivorGroup(int typeOfGroup, int difficultyOfGroup, bool alreadyGotID, int IdToSet)
		{
			//prepares for fade in
			characterBase.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			characterSprite.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
			characterShadow.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0.5f);
		
			typeOfZombieGroupValue = typeOfGroup;
		
			gameManager.SetSoundVolume();
		
			if (typeOfGroup == 0)
			{
				//get an Id for the NPCGroup
				if (alreadyGotID == false)
				{
					// Here numberOfZombies stores the NPC group ID. Passing alreadyGotID keeps an
					// existing ID, so the group keeps its flag.
					numberOfZombies	= gameManager.GeneratePossibleNPCGroupNamesAndFlagID();
				} else
				{
					numberOfZombies = IdToSet;
				}
				
				// The type is overwritten with 6 after the ID is set, so NPC survivor groups never
				// match the zombie type checks for 4 or 5.
				typeOfZombieGroupValue = 6;
				
				IsControllable 			= false;
				CharacterGroupBehavior 	= GroupBehavior.defender;
				SupportFaction 			= Faction.npcSurvivor;
					
				GenerateSurvivorsForNPCSurvivorGroup(difficultyOfGroup);
					
				currentIndexOfFrontCharacter = gameManager.GeneratePossiblePlayerCharacterID();
				characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.survivorPiecesSprites[currentIndexOfFrontCharacter];

				willRewardItems = true;
				
				currentBehaviourNPC = 0;
				currentGroupState	= 0;
				
				//sets normal reputation for the npc group
				if (Random.Range(0, 7) == 0)
				{
					currentReputation = Random.Range(37, 60);
				} else
				{
					currentReputation = Random.Range(5, 15);
				}
			}
		
			isCharacterGroupActive = true;
			// Every survivor group set up here starts with 2 action points.
			actionPoints		= 2;

			characterGroupInfoUI.SetActive(false);
			
			characterBossUI.SetActive(false);

			// For NPC survivor groups numberOfZombies holds the group's flag ID rather than a
			// count, so it must stay a valid index into gangFlagSprites.
			characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().sprite = gameManager.gangFlagSprites[numberOfZombies];
		
			//set number of citizens on the group
			characterNpcSurvivorUI.transform.GetChild(2).GetComponent<TextMeshPro>().text = GetListOfCharacters().Count.ToString();
			characterNpcSurvivorUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = GetMaxTotalAttack().ToString();
			characterNpcSurvivorUI.transform.GetChild(7).GetComponent<TextMeshPro>().text = "HP: " + GetTotalHealthOfAllGroupCombined().ToString();
		}
	
		//give the matching sprite to the current player char in front or other char alive in the group
		public void UpdateCharacterSprite()
		{
			//player groups
			if (SupportFaction == Faction.survivor)
			{
				bool hasAnyCharacterOnFront = false;
		
				// When the front index is past the end of the list, the first character's sprite
				// is used instead.
				if (currentIndexOfFrontCharacter < GetListOfCharacters().Count)
				{
					hasAnyCharacterOnFront = true;
				}
		
				if (hasAnyCharacterOnFront)
				{
					characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.survivorPiecesSprites[GetIDOfFrontCharacter()];
				}
				else
				{
					characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.survivorPiecesSprites[GetListOfCharacters()[0].characterID];
				}
				
				UpdateCharacterAfterMove();
			}
			
			//NPC groups
			if (SupportFaction == Faction.npcSurvivor)
			{
				characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.survivorPiecesSprites[currentIndexOfFrontCharacter];
				UpdateCharacterAfterMove();
			}
			
		}
		
		//Generates only citizen zombies
		private void GenerateCommonZombieGroup (int zombiesToGenerate)
		{
			for (int i = 0; i < zombiesToGenerate; i++)
			{
				listOfCharacters.Add(new CharacterStats(0));
			}
		}
		
		//generates the zombie boss
		private void GenerateBossZombie ()
		{
			// The boss stats id follows difficulty: 0, 1 and 2 map to 1, 2 and 3.
			switch (gameManager.GetGameDifficulty())
			{
				case 0:
					listOfCharacters.Add(new CharacterStats(1));
					break;
					
				case 1:
					listOfCharacters.Add(new CharacterStats(2));
					break;
					
				case 2:
					listOfCharacters.Add(new CharacterStats(3));
					break;
			}
		}
		
		public void ZombieAlarmed(bool isZombieAlarmed)
		{
			if (isZombieAlarmed)
			{
				//set alarmed notifier to true
				characterGroupInfoUI.transform.GetChild(4).gameObject.SetActive(true);
			}
			else
			{
				//set alarmed notifier to false
				characterGroupInfoUI.transform.GetChild(4).gameObject.SetActive(false);	
			}
		}

		//generates citizen npc group
		private void GenerateSurvivorsForNPCSurvivorGroup (int groupDifficulty)
		{
			// The list is cleared first, so calling this again replaces the members instead of
			// adding to them.
			listOfCharacters.Clear();
			
			// Unity's integer Random.Range excludes the upper bound, so a group gets from 6 up to
			// groupDifficulty - 1 members; for example, 10 gives 6 to 9.
			int amountOfCharacterMembers = Random.Range(6, groupDifficulty);
			
			for (int i = 0; i < amountOfCharacterMembers; i++)
			{
				listOfCharacters.Add(new CharacterStats(gameManager.GetGameDifficulty(), true));
			}
		}
		
		//Adds a new NPC Survivor for the NPCGroup, used when looting a radio
		public void AddNewNPCSurvivor()
		{
			listOfCharacters.Add(new CharacterStats(gameManager.GetGameDifficulty(), true));
		}
	}
