/*
 * Short realtime-delayed coroutines here fire numbered game events through SetGameEvent and record
 * each one with mapGenerator.SetInfoOnevent as "event;groupIndex;0". The file also stages a
 * zombie-horde cinematic, rewrites the late-game save, and shows the two ending screens on
 * BlackFader. When the player continues after an ending, the sprite left on BlackFader's fifth
 * child decides which follow-up event starts. Pending quest-event numbers are stored on
 * LocationButtonEvent's tooltip by SetPendingEventQuest and read back by SetEventByQuestLocation.
 * The watch-tower and wood-house panels are rebuilt by hiding every card and then filling free
 * cards one character at a time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Gamelogic.Grids;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// WaitForSecondsRealtime ignores Time.timeScale, so the 0.1 s pause also passes while the game
	/// is paused. The selected group is read after the wait, so a selection change during that
	/// pause sends the event to the newly selected group.
	/// </summary>
	private IEnumerator SetEventDelayed(int eventNumber)
	{
		yield return new WaitForSecondsRealtime (0.1f);
	
		SetGameEvent (eventNumber, mapGenerator.selectedCharacterGroup, 0);
		// The record is "event;groupIndex;0". For example, event 211 for the group at index 2
		// gives "211;2;0". Every SetInfoOnevent call in this file uses this format.
		mapGenerator.SetInfoOnevent(eventNumber+";"+mapGenerator.GetIndexOfCharacterGroup(mapGenerator.selectedCharacterGroup)+";"+0);
	}

	/// <summary>
	/// Unlike the overload above, the group is bound when the coroutine starts, so a change of
	/// selection during the pause does not redirect the event.
	/// </summary>
	private IEnumerator SetEventDelayed(int eventNumber, GameObject thisCharGroup)
	{
		yield return new WaitForSecondsRealtime (0.1f);

		SetGameEvent (eventNumber, thisCharGroup, 0);
		mapGenerator.SetInfoOnevent(eventNumber+";"+mapGenerator.GetIndexOfCharacterGroup(thisCharGroup)+";"+0);

	}
		
	/// <summary>
	/// The event is set and recorded before the plane crash is generated, so the crash is created
	/// after the event is in place.
	/// </summary>
	private IEnumerator SetDelayedCrashSurvivors(int eventNumber, GameObject thisCharGroup)
	{
		yield return new WaitForSecondsRealtime (0.1f);

		SetGameEvent (eventNumber, thisCharGroup, 0);
		mapGenerator.SetInfoOnevent(eventNumber+";"+mapGenerator.GetIndexOfCharacterGroup(thisCharGroup)+";"+0);

		mapGenerator.GeneratePlaneCrashForSurvivorsInRescuePlane ();

	}

	/// <summary>
	/// Same order as SetDelayedCrashSurvivors, but it generates the chopper crash instead.
	/// </summary>
	private IEnumerator SetDelayedChopperCrashSurvivors(int eventNumber, GameObject thisCharGroup)
	{
		yield return new WaitForSecondsRealtime (0.1f);

		SetGameEvent (eventNumber, thisCharGroup, 0);
		mapGenerator.SetInfoOnevent(eventNumber+";"+mapGenerator.GetIndexOfCharacterGroup(thisCharGroup)+";"+0);

		mapGenerator.GenerateChopperCrashForSurvivorsInRescuePlane ();

	}

	/// <summary>
	/// Timed cinematic of about 2.2 realtime seconds: point the camera, hide the UI, show the
	/// location's call effect, play the horde sound, restore the UI, and only then send every
	/// zombie at the encampment.
	/// </summary>
	private IEnumerator FirstTimeZombieAllIn(PointyHexPoint thisPoint)
	{
		PointyHexPoint targetPoint = thisPoint;

		yield return new WaitForSecondsRealtime (0.1f);


		// The camera target is placed 60 units above the location. Every camera jump in this file
		// uses the same offset.
		Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint (targetPoint).transform.position + new Vector3 (0,60,0);
		OnClick_CloseManageEncampment ();
		// The canvas stays hidden until the step further down re-enables it. If this coroutine is
		// stopped in between, the canvas remains inactive.
		canvas.SetActive (false);
		yield return new WaitForSecondsRealtime (0.2f);

		mapGenerator.GetLocationWithThePoint (targetPoint).GetComponent<Location> ().CallEffect.SetActive (true);
		yield return new WaitForSecondsRealtime (1.5f);
		sound_ZombieHordeHuge.Play ();
		yield return new WaitForSecondsRealtime (0.4f);
		canvas.SetActive (true);
		SetMessageRadioStrangeRadioBurst ();

		// The zombies are redirected last, after the canvas and radio message are back, so the
		// attack order comes once the sequence has finished.
		mapGenerator.TurnAllZombiesToAttackPlayerEncampment (targetPoint);
	}

	/// <summary>
	/// Rewrites the save from scratch after a 0.2 s realtime delay by deleting the whole save file
	/// first. This keeps tags from an earlier save from surviving next to the new ones.
	/// </summary>
	private IEnumerator SaveLateGame()
	{
		yield return new WaitForSecondsRealtime (0.2f);

		ES2.Delete ("savegame.txt");


		// The three plane tags are written only when the emergency radio flag is true. When it is
		// false, those tags are absent from the new file rather than saved as false.
		if (mapGenerator.alreadyPlaneEmergencyRadio == true) {
			ES2.Save (mapGenerator.alreadyPlaneEmergencyRadio, "savegame.txt?tag=alreadyPlaneEmergencyRadio");
			ES2.Save (mapGenerator.planePlaneCrashTimer, "savegame.txt?tag=planePlaneCrashTimer");
			ES2.Save (mapGenerator.alreadyPlaneCrashEvent, "savegame.txt?tag=alreadyPlaneCrashEvent");
		}

	
		// The hasSavedGame flag lives in settings.txt, so it survives the deletion of
		// savegame.txt. It is set before the mapGenerator save calls run.
		ES2.Save (true, "settings.txt?tag=hasSavedGame");	

		mapGenerator.SaveTileObjects ();
		mapGenerator.SaveListOfCharacters();
		mapGenerator.SaveLocationsAndTempObjectsObjects ();
		mapGenerator.SaveGameInfo ();

		mapGenerator.SaveQuests ();
		mapGenerator.SaveRainState ();

	}

	/// <summary>
	/// Each panel is refreshed only if it is visible. The two checks are independent, so the stats
	/// panel can refresh even when the card panel does not.
	/// </summary>
	public void RefreshUICharacterSelected()
	{
		// The null check comes before GetComponent in the && chain, so no component lookup happens
		// when nothing is selected. Only survivor-faction groups get their card info refreshed.
		if (CharacterUI_ContainerCharacterCards.activeSelf && CharacterSelectionUI.activeSelf && mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().SupportFaction == CharacterGroup.Faction.survivor) {
			ShowAndRefreshCharacterGroupInfo (mapGenerator.selectedCharacterGroup);
		}
		if (characterStatsPanel.activeSelf) {
			RefreshCharacterStats ();
		}
	}

	/// <summary>
	/// Stores the starting progress in quest slot 4 and shows the shared RefuelPanel with a
	/// localized label. Language 0, 1 and 2 are handled; any other value leaves the previous label
	/// text in place.
	/// </summary>
	public void SetStartMilitaryEndingEvent(int startValue)
	{
		GetQuests()[4] = startValue;

		RefuelPanel.SetActive (true);

		if (language == 0) {
			RefuelPanel.transform.GetChild (0).GetComponent<Text> ().text = "Refueling";
		}
		if (language == 1) {
			RefuelPanel.transform.GetChild (0).GetComponent<Text> ().text = "Repostaje";
		}
		if (language == 2) {
			RefuelPanel.transform.GetChild (0).GetComponent<Text> ().text = "Reabastecimento";
		}
		// The bar fill is quest slot 4 divided by the evacuation turn limit. Image.fillAmount
		// clamps the result to 0..1.
		RefuelPanel.transform.GetChild (2).GetComponent<Image> ().fillAmount = (GetQuests()[4] / mapGenerator.GetMaxTurnsEvacuationFInal1 ());
		RefuelPanel.transform.GetChild (2).GetComponent<Image> ().color = new Color (0.5f, 0.25f, 0.25f);
	}

	/// <summary>
	/// Works like SetStartMilitaryEndingEvent, but uses quest slot 7, the second evacuation limit
	/// and an amber bar. Both methods write the same panel, so whichever runs last sets its label,
	/// fill and colour.
	/// </summary>
	public void SetStartCivilianEndingEvent(int startValue)
	{
		GetQuests()[7] = startValue;

		RefuelPanel.SetActive (true);

		if (language == 0) {
			RefuelPanel.transform.GetChild (0).GetComponent<Text> ().text = "Waiting for rescue chopper";
		}
		if (language == 1) {
			RefuelPanel.transform.GetChild (0).GetComponent<Text> ().text = "Esperando el helicóptero de rescate";
		}
		if (language == 2) {
			RefuelPanel.transform.GetChild (0).GetComponent<Text> ().text = "À espera de helicóptero de resgate";
		}
		RefuelPanel.transform.GetChild (2).GetComponent<Image> ().fillAmount = (GetQuests()[7] / mapGenerator.GetMaxTurnsEvacuationFInal2 ());
		RefuelPanel.transform.GetChild (2).GetComponent<Image> ().color = new Color (1f, 0.75f, 0f);
	}

	/// <summary>
	/// Unlocks the "ending1" achievement and makes the black fader fully opaque. It shows the first
	/// ending picture on child 5 and sets children 7 and 8 to dark grey. The sprite put on child 5
	/// also serves as the marker that ContinuePlayingAfterEnding checks later.
	/// </summary>
	public void SetFinal1Ending()
	{
		GetComponent<SteamAchievements>().SetUnlockAchievement("ending1");

		BlackFader.SetActive (true);
		BlackFader.GetComponent<Image> ().color = new Color (0 / 255F, 0 / 255F, 0 / 255F, 255 / 255F);
		BlackFader.transform.GetChild (5).GetComponent<Image> ().sprite = endingImageSprites [0];
		BlackFader.transform.GetChild (5).GetComponent<Image> ().color = new Color (255 / 255F, 255 / 255F, 255 / 255F, 255 / 255F);
		BlackFader.transform.GetChild (7).GetComponent<Image> ().color = new Color (45 / 255F, 45 / 255F, 45 / 255F, 255 / 255F);
		BlackFader.transform.GetChild (8).GetComponent<Image> ().color = new Color (45 / 255F, 45 / 255F, 45 / 255F, 255 / 255F);
		BlackFader.transform.GetChild (5).gameObject.SetActive (true);
		BlackFader.transform.GetChild (6).gameObject.SetActive (true);

		// Starting the coroutine by name allows it to be stopped with StopCoroutine using the same
		// string.
		StartCoroutine( "SetFinal1Stuff" );
	}

	/// <summary>
	/// Uses scaled WaitForSeconds, unlike the realtime waits above, so this reveal only advances
	/// while Time.timeScale is above zero.
	/// </summary>
	private IEnumerator SetFinal1Stuff()
	{
		yield return new WaitForSeconds (2);
		// Fades child 6's text alpha to 1 over one second. Children 7 and 8 are activated one
		// second later, once that fade has run its course.
		LeanTween.textAlpha(BlackFader.transform.GetChild (6).GetComponent<RectTransform>(),1f,1f);
		yield return new WaitForSeconds (1f);
		BlackFader.transform.GetChild (7).gameObject.SetActive (true);
		BlackFader.transform.GetChild (8).gameObject.SetActive (true);

	}

	/// <summary>
	/// Same as SetFinal1Ending, except it unlocks "ending2" and shows the second ending picture.
	/// ContinuePlayingAfterEnding uses that picture to pick the city follow-up event.
	/// </summary>
	public void SetFinal2Ending()
	{
		GetComponent<SteamAchievements>().SetUnlockAchievement("ending2");


		BlackFader.SetActive (true);
		BlackFader.GetComponent<Image> ().color = new Color (0 / 255F, 0 / 255F, 0 / 255F, 255 / 255F);
		BlackFader.transform.GetChild (5).GetComponent<Image> ().sprite = endingImageSprites [1];
		BlackFader.transform.GetChild (5).GetComponent<Image> ().color = new Color (255 / 255F, 255 / 255F, 255 / 255F, 255 / 255F);
		BlackFader.transform.GetChild (7).GetComponent<Image> ().color = new Color (45 / 255F, 45 / 255F, 45 / 255F, 255 / 255F);
		BlackFader.transform.GetChild (8).GetComponent<Image> ().color = new Color (45 / 255F, 45 / 255F, 45 / 255F, 255 / 255F);
		BlackFader.transform.GetChild (5).gameObject.SetActive (true);
		BlackFader.transform.GetChild (6).gameObject.SetActive (true);

		StartCoroutine( "SetFinal2Stuff" );

	}

	private IEnumerator SetFinal2Stuff()
	{
		yield return new WaitForSeconds (2f);
		LeanTween.textAlpha(BlackFader.transform.GetChild (6).GetComponent<RectTransform>(),1,1);
		yield return new WaitForSeconds (1);
		BlackFader.transform.GetChild (7).gameObject.SetActive (true);
		BlackFader.transform.GetChild (8).gameObject.SetActive (true);

	}

	/// <summary>
	/// Immediate form of the end of FirstTimeZombieAllIn: it plays the horde sound and redirects
	/// every zombie, with no camera move, UI hiding or delay.
	/// </summary>
	public void SetAllZombiesGoTo(PointyHexPoint thisPoint)
	{

		sound_ZombieHordeHuge.Play ();

		mapGenerator.TurnAllZombiesToAttackPlayerEncampment (thisPoint);

	}

	/// <summary>
	/// Stores the quest number on the button's tooltip, where SetEventByQuestLocation reads it back
	/// when the button is used. Numbers 50 to 57 pick an icon. Any other number still sets the
	/// tooltip and opens the panel, but leaves the previous icon in place.
	/// </summary>
	public void SetPendingEventQuest(int number)
	{
		LocationButtonEvent.GetComponent<TooltipScript> ().tooltipNumber = number;

		LocationPendingEventsPanel.SetActive (true);

		switch (number) {
		case 50:
			LocationButtonEvent.transform.GetChild (1).GetComponent<Image> ().sprite = EventSprites [6];
			break;
		case 51:
			LocationButtonEvent.transform.GetChild (1).GetComponent<Image> ().sprite = EventSprites [8];
			break;
		case 52:
			LocationButtonEvent.transform.GetChild (1).GetComponent<Image> ().sprite = EventSprites [8];
			break;

		case 53:
			LocationButtonEvent.transform.GetChild (1).GetComponent<Image> ().sprite = EventSprites [1];
			break;

		case 54:
			LocationButtonEvent.transform.GetChild (1).GetComponent<Image> ().sprite = EventSprites [1];
			break;

		case 55:
			LocationButtonEvent.transform.GetChild (1).GetComponent<Image> ().sprite = EventSprites [1];
			break;

		case 56:
			LocationButtonEvent.transform.GetChild (1).GetComponent<Image> ().sprite = EventSprites [1];
			break;

		case 57:
			LocationButtonEvent.transform.GetChild (1).GetComponent<Image> ().sprite = EventSprites [12];
			break;

		default:
			break;
		}

	}



	/// <summary>
	/// Does nothing while EventPanel is open, so a second event cannot be started on top of one
	/// that is showing. Needs a selected group, whose current cell is used for the camera jump.
	/// </summary>
	public void SetEventByQuestLocation(GameObject thisButton)
	{
		if (!EventPanel.activeSelf) {
			// Maps the tooltip number to an event number: 50→211, 51→231, 52→232, 53→241, 54→242,
			// 55→244, 56→246, 57→213. Each case sets and records the event for the selected group,
			// then centres the camera on that group's location.
			switch (thisButton.GetComponent<TooltipScript> ().tooltipNumber) {
			case 50:
				SetGameEvent (211, mapGenerator.selectedCharacterGroup, 0);
				mapGenerator.SetInfoOnevent (211 + ";" + mapGenerator.GetIndexOfCharacterGroup (mapGenerator.selectedCharacterGroup) + ";" + 0);
				Camera.main.GetComponent<CameraRTS> ().target.transform.position = mapGenerator.GetLocationWithThePoint (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().currentPositionCell).transform.position + new Vector3 (0, 60, 0);
				break;
			case 51:
				SetGameEvent (231, mapGenerator.selectedCharacterGroup, 0);
				mapGenerator.SetInfoOnevent (231 + ";" + mapGenerator.GetIndexOfCharacterGroup (mapGenerator.selectedCharacterGroup) + ";" + 0);
				Camera.main.GetComponent<CameraRTS> ().target.transform.position = mapGenerator.GetLocationWithThePoint (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().currentPositionCell).transform.position + new Vector3 (0, 60, 0);
				break;
			case 52:
				SetGameEvent (232, mapGenerator.selectedCharacterGroup, 0);
				mapGenerator.SetInfoOnevent (232 + ";" + mapGenerator.GetIndexOfCharacterGroup (mapGenerator.selectedCharacterGroup) + ";" + 0);
				Camera.main.GetComponent<CameraRTS> ().target.transform.position = mapGenerator.GetLocationWithThePoint (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().currentPositionCell).transform.position + new Vector3 (0, 60, 0);
				break;
			case 53:
				SetGameEvent (241, mapGenerator.selectedCharacterGroup, 0);
				mapGenerator.SetInfoOnevent (241 + ";" + mapGenerator.GetIndexOfCharacterGroup (mapGenerator.selectedCharacterGroup) + ";" + 0);
				Camera.main.GetComponent<CameraRTS> ().target.transform.position = mapGenerator.GetLocationWithThePoint (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().currentPositionCell).transform.position + new Vector3 (0, 60, 0);
				break;
			case 54:
				SetGameEvent (242, mapGenerator.selectedCharacterGroup, 0);
				mapGenerator.SetInfoOnevent (242 + ";" + mapGenerator.GetIndexOfCharacterGroup (mapGenerator.selectedCharacterGroup) + ";" + 0);
				Camera.main.GetComponent<CameraRTS> ().target.transform.position = mapGenerator.GetLocationWithThePoint (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().currentPositionCell).transform.position + new Vector3 (0, 60, 0);
				break;
			case 55:
				SetGameEvent (244, mapGenerator.selectedCharacterGroup, 0);
				mapGenerator.SetInfoOnevent (244 + ";" + mapGenerator.GetIndexOfCharacterGroup (mapGenerator.selectedCharacterGroup) + ";" + 0);
				Camera.main.GetComponent<CameraRTS> ().target.transform.position = mapGenerator.GetLocationWithThePoint (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().currentPositionCell).transform.position + new Vector3 (0, 60, 0);
				break;
			case 56:
				SetGameEvent (246, mapGenerator.selectedCharacterGroup, 0);
				mapGenerator.SetInfoOnevent (246 + ";" + mapGenerator.GetIndexOfCharacterGroup (mapGenerator.selectedCharacterGroup) + ";" + 0);
				Camera.main.GetComponent<CameraRTS> ().target.transform.position = mapGenerator.GetLocationWithThePoint (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().currentPositionCell).transform.position + new Vector3 (0, 60, 0);
				break;
			case 57:
				SetGameEvent (213, mapGenerator.selectedCharacterGroup, 0);
				mapGenerator.SetInfoOnevent (213 + ";" + mapGenerator.GetIndexOfCharacterGroup (mapGenerator.selectedCharacterGroup) + ";" + 0);
				Camera.main.GetComponent<CameraRTS> ().target.transform.position = mapGenerator.GetLocationWithThePoint (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().currentPositionCell).transform.position + new Vector3 (0, 60, 0);
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Deletes the save and writes false to the same settings tag that SaveLateGame sets to true,
	/// then leaves gameplay through the ExitGameplay coroutine.
	/// </summary>
	public void PressBackToMenuFromEnding()
	{
		ES2.Delete ("savegame.txt");
		ES2.Save (false, "settings.txt?tag=hasSavedGame");	
		StartCoroutine ("ExitGameplay");

	}
		
	/// <summary>
	/// Plays the click sound, then runs the fade-out of the ending screen and the follow-up event
	/// as a coroutine.
	/// </summary>
	public void PressContinuePlayingAfterEnding()
	{
		soundClickSelect.Play ();
		StartCoroutine ("ContinuePlayingAfterEnding");
	}
	/// <summary>
	/// Hides children 7 and 8 first, so they cannot be used during the fade. Then it fades the
	/// text, waits one second, and fades the fader and picture together over two seconds before
	/// deactivating the fader.
	/// </summary>
	private IEnumerator ContinuePlayingAfterEnding()
	{
		BlackFader.transform.GetChild (7).gameObject.SetActive (false);
		BlackFader.transform.GetChild (8).gameObject.SetActive (false);
		LeanTween.textAlpha(BlackFader.transform.GetChild (6).GetComponent<RectTransform>(),0f,0.8f);
		// Waits for the text tween to finish before deactivating child 6. Deactivating it earlier
		// would cut the fade short.
		yield return new WaitUntil (() => !LeanTween.isTweening(BlackFader.transform.GetChild(6).gameObject));
		BlackFader.transform.GetChild (6).gameObject.SetActive (false);
		yield return new WaitForSeconds (1);
		LeanTween.alpha(BlackFader.GetComponent<RectTransform>(),0f,2f);
		LeanTween.alpha(BlackFader.transform.GetChild (5).GetComponent<RectTransform>(),0f,2f);
		// Only the fader's own tween is polled. The picture's tween has the same two-second length
		// and starts in the same frame.
		yield return new WaitUntil (() => !LeanTween.isTweening(BlackFader));
		BlackFader.SetActive (false);

		// The picture sprite stays assigned after the fader is deactivated, so it still tells
		// which ending was shown. For example, after SetFinal1Ending it equals
		// endingImageSprites[0], which starts event 105 for the group at the airport point. The
		// second picture starts event 107 for the group at the city point.
		if (BlackFader.transform.GetChild (5).GetComponent<Image> ().sprite == endingImageSprites [0]) {
			SetGameEvent (105, mapGenerator.ReturnCharacterGroupIn (mapGenerator.GetAirportPoint ()), 0);
			mapGenerator.SetInfoOnevent (105 + ";" + mapGenerator.GetIndexOfCharacterGroup (mapGenerator.ReturnCharacterGroupIn (mapGenerator.GetAirportPoint ())) + ";" + 0);
			Camera.main.GetComponent<CameraRTS> ().target.transform.position = mapGenerator.ReturnCharacterGroupIn (mapGenerator.GetAirportPoint ()).transform.position + new Vector3 (0, 60, 0);
		}
		if (BlackFader.transform.GetChild (5).GetComponent<Image> ().sprite == endingImageSprites [1]) {
			SetGameEvent (107, mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetCityPoint()), 0);
			mapGenerator.SetInfoOnevent (107 + ";" + mapGenerator.GetIndexOfCharacterGroup (mapGenerator.ReturnCharacterGroupIn (mapGenerator.GetCityPoint ())) + ";" + 0);
			Camera.main.GetComponent<CameraRTS> ().target.transform.position = mapGenerator.ReturnCharacterGroupIn (mapGenerator.GetCityPoint ()).transform.position + new Vector3 (0, 60, 0);
		}

	}


	/// <summary>
	/// Hides every card under the panel's third child, then fills one free card for each living
	/// character in the selected group whose job is watching. If there are more watchers than
	/// cards, the extra ones get no card.
	/// </summary>
	public void RefreshWatchTowerPanel(){
		for (int i = 0; i < EncampmentWatchTowerPanel.transform.GetChild (2).childCount; i++) {
			EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).gameObject.SetActive (false);
		}

		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters ().Count; i++) {

			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.watching && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0) {
				SetAssignToWatchCharacterCards (i);
			}
		}
	}

	/// <summary>
	/// Takes the first inactive card and copies the portrait from characterGroupListingList at the
	/// same index. This relies on that list following the group's character order.
	/// </summary>
	private void SetAssignToWatchCharacterCards(int indexOfCharacterCard){
		for (int i = 0; i < EncampmentWatchTowerPanel.transform.GetChild (2).childCount; i++) {
			if (EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).gameObject.activeSelf == false) {

				EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = characterGroupListingList [indexOfCharacterCard].transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite;

				// Damage bonus label: item 3005 shows +50%, any other melee weapon +0%, any other
				// weapon +20%, and no weapon +0%. The text is the same for all three languages.
				if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].EquipmentWeaponItem != null) {
					if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].EquipmentWeaponItem.GetItemID () == 3005) {
						if (language == 0)
							EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#ffdb00>+50%</color> DMG";
						if (language == 1)
							EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#ffdb00>+50%</color> DMG";
						if (language == 2)
							EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#ffdb00>+50%</color> DMG";
					} else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].EquipmentWeaponItem.IsMelee ()) {
							if (language == 0)
								EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#FF0000FF>+0%</color> DMG";
							if (language == 1)
								EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#FF0000FF>+0%</color> DMG";
							if (language == 2)
								EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#FF0000FF>+0%</color> DMG";
					} else {
						if (language == 0)
							EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#ffdb00>+20%</color> DMG";
						if (language == 1)
							EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#ffdb00>+20%</color> DMG";
						if (language == 2)
							EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#ffdb00>+20%</color> DMG";
					}
				} else {
					if (language == 0)
						EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#FF0000FF>+0%</color> DMG";
					if (language == 1)
						EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#FF0000FF>+0%</color> DMG";
					if (language == 2)
						EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "<color=#FF0000FF>+0%</color> DMG";
				}
					

				EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).gameObject.SetActive (true);
				// The card stores the character's characterID, not its list index, even though the
				// field is named indexOfCharacterCard. The break fills exactly one card per call.
				EncampmentWatchTowerPanel.transform.GetChild (2).GetChild (i).GetComponent<LocationZoneCard> ().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].characterID;
				break;
			}
		}

	}


	/// <summary>
	/// Works like RefreshWatchTowerPanel, but for living characters whose job is resting, and it
	/// fills the wood-house recovery cards.
	/// </summary>
	public void RefreshWoodHousesRecoverPanel(){
		for (int i = 0; i < EncampmentWoodHousesRecoverPanel.transform.GetChild (2).childCount; i++) {
			EncampmentWoodHousesRecoverPanel.transform.GetChild (2).GetChild (i).gameObject.SetActive (false);
		}

		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters ().Count; i++) {

			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.resting && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0) {
				SetAssignToRestCharacterCards (i);
			}
		}
	}

	/// <summary>
	/// Localizes the turn word, defaulting to "Turns" for unknown languages. The card text is then
	/// "z z z z", a newline, the recovering level and that word. For example, level 3 in language 1
	/// gives "z z z z\n3 Turnos".
	/// </summary>
	private void SetAssignToRestCharacterCards(int indexOfCharacterCard){


		string finalString = "Turns";

		if (language == 0)
			finalString = "Turns";
		if (language == 1)
			finalString = "Turnos";
		if (language == 2)
			finalString = "Turnos";
		
		for (int i = 0; i < EncampmentWoodHousesRecoverPanel.transform.GetChild (2).childCount; i++) {
			if (EncampmentWoodHousesRecoverPanel.transform.GetChild (2).GetChild (i).gameObject.activeSelf == false) {

				// As in the watch-tower cards, the portrait comes from characterGroupListingList
				// at the character's list index, and only the first inactive card is filled.
				EncampmentWoodHousesRecoverPanel.transform.GetChild (2).GetChild (i).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = characterGroupListingList [indexOfCharacterCard].transform.GetChild (1).GetChild (0).GetComponent<Image> ().sprite;

				EncampmentWoodHousesRecoverPanel.transform.GetChild (2).GetChild (i).GetChild (1).GetComponent<Text> ().text = "z z z z\n" + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].GetRecoveringLevel () + " " + finalString;
					

				EncampmentWoodHousesRecoverPanel.transform.GetChild (2).GetChild (i).gameObject.SetActive (true);
				EncampmentWoodHousesRecoverPanel.transform.GetChild (2).GetChild (i).GetComponent<LocationZoneCard> ().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [indexOfCharacterCard].characterID;
				break;
			}
		}

	}
}
