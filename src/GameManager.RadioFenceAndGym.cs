/*
 * Drives the encampment panels for the location held in auxCurrentLocation: the radio and its
 * tower upgrade, the electric fence, the kill counters and the stat-training slots. The Refresh
 * methods read state from the Location component and then show or hide children, recolour them and
 * set their text by fixed child index. The Press handlers write state back to Location and redraw
 * the same visuals. They also play sounds and unlock achievements. Every method depends on the
 * child order of the panel hierarchies, and the training slots depend on the hide-all-then-fill
 * order in RefreshEncampmentTrainStatPanel.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {

    /// <summary>
    /// Redraws the radio panel from Location.isRadioOn. Children 3 and 4 form a toggle pair: the
    /// one matching the current state gets the solid 0.25 grey background with white text, and the
    /// other is dimmed to a translucent 0.125 grey with grey text. Children 1 and 2 are shown only
    /// while the radio is on.
    /// </summary>
    public void RefreshRadioPanel() {
		if (auxCurrentLocation.GetComponent<Location> ().isRadioOn == true) {
			EncampmentRadioPanel.transform.GetChild (1).gameObject.SetActive (true);
			EncampmentRadioPanel.transform.GetChild (2).gameObject.SetActive (true);
			EncampmentRadioPanel.transform.GetChild (3).GetComponent<Image> ().color = new Color (0.25f, 0.25f, 0.25f, 1);
			EncampmentRadioPanel.transform.GetChild (3).GetChild(0).GetComponent<Text>().color = new Color (1, 1, 1, 1);
			EncampmentRadioPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color (0.125f, 0.125f, 0.125f, 0.3529412f);
			EncampmentRadioPanel.transform.GetChild (4).GetChild(0).GetComponent<Text>().color = new Color (0.25f, 0.25f, 0.25f, 1);
		} else {
			EncampmentRadioPanel.transform.GetChild (1).gameObject.SetActive (false);
			EncampmentRadioPanel.transform.GetChild (2).gameObject.SetActive (false);
			EncampmentRadioPanel.transform.GetChild (3).GetComponent<Image> ().color = new Color (0.125f, 0.125f, 0.125f, 0.3529412f);
			EncampmentRadioPanel.transform.GetChild (3).GetChild(0).GetComponent<Text>().color = new Color (0.25f, 0.25f, 0.25f, 1);
			EncampmentRadioPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color (0.25f, 0.25f, 0.25f, 1);
			EncampmentRadioPanel.transform.GetChild (4).GetChild(0).GetComponent<Text>().color = new Color (1, 1, 1, 1);
		}

        // The upgrade area lives in child 7 and is shown only while the location lacks the
        // advanced tower; otherwise child 8 is shown in its place, so exactly one of the two is
        // visible.
        if (!auxCurrentLocation.GetComponent<Location>().GetHasAdvancedRadioTower()) {
            EncampmentRadioPanel.transform.GetChild(7).gameObject.SetActive(true);
            EncampmentRadioPanel.transform.GetChild(8).gameObject.SetActive(false);

            // These required amounts are plain text and are not read from the checks below, so a
            // changed requirement must be edited here and in the comparisons alike.
            EncampmentRadioPanel.transform.GetChild(7).GetChild(2).GetComponent<Text>().text = "3";
            EncampmentRadioPanel.transform.GetChild(7).GetChild(4).GetComponent<Text>().text = "1";
            EncampmentRadioPanel.transform.GetChild(7).GetChild(6).GetComponent<Text>().text = "1";

            // Each requirement label turns red (0.75, 0, 0) when the stock is short and white
            // otherwise. For example, 2 satellite dishes gives 2 < 3, so the "3" label turns red.
            if (auxCurrentLocation.GetComponent<Location>().GetNumberOfSatDishes() < 3) {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(2).GetComponent<Text>().color = new Color(0.75f, 0, 0);
            }
            else {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(2).GetComponent<Text>().color = new Color(1, 1, 1);
            }

            if (auxCurrentLocation.GetComponent<Location>().GetNumberOfTransmissor() < 1) {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(4).GetComponent<Text>().color = new Color(0.75f, 0, 0);
            }
            else {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(4).GetComponent<Text>().color = new Color(1, 1, 1);
            }

            if (auxCurrentLocation.GetComponent<Location>().GetNumberOfMilitaryCodes() < 1) {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(6).GetComponent<Text>().color = new Color(0.75f, 0, 0);
            }
            else {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(6).GetComponent<Text>().color = new Color(1, 1, 1);
            }


            //UPGRADE RADIO TOWER BUTTON ------------------------------------------------------
            if (auxCurrentLocation.GetComponent<Location>().GetNumberOfSatDishes() < 3 ||
                auxCurrentLocation.GetComponent<Location>().GetNumberOfTransmissor() < 1 ||
                auxCurrentLocation.GetComponent<Location>().GetNumberOfMilitaryCodes() < 1) {

                // Turning raycastTarget off stops this Image from catching pointer clicks, and the
                // dark colours show it as disabled. If any one requirement is missing, the button
                // stays off: for example 3 dishes, 1 transmitter and 0 codes disables it.
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetComponent<Image>().raycastTarget = false;
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f);
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetChild(1).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f);
            }
            else {
                // All three requirements are met, so the button is clickable again and drawn in
                // the normal grey with white text.
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetComponent<Image>().raycastTarget = true;
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetChild(1).GetComponent<Text>().color = new Color(1, 1, 1);
            }
        } else {
            EncampmentRadioPanel.transform.GetChild(7).gameObject.SetActive(false);
            EncampmentRadioPanel.transform.GetChild(8).gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Repeats the visual branches of RefreshRadioPanel and then stores the new state in
    /// Location.isRadioOn, so the two methods must change together to keep the panel consistent.
    /// Only switching on plays the radio sound and asks for the "radio" achievement, and it does so
    /// on every activation.
    /// </summary>
    public void PressRadioButton(bool activate) {
        soundClickSelect.Play();

		if (activate) {
			EncampmentRadioPanel.transform.GetChild (1).gameObject.SetActive (true);
			EncampmentRadioPanel.transform.GetChild (2).gameObject.SetActive (true);
			EncampmentRadioPanel.transform.GetChild (3).GetComponent<Image> ().color = new Color (0.25f, 0.25f, 0.25f, 1);
			EncampmentRadioPanel.transform.GetChild (3).GetChild(0).GetComponent<Text>().color = new Color (1, 1, 1, 1);

			EncampmentRadioPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color (0.125f, 0.125f, 0.125f, 0.3529412f);
			EncampmentRadioPanel.transform.GetChild (4).GetChild(0).GetComponent<Text>().color = new Color (0.25f, 0.25f, 0.25f, 1);
			// The flag is written after the visuals change, and a later RefreshRadioPanel call
			// reads it back.
			auxCurrentLocation.GetComponent<Location> ().isRadioOn = true;
			sound_Radio.Play ();
			GetComponent<SteamAchievements> ().SetUnlockAchievement ("radio");

		} else {
			EncampmentRadioPanel.transform.GetChild (1).gameObject.SetActive (false);
			EncampmentRadioPanel.transform.GetChild (2).gameObject.SetActive (false);
			EncampmentRadioPanel.transform.GetChild (3).GetComponent<Image> ().color = new Color (0.125f, 0.125f, 0.125f, 0.3529412f);
			EncampmentRadioPanel.transform.GetChild (3).GetChild(0).GetComponent<Text>().color = new Color (0.25f, 0.25f, 0.25f, 1);
			EncampmentRadioPanel.transform.GetChild (4).GetComponent<Image> ().color = new Color (0.25f, 0.25f, 0.25f, 1);
			EncampmentRadioPanel.transform.GetChild (4).GetChild(0).GetComponent<Text>().color = new Color (1, 1, 1, 1);
			auxCurrentLocation.GetComponent<Location> ().isRadioOn = false;
		}


	}

    /// <summary>
    /// Does not recheck the satellite dish, transmitter or code counts itself. The only gate in
    /// this file is the raycastTarget switch in RefreshRadioPanel.
    /// </summary>
    public void PressUpgradeRadioTower() {
        soundClickSelect.Play();

        // The flag is set first, then the items are consumed and the buildings refreshed.
        // RefreshEncampmentManager(false) then redraws the panels, and RefreshRadioPanel will then
        // show child 8 instead of the upgrade area.
        auxCurrentLocation.GetComponent<Location>().SetHasAdvancedRadioTower(true);
        auxCurrentLocation.GetComponent<Location>().RemoveAdvancedRadioTowerItems();
        auxCurrentLocation.GetComponent<Location>().RefreshEncampmentBuildings();
        RefreshEncampmentManager(false);

        buildingCompleteSound.Play();
    }

    /// <summary>
    /// Picks a reaction from the second quest entry, GetQuests()[1]. Values 0 and 1 both raise game
    /// event 220 for the selected group and move the camera to it. Value 2 shows the
    /// wait-for-contact message and value 3 shows the unavailable message. Any other value does
    /// nothing besides the click sound.
    /// </summary>
    public void PressContactMilitaryRadioTower() {
        soundClickSelect.Play();

        // Only the 0 case also asks for the "military_contact" achievement; otherwise it matches
        // the 1 case.
        if (GetQuests()[1] == 0) {
            SetGameEvent(220, mapGenerator.selectedCharacterGroup, 0);
            // The event info is a semicolon-separated string of event id, group index and 0. For
            // example, if the group has index 2, the string is "220;2;0".
            mapGenerator.SetInfoOnevent(220 + ";" + mapGenerator.GetIndexOfCharacterGroup(mapGenerator.selectedCharacterGroup) + ";" + 0);
            // Moves the camera target 60 units above the location that holds the group's current
            // cell.
            Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
            GetComponent<SteamAchievements>().SetUnlockAchievement("military_contact");
        }

        if (GetQuests()[1] == 1) {
            SetGameEvent(220, mapGenerator.selectedCharacterGroup, 0);
            mapGenerator.SetInfoOnevent(220 + ";" + mapGenerator.GetIndexOfCharacterGroup(mapGenerator.selectedCharacterGroup) + ";" + 0);
            Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
        }

        // These are separate if statements and not else-if, so each one reads GetQuests()[1] again
        // after the branches above have run.
        if(GetQuests()[1] == 2) {
            SetMessageWaitForMillitaryToContact();
        }

        if (GetQuests()[1] == 3) {
            SetMessageMilitaryUnnavailable();
        }

    }

    /// <summary>
    /// Redraws the fence panel from isEletricFenceOn. Child 1 is visible only while the fence is
    /// on, and children 2 and 3 form a toggle pair styled like the radio's. Unlike the radio, the
    /// dimmed button here is fully opaque (alpha 1).
    /// </summary>
    public void RefreshElectricFencePanel() {
        if (auxCurrentLocation.GetComponent<Location>().isEletricFenceOn) {
            EncampmentElectricFencePanel.transform.GetChild(1).gameObject.SetActive(true);

            EncampmentElectricFencePanel.transform.GetChild(2).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1);
            EncampmentElectricFencePanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().color = new Color(1, 1, 1, 1);

            EncampmentElectricFencePanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1f);
            EncampmentElectricFencePanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1);
        } else {
            EncampmentElectricFencePanel.transform.GetChild(1).gameObject.SetActive(false);

            EncampmentElectricFencePanel.transform.GetChild(2).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1);
            EncampmentElectricFencePanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1);

            EncampmentElectricFencePanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1);
            EncampmentElectricFencePanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// Switching the fence on requires a powered encampment. Without power only the requires-power
    /// message appears, and neither the flag nor the visuals change. Switching off has no power
    /// check and always succeeds. Unlike the radio handler, no click sound is played here.
    /// </summary>
    public void PressElectricFenceButton(bool activate) {

        if (activate) {
            if (auxCurrentLocation.GetComponent<Location>().GetIsPoweredEncampment()) {
                EncampmentElectricFencePanel.transform.GetChild(1).gameObject.SetActive(true);

                EncampmentElectricFencePanel.transform.GetChild(2).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1);
                EncampmentElectricFencePanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().color = new Color(1, 1, 1, 1);

                EncampmentElectricFencePanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1f);
                EncampmentElectricFencePanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1);

                // RefreshEncampmentBuildings runs after the flag is written, so it sees the new
                // fence state.
                auxCurrentLocation.GetComponent<Location>().isEletricFenceOn = true;
                auxCurrentLocation.GetComponent<Location>().RefreshEncampmentBuildings();

                electricFence_Sound.Play();
            } else {
                SetMessageRequiresPower();
            }

        } else {
            EncampmentElectricFencePanel.transform.GetChild(1).gameObject.SetActive(false);

            EncampmentElectricFencePanel.transform.GetChild(2).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1);
            EncampmentElectricFencePanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1);

            EncampmentElectricFencePanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1);
            EncampmentElectricFencePanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(1, 1, 1, 1);

            // The same flag-then-refresh order applies when the fence is turned off.
            auxCurrentLocation.GetComponent<Location>().isEletricFenceOn = false;
            auxCurrentLocation.GetComponent<Location>().RefreshEncampmentBuildings();
        }

    }

    /// <summary>
    /// Writes "&lt;label&gt;: &lt;count&gt;" into the kill panel for the open building. Code 4
    /// reads the spiked wall kills, 6 the electric fence kills and 7 the trap kills. Any other code
    /// leaves the existing text unchanged.
    /// </summary>
    public void RefreshZombiesKilledCampPanel(int currentBuildingOpen) {
        string text = "Kills";
        // Language 0, 1 and 2 choose the label. Any other value keeps the "Kills" default set
        // above. For example, language 1 with building 6 and 12 fence kills gives "Muertos: 12".
        if (language == 0) {
            text = "Kills";
        }
        if (language == 1) {
            text = "Muertos";
        }
        if (language == 2) {
            text = "Mortos";
        }

        switch (currentBuildingOpen) {
            case 4:
                EncampmentZombieKillsPanel.transform.GetChild(0).GetComponent<Text>().text = text + ": " + auxCurrentLocation.GetComponent<Location>().GetSpikedWallKills();
                break;
            case 6:
                EncampmentZombieKillsPanel.transform.GetChild(0).GetComponent<Text>().text = text + ": " + auxCurrentLocation.GetComponent<Location>().GetElectricFenceKills();
                break;
            case 7:
                EncampmentZombieKillsPanel.transform.GetChild(0).GetComponent<Text>().text = text + ": " + auxCurrentLocation.GetComponent<Location>().GetTrapKills();
                break;
        }
    }


    /// <summary>
    /// Rebuilds the five training columns. Each column is panel child 1 to 5, and its slot cards
    /// are the children of that column's child 1.
    /// </summary>
    public void RefreshEncampmentTrainStatPanel() {
		// Every slot must be hidden first, because SetAssignToTrainCharacterCards fills the first
		// inactive slot. Without this step, cards from the previous refresh would stay and new
		// ones would pile up after them.
		for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild (1).GetChild (1).childCount; i++) {
			EncampmentTrainStatPanel.transform.GetChild (1).GetChild (1).GetChild(i).gameObject.SetActive (false);
		}
		for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild (2).GetChild (1).childCount; i++) {
			EncampmentTrainStatPanel.transform.GetChild (2).GetChild (1).GetChild(i).gameObject.SetActive (false);
		}
		for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild (3).GetChild (1).childCount; i++) {
			EncampmentTrainStatPanel.transform.GetChild (3).GetChild (1).GetChild(i).gameObject.SetActive (false);
		}
		for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild (4).GetChild (1).childCount; i++) {
			EncampmentTrainStatPanel.transform.GetChild (4).GetChild (1).GetChild(i).gameObject.SetActive (false);
		}
		for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild (5).GetChild (1).childCount; i++) {
			EncampmentTrainStatPanel.transform.GetChild (5).GetChild (1).GetChild(i).gameObject.SetActive (false);
		}

		// Only characters whose job is training and whose health is above 0 get a card. The same
		// index i is passed on and used in both the character list and characterGroupListingList,
		// so the two lists must be aligned by index.
		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters().Count; i++) {
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters() [i].currentJob == CharacterStats.Job.training && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [i].currentHealth > 0) {
				SetAssignToTrainCharacterCards (i);
			}
		}

	}

	/// <summary>
	/// Places one character card in the column chosen by currentBuildingWorking. Values 0 to 4 map
	/// to panel children 1 to 5 and to strength, speed, focus, endurance and intelligence. Any
	/// other value places nothing.
	/// </summary>
	private void SetAssignToTrainCharacterCards(int indexOfCharacterCard) {
		// For example, a = 2 selects child 3 and the BaseFocus check.
		int a = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters() [indexOfCharacterCard].currentBuildingWorking;

		switch (a) {
		case 0:
			for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild (1).GetChild (1).childCount; i++) {
				// A slot is taken only if it is still hidden and the character's base stat is
				// below 10. A character at 10 or above never gets a card. If every slot in the
				// column is already active, the character is not shown.
				if (EncampmentTrainStatPanel.transform.GetChild (1).GetChild (1).GetChild (i).gameObject.activeSelf == false && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].BaseStrength < 10) {
					// The portrait sprite is copied from the character's entry in
					// characterGroupListingList, at the same index as in the character list.
					EncampmentTrainStatPanel.transform.GetChild (1).GetChild (1).GetChild (i).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = characterGroupListingList [indexOfCharacterCard].transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite;
					// The label is the value returned by GetStrengthLevel with " Turns" appended.
					EncampmentTrainStatPanel.transform.GetChild (1).GetChild (1).GetChild (i).GetChild (1).GetComponent<Text> ().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].GetStrengthLevel () + " Turns";
					EncampmentTrainStatPanel.transform.GetChild (1).GetChild (1).GetChild (i).gameObject.SetActive (true);
					// The card stores the character's characterID, not the list index, in the
					// field indexOfCharacterCard.
					EncampmentTrainStatPanel.transform.GetChild (1).GetChild (1).GetChild (i).GetComponent<LocationZoneCard> ().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].characterID;
					// The loop stops after filling one slot, so each training character takes at
					// most one card.
					break;
				}
			}
			break;
		case 1:
			for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild (2).GetChild (1).childCount; i++) {
				// The speed column uses the same slot-filling rules as the strength case, checked
				// against BaseSpeed.
				if (EncampmentTrainStatPanel.transform.GetChild (2).GetChild (1).GetChild (i).gameObject.activeSelf == false && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].BaseSpeed < 10) {
					EncampmentTrainStatPanel.transform.GetChild (2).GetChild (1).GetChild (i).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = characterGroupListingList [indexOfCharacterCard].transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite;
					EncampmentTrainStatPanel.transform.GetChild (2).GetChild (1).GetChild (i).GetChild (1).GetComponent<Text> ().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].GetSpeedLevel () + " Turns";
					EncampmentTrainStatPanel.transform.GetChild (2).GetChild (1).GetChild (i).gameObject.SetActive (true);
					EncampmentTrainStatPanel.transform.GetChild (2).GetChild (1).GetChild (i).GetComponent<LocationZoneCard> ().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].characterID;
					break;
				}
			}
			break;
		case 2:
			for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild (3).GetChild (1).childCount; i++) {
				// The focus column uses the same rules, checked against BaseFocus.
				if (EncampmentTrainStatPanel.transform.GetChild (3).GetChild (1).GetChild (i).gameObject.activeSelf == false && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].BaseFocus < 10) {
					EncampmentTrainStatPanel.transform.GetChild (3).GetChild (1).GetChild (i).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = characterGroupListingList [indexOfCharacterCard].transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite;
					EncampmentTrainStatPanel.transform.GetChild (3).GetChild (1).GetChild (i).GetChild (1).GetComponent<Text> ().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].GetFocusLevel () + " Turns";
					EncampmentTrainStatPanel.transform.GetChild (3).GetChild (1).GetChild (i).gameObject.SetActive (true);
					EncampmentTrainStatPanel.transform.GetChild (3).GetChild (1).GetChild (i).GetComponent<LocationZoneCard> ().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].characterID;
					break;
				}
			}
			break;
		case 3:
			for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild (4).GetChild (1).childCount; i++) {
				// The endurance column uses the same rules, checked against BaseEndurance.
				if (EncampmentTrainStatPanel.transform.GetChild (4).GetChild (1).GetChild (i).gameObject.activeSelf == false && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].BaseEndurance < 10) {
					EncampmentTrainStatPanel.transform.GetChild (4).GetChild (1).GetChild (i).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = characterGroupListingList [indexOfCharacterCard].transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite;
					EncampmentTrainStatPanel.transform.GetChild (4).GetChild (1).GetChild (i).GetChild (1).GetComponent<Text> ().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].GetEnduranceLevel () + " Turns";
					EncampmentTrainStatPanel.transform.GetChild (4).GetChild (1).GetChild (i).gameObject.SetActive (true);
					EncampmentTrainStatPanel.transform.GetChild (4).GetChild (1).GetChild (i).GetComponent<LocationZoneCard> ().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].characterID;
					break;
				}
			}
			break;
		case 4:
			for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild (5).GetChild (1).childCount; i++) {
				// The intelligence column uses the same rules, checked against BaseIntelligence.
				if (EncampmentTrainStatPanel.transform.GetChild (5).GetChild (1).GetChild (i).gameObject.activeSelf == false && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].BaseIntelligence < 10) {
					EncampmentTrainStatPanel.transform.GetChild (5).GetChild (1).GetChild (i).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = characterGroupListingList [indexOfCharacterCard].transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite;
					EncampmentTrainStatPanel.transform.GetChild (5).GetChild (1).GetChild (i).GetChild (1).GetComponent<Text> ().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].GetIntelligenceLevel () + " Turns";
					EncampmentTrainStatPanel.transform.GetChild (5).GetChild (1).GetChild (i).gameObject.SetActive (true);
					EncampmentTrainStatPanel.transform.GetChild (5).GetChild (1).GetChild (i).GetComponent<LocationZoneCard> ().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].characterID;
					break;
				}
			}
			break;
		}
	}
}
