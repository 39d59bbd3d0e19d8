/*
 * Combat resolution for a CharacterGroup: survivor groups attacking zombie groups or other
 * survivor groups at range or in melee, unarmed-style attacks by NPC survivors on zombies,
 * proximity-mine damage, zombie attacks on an encampment, and the floating text and hit effects
 * that show the results. Every survivor attack runs the same pipeline per character: two perk
 * rolls that can replace the attack with a mood animation, an encampment watch bonus, two
 * critical-doubling perks, then a rain penalty. Zombie targets take damage front-of-list first,
 * with overflow into the next zombie; survivor targets take reduced damage behind a speed-based
 * hit roll. Every attack path ends by raising the zombie noise alert if hasMadeNoise is set and
 * then clearing that flag.
 */
using System.Collections.Generic;
using Gamelogic;
using Gamelogic.Grids;
using UnityEngine;
using TMPro;

public partial class CharacterGroup : MonoBehaviour
{
	/// <summary>
	/// Fires every firearm-equipped member of this group at the zombie group and returns the
	/// zombies killed, or the total damage dealt when the target's typeOfZombieGroupValue is 5.
	/// Each shot spends one ammo and only happens while the target still has zombies and this group
	/// has ammo. XP goes to the shooter per kill, plus one more each for full police and full
	/// military.
	/// </summary>
	public int SetRangedSurvivorAttackZombie(GameObject targetCharacterZombieGroup)
	{
		int zombiesKilled = 0;
		int damageDealt = 0;
		// Only firearm carriers are iterated; members with other weapons take no part in a ranged
		// attack.
		List<CharacterStats> listOfCharactersWithFirearmsEquiped = GetListOfCharactersWithFirearmsEquiped();
		for (int i = 0; i < listOfCharactersWithFirearmsEquiped.Count; i++)
		{
			bool showAnimation = false;
			bool showAnimation2 = false;
			bool showAnimation3 = false;
			bool showAnimation4 = false;
			// Members that cannot attack are skipped entirely, including the mood animation.
			if (listOfCharactersWithFirearmsEquiped[i].isEnableToAttack)
			{
				int attackDamage = listOfCharactersWithFirearmsEquiped[i].GetRandomAttackDamage();
				// Perk 19 without perk 20 has a 1-in-5 chance, and perk 20 a 4-in-10 chance, of
				// replacing this character's whole attack with a mood animation. In that case no
				// ammo is spent and no damage is dealt, because all damage steps sit in the final
				// else.
				if (listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(19) && !listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(20) && Random.Range(0, 5) == 2)
				{
					showAnimation = true;
				}
				else if (listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(20) && Random.Range(0, 10) < 4)
				{
					showAnimation2 = true;
				}
				else
				{
					// Watching from the player's encampment with a firearm adds 50% for item 3005
					// and 20% for any other firearm, truncated. Example: 7 becomes 7 + (int)3.5 =
					// 10, or 7 + (int)1.4 = 8.
					if (mapGenerator.IsPointPlayerEncampment(currentPositionCell) && listOfCharactersWithFirearmsEquiped[i].currentJob == CharacterStats.Job.watching && listOfCharactersWithFirearmsEquiped[i].EquipmentWeaponItem != null && listOfCharactersWithFirearmsEquiped[i].EquipmentWeaponItem.IsFirearm())
					{
						if (listOfCharactersWithFirearmsEquiped[i].EquipmentWeaponItem.GetItemID() == 3005)
						{
							attackDamage += (int)(attackDamage * 0.5f);
						}
						else
						{
							attackDamage += (int)(attackDamage * 0.2f);
						}
					}
					// Perk 21 without perk 22 doubles the damage with a 1-in-10 chance; perk 22
					// doubles it with a 1-in-5 chance. Because of the !Contains(22) test, at most
					// one of the two rolls is ever made.
					if (listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(21) && !listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(22) && Random.Range(0, 10) == 1)
					{
						attackDamage *= 2;
						showAnimation3 = true;
					}
					if (listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(22) && Random.Range(0, 5) == 1)
					{
						attackDamage *= 2;
						showAnimation4 = true;
					}
					// Rain level 2 takes off 10%; level 3 takes off 25% for firearms and 20%
					// otherwise. Example: 20 drops to 18 at level 2, and to 15 at level 3 with a
					// firearm.
					if (mapGenerator.GetCurrentRainLevel() == 2)
					{
						attackDamage -= (int)(attackDamage * 0.1f);
					}
					if (mapGenerator.GetCurrentRainLevel() == 3)
					{
						if (listOfCharactersWithFirearmsEquiped[i].EquipmentWeaponItem.IsFirearm())
						{
							attackDamage -= (int)(attackDamage * 0.25f);
						}
						else
						{
							attackDamage -= (int)(attackDamage * 0.2f);
						}
					}
					// Ammo is removed before damage is applied, so a shot that ends up killing
					// nothing still costs one round.
					if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count > 0 && HasAtLeastOneAmmo())
					{
						Remove1Ammo();
						// Damage of 6 or more spills over: the front zombie is killed when the
						// damage covers its health, that health is subtracted, and the rest goes
						// to the next zombie. Smaller damage hits only the front zombie, and any
						// excess is lost.
						if (attackDamage >= 6)
						{
							while (attackDamage > 0)
							{
								// The list can run out mid-loop once the carried-over damage has
								// killed every zombie.
								if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count <= 0)
								{
									break;
								}
								int currentHealth = targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth;
								if (attackDamage >= currentHealth)
								{
									targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(6);
									// Each kill adds the zombie's health, so with carry-over
									// every point is counted once.
									// Example: 15 kills an 8-health zombie and adds 8, then adds
									// the remaining 7.
									damageDealt += currentHealth;
									targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
									zombiesKilled++;
									attackDamage -= currentHealth;
									// XP is given once per zombie killed, so a shot that spills
									// over and kills three zombies gives three times the XP.
									listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
									if (CharacterIsFullPolice(listOfCharactersWithFirearmsEquiped[i]))
									{
										listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
									}
									if (CharacterIsFullMilitary(listOfCharactersWithFirearmsEquiped[i]))
									{
										listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
									}
								}
								else
								{
									// Leftover damage smaller than this zombie's health wounds it;
									// attackDamage is then zeroed to end the while loop.
									targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(attackDamage);
									damageDealt += attackDamage;
									if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
									{
										targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
										zombiesKilled++;
										listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
										if (CharacterIsFullPolice(listOfCharactersWithFirearmsEquiped[i]))
										{
											listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
										}
										if (CharacterIsFullMilitary(listOfCharactersWithFirearmsEquiped[i]))
										{
											listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
										}
									}
									attackDamage = 0;
								}
							}
						}
						else
						{
							// Under 6 damage, only the first zombie is hit; it is removed if this
							// takes its health to 0 or below.
							targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(attackDamage);
							damageDealt += attackDamage;
							if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
							{
								targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
								zombiesKilled++;
								listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
								if (CharacterIsFullPolice(listOfCharactersWithFirearmsEquiped[i]))
								{
									listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
								}
								if (CharacterIsFullMilitary(listOfCharactersWithFirearmsEquiped[i]))
								{
									listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
								}
							}
						}
					}
				}
				// The mood animation is keyed by the character's index in this group, not by its
				// position in the firearm list.
				int correctCharacterIndex = GetCorrectCharacterIndex(listOfCharactersWithFirearmsEquiped[i]);
				if (showAnimation || showAnimation2 || showAnimation3 || showAnimation4)
				{
					gameManager.SetCharacterMoodAnimation(gameObject, correctCharacterIndex, showAnimation, showAnimation2, showAnimation3, showAnimation4);
				}
			}
		}
		// Kills are added to the game-wide total once per call rather than once per shot.
		gameManager.AddCountToTotalZombiesKilled(zombiesKilled);
		if (hasMadeNoise)
		{
			mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
		}
		hasMadeNoise = false;
		// The return value is read according to the target's group type: type 5 reports damage,
		// every other type reports kills.
		if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
		{
			return damageDealt;
		}
		return zombiesKilled;
	}
	
	/// <summary>
	/// Ranged attack on an NPC survivor group. Each firearm-equipped member uses the same perk,
	/// watch and rain pipeline as against zombies, then shoots at a randomly chosen living member
	/// of the target group. Returns the total damage landed. If at least one target died, the
	/// target group is told once through LostCharacterMember.
	/// </summary>
	public int SetRangedSurvivorAttackNPCSurvivor(GameObject targetNPCSurvivorGroup)
	{
		int damageDealt = 0;
		int charactersKilled = 0;
		List<CharacterStats> listOfCharactersWithFirearmsEquiped = GetListOfCharactersWithFirearmsEquiped();
		for (int i = 0; i < listOfCharactersWithFirearmsEquiped.Count; i++)
		{
			bool showAnimation = false;
			bool showAnimation2 = false;
			bool showAnimation3 = false;
			bool showAnimation4 = false;
			if (listOfCharactersWithFirearmsEquiped[i].isEnableToAttack)
			{
				int attackDamage = listOfCharactersWithFirearmsEquiped[i].GetRandomAttackDamage();
				if (listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(19) && !listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(20) && Random.Range(0, 5) == 2)
				{
					showAnimation = true;
				}
				else if (listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(20) && Random.Range(0, 10) < 4)
				{
					showAnimation2 = true;
				}
				else
				{
					if (mapGenerator.IsPointPlayerEncampment(currentPositionCell) && listOfCharactersWithFirearmsEquiped[i].currentJob == CharacterStats.Job.watching && listOfCharactersWithFirearmsEquiped[i].EquipmentWeaponItem != null && listOfCharactersWithFirearmsEquiped[i].EquipmentWeaponItem.IsFirearm())
					{
						if (listOfCharactersWithFirearmsEquiped[i].EquipmentWeaponItem.GetItemID() == 3005)
						{
							attackDamage += (int)(attackDamage * 0.5f);
						}
						else
						{
							attackDamage += (int)(attackDamage * 0.2f);
						}
					}
					if (listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(21) && !listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(22) && Random.Range(0, 10) == 1)
					{
						attackDamage *= 2;
						showAnimation3 = true;
					}
					if (listOfCharactersWithFirearmsEquiped[i].GetPerkList().Contains(22) && Random.Range(0, 5) == 1)
					{
						attackDamage *= 2;
						showAnimation4 = true;
					}
					if (mapGenerator.GetCurrentRainLevel() == 2)
					{
						attackDamage -= (int)(attackDamage * 0.1f);
					}
					if (mapGenerator.GetCurrentRainLevel() == 3)
					{
						if (listOfCharactersWithFirearmsEquiped[i].EquipmentWeaponItem.IsFirearm())
						{
							attackDamage -= (int)(attackDamage * 0.25f);
						}
						else
						{
							attackDamage -= (int)(attackDamage * 0.2f);
						}
					}
					// A new random target is chosen for each shooter, so several shooters can hit
					// the same character.
					if (targetNPCSurvivorGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count > 0 && HasAtLeastOneAmmo())
					{
						CharacterStats randomAliveCharacter = targetNPCSurvivorGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacter();
						Remove1Ammo();
						// Damage against survivors is divided by three and then reduced by the
						// target's endurance, with a minimum of 1. Example: 20 / 3 = 6, and
						// endurance 2 leaves 4.
						attackDamage /= 3;
						attackDamage -= randomAliveCharacter.GetEndurance();
						if (attackDamage <= 0)
						{
							attackDamage = 1;
						}
						// The hit chance out of 50 is 20 minus the target's speed, with a minimum
						// of 1. Example: speed 5 gives 15/50, a 30% chance; speed 20 or more gives
						// 1/50. A miss still costs the ammo already removed.
						int hitChance = 20 - randomAliveCharacter.GetSpeed();
						if (hitChance <= 0)
						{
							hitChance = 1;
						}
						if (Random.Range(0, 50) < hitChance)
						{
							damageDealt += attackDamage;
							randomAliveCharacter.GetHit(attackDamage);
							listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
							if (CharacterIsFullPolice(listOfCharactersWithFirearmsEquiped[i]))
							{
								listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
							}
							if (CharacterIsFullMilitary(listOfCharactersWithFirearmsEquiped[i]))
							{
								listOfCharactersWithFirearmsEquiped[i].IncreaseXP(1);
							}
							// A kill is counted only when health is exactly 0 after the hit; XP is
							// given for every hit, whether it kills or not.
							if (randomAliveCharacter.currentHealth == 0)
							{
								charactersKilled++;
							}
						}
					}
				}
				int correctCharacterIndex = GetCorrectCharacterIndex(listOfCharactersWithFirearmsEquiped[i]);
				if (showAnimation || showAnimation2 || showAnimation3 || showAnimation4)
				{
					gameManager.SetCharacterMoodAnimation(gameObject, correctCharacterIndex, showAnimation, showAnimation2, showAnimation3, showAnimation4);
				}
			}
		}
		gameManager.AddCountToTotalCharactersKilled(charactersKilled);
		// LostCharacterMember is called once no matter how many were killed, and gets this
		// attacking group as its argument.
		if (charactersKilled > 0)
		{
			targetNPCSurvivorGroup.GetComponent<CharacterGroup>().LostCharacterMember(gameObject);
		}
		if (hasMadeNoise)
		{
			mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
		}
		hasMadeNoise = false;
		return damageDealt;
	}
	
	/// <summary>
	/// Melee or mixed attack by every living member of this group on a zombie group, in shuffled
	/// order. Damage comes from GetAttackFromCharacterList rather than a raw weapon roll. The perk,
	/// bonus, spill-over, XP and return rules match the ranged zombie attack, except that members
	/// without a firearm attack too.
	/// </summary>
	public int SetSurvivorAttackZombie(GameObject targetCharacterZombieGroup)
	{
		int zombiesKilled = 0;
		int damageDealt = 0;
		// The list is shuffled so the order of attackers, and so which zombies each one reaches
		// first, changes from call to call.
		List<CharacterStats> list = ListOfAliveCharacters();
		list.Shuffle();
		for (int i = 0; i < list.Count; i++)
		{
			bool showAnimation = false;
			bool showAnimation2 = false;
			bool showAnimation3 = false;
			bool showAnimation4 = false;
			if (list[i].isEnableToAttack)
			{
				int attackDamage = GetAttackFromCharacterList(list, i);
				if (list[i].GetPerkList().Contains(19) && !list[i].GetPerkList().Contains(20) && Random.Range(0, 5) == 2)
				{
					showAnimation = true;
				}
				else if (list[i].GetPerkList().Contains(20) && Random.Range(0, 10) < 4)
				{
					showAnimation2 = true;
				}
				else
				{
					if (mapGenerator.IsPointPlayerEncampment(currentPositionCell) && list[i].currentJob == CharacterStats.Job.watching && list[i].EquipmentWeaponItem != null && list[i].EquipmentWeaponItem.IsFirearm())
					{
						if (list[i].EquipmentWeaponItem.GetItemID() == 3005)
						{
							attackDamage += (int)(attackDamage * 0.5f);
						}
						else
						{
							attackDamage += (int)(attackDamage * 0.2f);
						}
					}
					if (list[i].GetPerkList().Contains(21) && !list[i].GetPerkList().Contains(22) && Random.Range(0, 10) == 1)
					{
						attackDamage *= 2;
						showAnimation3 = true;
					}
					if (list[i].GetPerkList().Contains(22) && Random.Range(0, 5) == 1)
					{
						attackDamage *= 2;
						showAnimation4 = true;
					}
					if (mapGenerator.GetCurrentRainLevel() == 2)
					{
						attackDamage -= (int)(attackDamage * 0.1f);
					}
					if (mapGenerator.GetCurrentRainLevel() == 3)
					{
						// A null weapon is checked here, so unarmed members take the 20%
						// heavy-rain reduction.
						if (list[i].EquipmentWeaponItem != null)
						{
							if (list[i].EquipmentWeaponItem.IsFirearm())
							{
								attackDamage -= (int)(attackDamage * 0.25f);
							}
							else
							{
								attackDamage -= (int)(attackDamage * 0.2f);
							}
						}
						else
						{
							attackDamage -= (int)(attackDamage * 0.2f);
						}
					}
					if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count > 0)
					{
						// Ammo is spent only when this member's attack counts as a firearm attack,
						// and there is no ammo check before the attack is resolved.
						if (IsAFirearmAttack(list, i))
						{
							Remove1Ammo();
						}
						if (attackDamage >= 6)
						{
							while (attackDamage > 0)
							{
								if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count <= 0)
								{
									break;
								}
								int currentHealth = targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth;
								if (attackDamage >= currentHealth)
								{
									targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(6);
									damageDealt += currentHealth;
									targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
									zombiesKilled++;
									attackDamage -= currentHealth;
									list[i].IncreaseXP(1);
									if (CharacterIsFullPolice(list[i]))
									{
										list[i].IncreaseXP(1);
									}
									if (CharacterIsFullMilitary(list[i]))
									{
										list[i].IncreaseXP(1);
									}
								}
								else
								{
									targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(attackDamage);
									damageDealt += attackDamage;
									if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
									{
										targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
										zombiesKilled++;
										list[i].IncreaseXP(1);
										if (CharacterIsFullPolice(list[i]))
										{
											list[i].IncreaseXP(1);
										}
										if (CharacterIsFullMilitary(list[i]))
										{
											list[i].IncreaseXP(1);
										}
									}
									attackDamage = 0;
								}
							}
						}
						else
						{
							targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(attackDamage);
							damageDealt += attackDamage;
							if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
							{
								targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
								zombiesKilled++;
								list[i].IncreaseXP(1);
								if (CharacterIsFullPolice(list[i]))
								{
									list[i].IncreaseXP(1);
								}
								if (CharacterIsFullMilitary(list[i]))
								{
									list[i].IncreaseXP(1);
								}
							}
						}
					}
				}
				int correctCharacterIndex = GetCorrectCharacterIndex(list[i]);
				if (showAnimation || showAnimation2 || showAnimation3 || showAnimation4)
				{
					gameManager.SetCharacterMoodAnimation(gameObject, correctCharacterIndex, showAnimation, showAnimation2, showAnimation3, showAnimation4);
				}
			}
		}
		gameManager.AddCountToTotalZombiesKilled(zombiesKilled);
		if (hasMadeNoise)
		{
			mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
		}
		hasMadeNoise = false;
		if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
		{
			return damageDealt;
		}
		return zombiesKilled;
	}
	
	/// <summary>
	/// Zombie-killing attack by an NPC survivor group. It uses only the base attack and the rain
	/// penalty: no perks, mood animations, XP, ammo use or kill totals. The front-of-list
	/// spill-over rule is the same as in the player attacks, and nothing is returned.
	/// </summary>
	public void SetNPCSurvivorAttackZombie(GameObject targetCharacterZombieGroup)
	{
		List<CharacterStats> list = ListOfAliveCharacters();
		list.Shuffle();
		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].isEnableToAttack)
			{
				int attackDamage = GetAttackFromCharacterList(list, i);
				if (mapGenerator.GetCurrentRainLevel() == 2)
				{
					attackDamage -= (int)(attackDamage * 0.1f);
				}
				if (mapGenerator.GetCurrentRainLevel() == 3)
				{
					if (list[i].EquipmentWeaponItem != null)
					{
						if (list[i].EquipmentWeaponItem.IsFirearm())
						{
							attackDamage -= (int)(attackDamage * 0.25f);
						}
						else
						{
							attackDamage -= (int)(attackDamage * 0.2f);
						}
					}
					else
					{
						attackDamage -= (int)(attackDamage * 0.2f);
					}
				}
				// This guard counts living members, while the damage steps below work on the full
				// character list.
				if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count > 0)
				{
					// The spill-over threshold of 6 matches the player attacks: smaller damage
					// hits only the first zombie.
					if (attackDamage >= 6)
					{
						while (attackDamage > 0)
						{
							if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count <= 0)
							{
								break;
							}
							int currentHealth = targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth;
							if (attackDamage >= currentHealth)
							{
								targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(6);
								targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
								attackDamage -= currentHealth;
							}
							else
							{
								targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(attackDamage);
								if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
								{
									targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
								}
								attackDamage = 0;
							}
						}
					}
					else
					{
						targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(attackDamage);
						if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
						{
							targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
						}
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
	/// Melee or mixed attack by every living member, in shuffled order, on an NPC survivor group.
	/// It combines the melee damage source and the firearm-only ammo cost with the survivor-target
	/// rules: damage divided by three, endurance subtracted, and a speed-based hit roll out of 50.
	/// Returns the total damage landed and reports losses to the target group once.
	/// </summary>
	public int SetSurvivorAttackNPCSurvivor(GameObject targetNPCSurvivorGroup)
	{
		int damageDealt = 0;
		int charactersKilled = 0;
		List<CharacterStats> list = ListOfAliveCharacters();
		list.Shuffle();
		for (int i = 0; i < list.Count; i++)
		{
			bool showAnimation = false;
			bool showAnimation2 = false;
			bool showAnimation3 = false;
			bool showAnimation4 = false;
			if (list[i].isEnableToAttack)
			{
				int attackDamage = GetAttackFromCharacterList(list, i);
				if (list[i].GetPerkList().Contains(19) && !list[i].GetPerkList().Contains(20) && Random.Range(0, 5) == 2)
				{
					showAnimation = true;
				}
				else if (list[i].GetPerkList().Contains(20) && Random.Range(0, 10) < 4)
				{
					showAnimation2 = true;
				}
				else
				{
					if (mapGenerator.IsPointPlayerEncampment(currentPositionCell) && list[i].currentJob == CharacterStats.Job.watching && list[i].EquipmentWeaponItem != null && list[i].EquipmentWeaponItem.IsFirearm())
					{
						if (list[i].EquipmentWeaponItem.GetItemID() == 3005)
						{
							attackDamage += (int)(attackDamage * 0.5f);
						}
						else
						{
							attackDamage += (int)(attackDamage * 0.2f);
						}
					}
					if (list[i].GetPerkList().Contains(21) && !list[i].GetPerkList().Contains(22) && Random.Range(0, 10) == 1)
					{
						attackDamage *= 2;
						showAnimation3 = true;
					}
					if (list[i].GetPerkList().Contains(22) && Random.Range(0, 5) == 1)
					{
						attackDamage *= 2;
						showAnimation4 = true;
					}
					if (mapGenerator.GetCurrentRainLevel() == 2)
					{
						attackDamage -= (int)(attackDamage * 0.1f);
					}
					if (mapGenerator.GetCurrentRainLevel() == 3)
					{
						if (list[i].EquipmentWeaponItem != null)
						{
							if (list[i].EquipmentWeaponItem.IsFirearm())
							{
								attackDamage -= (int)(attackDamage * 0.25f);
							}
							else
							{
								attackDamage -= (int)(attackDamage * 0.2f);
							}
						}
						else
						{
							attackDamage -= (int)(attackDamage * 0.2f);
						}
					}
					if (targetNPCSurvivorGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count > 0)
					{
						CharacterStats randomAliveCharacter = targetNPCSurvivorGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacter();
						// The random target is chosen before any ammo is spent, and ammo is spent
						// whether or not the roll below hits.
						if (IsAFirearmAttack(list, i))
						{
							Remove1Ammo();
						}
						attackDamage /= 3;
						attackDamage -= randomAliveCharacter.GetEndurance();
						if (attackDamage <= 0)
						{
							attackDamage = 1;
						}
						int hitChance = 20 - randomAliveCharacter.GetSpeed();
						if (hitChance <= 0)
						{
							hitChance = 1;
						}
						if (Random.Range(0, 50) < hitChance)
						{
							damageDealt += attackDamage;
							randomAliveCharacter.GetHit(attackDamage);
							list[i].IncreaseXP(1);
							if (CharacterIsFullPolice(list[i]))
							{
								list[i].IncreaseXP(1);
							}
							if (CharacterIsFullMilitary(list[i]))
							{
								list[i].IncreaseXP(1);
							}
							if (randomAliveCharacter.currentHealth == 0)
							{
								charactersKilled++;
							}
						}
					}
				}
				int correctCharacterIndex = GetCorrectCharacterIndex(list[i]);
				if (showAnimation || showAnimation2 || showAnimation3 || showAnimation4)
				{
					gameManager.SetCharacterMoodAnimation(gameObject, correctCharacterIndex, showAnimation, showAnimation2, showAnimation3, showAnimation4);
				}
			}
		}
		gameManager.AddCountToTotalCharactersKilled(charactersKilled);
		if (charactersKilled > 0)
		{
			targetNPCSurvivorGroup.GetComponent<CharacterGroup>().LostCharacterMember(gameObject);
		}
		if (hasMadeNoise)
		{
			mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
		}
		hasMadeNoise = false;
		return damageDealt;
	}
	
	/// <summary>
	/// Resolves a mine blast on this zombie group itself. Damage rolled from item 104's
	/// attack-bonus range works through the front of the list with the same spill-over as a strong
	/// attack. Returns the zombies killed, or the damage dealt when this group's type is 5.
	/// </summary>
	public int ZombieTakeDamageFromProxMine()
	{
		int zombiesKilled = 0;
		int damageDealt = 0;
		// The int Random.Range excludes the maximum, so the roll runs from the minimum bonus to
		// one less than the maximum bonus.
		int mineDamage = Random.Range(new Item(104).GetMinAttackBonus(), new Item(104).GetMaxAttackBonus());
		// The loop ends when the damage is used up or the group is empty; the else branch sets
		// mineDamage to zero and breaks.
		while (mineDamage > 0)
		{
			if (GetListOfCharacters().Count > 0)
			{
				int currentHealth = GetListOfCharacters()[0].currentHealth;
				if (mineDamage >= currentHealth)
				{
					GetListOfCharacters()[0].GetHit(6);
					damageDealt += currentHealth;
					GetListOfCharacters().RemoveAt(0);
					zombiesKilled++;
					mineDamage -= currentHealth;
				}
				else
				{
					GetListOfCharacters()[0].GetHit(mineDamage);
					damageDealt += mineDamage;
					if (GetListOfCharacters()[0].currentHealth <= 0)
					{
						GetListOfCharacters().RemoveAt(0);
						zombiesKilled++;
					}
					mineDamage = 0;
				}
			}
			else
			{
				mineDamage = 0;
				break;
			}
		}
		gameManager.AddCountToTotalZombiesKilled(zombiesKilled);
		if (hasMadeNoise)
		{
			mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
		}
		hasMadeNoise = false;
		if (typeOfZombieGroupValue == 5)
		{
			return damageDealt;
		}
		return zombiesKilled;
	}
	
	/// <summary>
	/// Mine blast on this NPC survivor group. The rolled damage is split by the number of living
	/// members, then a random number of shuffled members take it, each later victim taking half of
	/// the one before. Returns the total damage taken.
	/// </summary>
	public int NPCGroupTakeDamageFromProxMine()
	{
		int charactersKilled = 0;
		int damageDealt = 0;
		// The roll is divided by the living count before any victims are picked. Example: a roll
		// of 40 with 4 alive gives 10 for the first victim.
		int mineDamage = Random.Range(new Item(104).GetMinAttackBonus(), new Item(104).GetMaxAttackBonus()) / ListOfAliveCharacters().Count;
		// The number of victims runs from 1 to the living count, both included, since the int
		// Random.Range upper bound is exclusive.
		int numberOfVictims = Random.Range(1, ListOfAliveCharacters().Count + 1);
		int victimIndex = 0;
		List<CharacterStats> list = ListOfAliveCharacters();
		list.Shuffle();
		for (; victimIndex < numberOfVictims; victimIndex++)
		{
			list[victimIndex].GetHit(mineDamage);
			if (list[victimIndex].currentHealth == 0)
			{
				charactersKilled++;
			}
			damageDealt += mineDamage;
			// Damage halves for each later victim, with a minimum of 1. Example: 10, 5, 2 for
			// three victims, 17 in total.
			mineDamage /= 2;
			if (mineDamage <= 0)
			{
				mineDamage = 1;
			}
		}
		gameManager.AddCountToTotalCharactersKilled(charactersKilled);
		if (hasMadeNoise)
		{
			mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
		}
		hasMadeNoise = false;
		return damageDealt;
	}
	
	/// <summary>
	/// A zombie group attacks the encampment at thisTarget. While the location has defense points,
	/// the attack goes to its defenses. Only once those are gone are random buildings damaged, the
	/// sprites turned to face the target and the attack animation played. Afterwards the selected
	/// player group's info panel is refreshed.
	/// </summary>
	public void SetDamageThisEncampment(PointyHexPoint thisTarget)
	{
		// hasHeardSound is cleared at the start of the attack, whichever branch runs.
		hasHeardSound = false;
		// The attack sound plays only when this group's sprite is active.
		if (characterSprite.activeSelf)
		{
			PlayZombieBruteAttackSound();
		}
		GameObject locationWithThePoint = mapGenerator.GetLocationWithThePoint(thisTarget);
		if (locationWithThePoint.GetComponent<Location>().GetDefensePoints() > 0)
		{
			ZombieGroupAttackEncampmentDefenses(locationWithThePoint, base.gameObject);
		}
		else
		{
			locationWithThePoint.GetComponent<Location>().DamageRandomBuildings();
			// Both the body and the weapon sprite are flipped together so they face the same way
			// as the attack.
			bool isMoveLeftOrRight = IsMoveLeftOrRight(currentPositionCell, thisTarget);
			if (isMoveLeftOrRight)
			{
				characterSprite.GetComponent<SpriteRenderer>().flipX = true;
				characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
			}
			else
			{
				characterSprite.GetComponent<SpriteRenderer>().flipX = false;
				characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
			}
			SetZombieWeapon();
			locationWithThePoint.GetComponent<Location>().GetHitByZombies();
			StartCoroutine(ZombieAttackAnimation(isMoveLeftOrRight, thisTarget));
		}
		// The refresh needs both a selected group and the flag saying it is a player group.
		if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
		{
			gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
		}
	}
	
	private void SetZombieWeapon()
	{
		// The weapon sprite is replaced with entry 1 of the unarmed sprite set before the zombie
		// attack animation starts.
		characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.unarmedInGameSprites[1];
	}
	
	private void SetWeaponOfNPCGroup()
	{
	}
	
	/// <summary>
	/// Rolls damage for the selected throwable: selection 0 uses item 101, selection 1 uses item
	/// 102, and any other value gives 0. The int Random.Range excludes the maximum bonus.
	/// </summary>
	private int GetThrowableDamageBeingUse()
	{
		Item item;
		switch (gameManager.currentThrowableSelected)
		{
		case 0:
			item = new Item(101);
			return Random.Range(item.GetMinAttackBonus(), item.GetMaxAttackBonus());
		case 1:
			item = new Item(102);
			return Random.Range(item.GetMinAttackBonus(), item.GetMaxAttackBonus());
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// Removes only the first inventory item that matches the selected throwable, and does nothing
	/// if none is held. The break stops the loop right after RemoveAt, so the shifted indices are
	/// never read.
	/// </summary>
	private void RemoveThrowableItem()
	{
		if (gameManager.currentThrowableSelected == 0)
		{
			for (int i = 0; i < itemsInInventory.Count; i++)
			{
				if (itemsInInventory[i].GetItemID() == 101)
				{
					itemsInInventory.RemoveAt(i);
					break;
				}
			}
		}
		if (gameManager.currentThrowableSelected == 1)
		{
			for (int j = 0; j < itemsInInventory.Count; j++)
			{
				if (itemsInInventory[j].GetItemID() == 102)
				{
					itemsInInventory.RemoveAt(j);
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Returns a new Item for the selected throwable; any selection other than 0 or 1 gives item
	/// 101.
	/// </summary>
	private Item GetThrowableItemBeingUsed()
	{
		switch (gameManager.currentThrowableSelected)
		{
		case 0:
			return new Item(101);
		case 1:
			return new Item(102);
		default:
			return new Item(101);
		}
	}
	
	/// <summary>
	/// Hit reaction when a zombie group strikes this group in melee: tints the sprite reddish and
	/// tilts sprite, base and shadow away from the attacker, then the ColorToNormal coroutine
	/// restores the colour.
	/// </summary>
	public void GetHitByZombieMelee(GameObject thisAttackCharacterGroup)
	{
		// The side the attacker is on decides the tilt direction: -6 degrees in this branch and +6
		// in the other.
		if (IsMoveLeftOrRight(currentPositionCell, thisAttackCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell))
		{
			// An angle of zero gives the identity rotation, so each part starts upright and
			// repeated hits do not pile up tilt.
			Quaternion localRotation = Quaternion.AngleAxis(0f, Vector3.zero);
			characterSprite.transform.localRotation = localRotation;
			// setLoopPingPong(1) plays the 0.15 s tween out and back once, so the tilt and tint go
			// away without a separate tween.
			LeanTween.color(characterSprite, new Color(1f, 0.5f, 0.5f), 0.15f).setLoopPingPong(1);
			LeanTween.rotateLocal(characterSprite, new Vector3(0f, 0f, -6f), 0.15f).setLoopPingPong(1);
			Quaternion localRotation2 = Quaternion.AngleAxis(0f, Vector3.zero);
			characterBase.transform.localRotation = localRotation2;
			LeanTween.rotateLocal(characterBase, new Vector3(0f, 0f, -6f), 0.15f).setLoopPingPong(1);
			Quaternion localRotation3 = Quaternion.AngleAxis(0f, Vector3.zero);
			characterShadow.transform.localRotation = localRotation3;
			LeanTween.rotateLocal(characterShadow, new Vector3(0f, 0f, -6f), 0.15f).setLoopPingPong(1);
		}
		else
		{
			Quaternion localRotation4 = Quaternion.AngleAxis(0f, Vector3.zero);
			characterSprite.transform.localRotation = localRotation4;
			LeanTween.color(characterSprite, new Color(1f, 0.5f, 0.5f), 0.15f).setLoopPingPong(1);
			LeanTween.rotateLocal(characterSprite, new Vector3(0f, 0f, 6f), 0.15f).setLoopPingPong(1);
			Quaternion localRotation5 = Quaternion.AngleAxis(0f, Vector3.zero);
			characterBase.transform.localRotation = localRotation5;
			LeanTween.rotateLocal(characterBase, new Vector3(0f, 0f, 6f), 0.15f).setLoopPingPong(1);
			Quaternion localRotation6 = Quaternion.AngleAxis(0f, Vector3.zero);
			characterShadow.transform.localRotation = localRotation6;
			LeanTween.rotateLocal(characterShadow, new Vector3(0f, 0f, 6f), 0.15f).setLoopPingPong(1);
		}
		// The coroutine is started by name, so it must keep the name ColorToNormal.
		StartCoroutine("ColorToNormal");
	}
	
	/// <summary>
	/// Shows "N Kills" in the group's floating text using the current language; languages other
	/// than 0, 1 and 2 keep the English label.
	/// </summary>
	public void SetKillOnThisChar(int numberOfZombiesKilled)
	{
		string killsLabel = "Kills";
		switch (gameManager.GetLanguage())
		{
		case 0:
			killsLabel = "Kills";
			break;
		case 1:
			killsLabel = "Muertos";
			break;
		case 2:
			killsLabel = "Mortos";
			break;
		}
		// Any fade already running and any tween on the text object are stopped first, so an older
		// fade cannot hide or move the new text.
		StopCoroutine("FadeDamageTextOut");
		LeanTween.cancel(characterTextDamage);
		characterTextDamage.GetComponent<TextMeshPro>().text = numberOfZombiesKilled + " " + killsLabel;
		// Alpha is reset to 1 because a fade that was cut short may have left the text partly
		// transparent.
		characterTextDamage.GetComponent<TextMeshPro>().color = new Color(1f, 1f, 1f, 1f);
		// A random horizontal offset from -30 to 29 keeps messages that come one after another
		// from landing in exactly the same place.
		characterTextDamage.transform.localPosition = new Vector3(Random.Range(-30, 30), 50f, 0f);
		characterTextDamage.SetActive(true);
		StartCoroutine("FadeDamageTextOut");
	}
	
	/// <summary>
	/// Shows one of three retreat phrases, picked at random, in the group's floating text for the
	/// current language; any other language leaves the first English phrase.
	/// </summary>
	public void SetRetreatMessage()
	{
		string retreatMessage = "Retreat!";
		int phraseIndex = 0;
		// phraseIndex is always 0, 1 or 2, so each language case sets exactly one phrase.
		phraseIndex = Random.Range(0, 3);
		switch (gameManager.GetLanguage())
		{
		case 0:
			if (phraseIndex == 0)
			{
				retreatMessage = "Retreat!";
			}
			if (phraseIndex == 1)
			{
				retreatMessage = "Fall back!";
			}
			if (phraseIndex == 2)
			{
				retreatMessage = "Enough!";
			}
			break;
		case 1:
			if (phraseIndex == 0)
			{
				retreatMessage = "¡Retirada!";
			}
			if (phraseIndex == 1)
			{
				retreatMessage = "¡Retroceder!";
			}
			if (phraseIndex == 2)
			{
				retreatMessage = "Nó más!";
			}
			break;
		case 2:
			if (phraseIndex == 0)
			{
				retreatMessage = "Retirar!";
			}
			if (phraseIndex == 1)
			{
				retreatMessage = "Já chega!";
			}
			if (phraseIndex == 2)
			{
				retreatMessage = "Para tras!";
			}
			break;
		}
		StopCoroutine("FadeDamageTextOut");
		LeanTween.cancel(characterTextDamage);
		characterTextDamage.GetComponent<TextMeshPro>().text = retreatMessage;
		characterTextDamage.GetComponent<TextMeshPro>().color = new Color(1f, 1f, 1f, 1f);
		characterTextDamage.transform.localPosition = new Vector3(Random.Range(-30, 30), 50f, 0f);
		characterTextDamage.SetActive(true);
		StartCoroutine("FadeDamageTextOut");
	}
	
	/// <summary>
	/// Shows the mine-planted message through the same stop, reset and fade sequence as the other
	/// floating texts.
	/// </summary>
	public void SetMineSetMessageOnChar()
	{
		string mineMessage = "Mine planted";
		if (gameManager.GetLanguage() == 0)
		{
			mineMessage = "Mine planted";
		}
		if (gameManager.GetLanguage() == 1)
		{
			mineMessage = "Mina plantada";
		}
		if (gameManager.GetLanguage() == 2)
		{
			mineMessage = "Mina plantada";
		}
		StopCoroutine("FadeDamageTextOut");
		LeanTween.cancel(characterTextDamage);
		characterTextDamage.GetComponent<TextMeshPro>().text = mineMessage;
		characterTextDamage.GetComponent<TextMeshPro>().color = new Color(1f, 1f, 1f, 1f);
		// Unlike the kill and retreat texts, this message is centred with no random offset.
		characterTextDamage.transform.localPosition = new Vector3(0f, 50f, 0f);
		characterTextDamage.SetActive(true);
		StartCoroutine("FadeDamageTextOut");
	}
}
