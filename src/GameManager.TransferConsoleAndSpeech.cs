using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
	//press transfer items to the other side
	public void PressTransferItems()
	{
		soundClickSelect.Play();

		//First, we check if the storage is the last selected, check if the inventory is already full and it cant take in more items
		if(wasStorageInventoryLastSelection && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue() + encampmentSelectedItems.Count >
		   mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetMaxCarryValue())
		{
			SetMessageCantTransfer();
			return;
		}

		//First step, add the selected item ids, into the other side.
		for (int i = 0; i < encampmentSelectedItems.Count; i++)
        {
			if(wasStorageInventoryLastSelection)
            {
				// Copies are added while the selected indices still point at the original
				// positions. The source list must not be changed until this loop has finished.
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[encampmentSelectedItems[i]]));
            }

			if(wasGroupInventoryLastSelection)
            {
				// new Item(...) puts a separate copy on the destination side, so the source entry
				// can be dropped in the rebuild below without affecting it.
				auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Add(new Item(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[encampmentSelectedItems[i]]));
			}
			
		}

		//Second step, I need to make a logic array with items that remain on the original inventory.

		List<Item> itemsListToKeep = new List<Item>();

		//Need to catch those and add the original items still left to the list.
		if (wasStorageInventoryLastSelection)
        {
			// The source is rebuilt by excluding the selected indices rather than calling RemoveAt
			// for each one, because each RemoveAt would shift the later indices and remove the
			// wrong items.
			for (int i = 0; i < auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Count; i++)
			{
				bool isToStay = true;

				for (int z = 0; z < encampmentSelectedItems.Count; z++)
                {
					// A repeated index in the selection only marks the same slot again, so
					// duplicates cannot remove extra items.
					if(i == encampmentSelectedItems[z])
                    {
						isToStay = false;
                    }
                }

				if(isToStay == true)
                {
					itemsListToKeep.Add(auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[i]);
				}
			}
        }

		if (wasGroupInventoryLastSelection)
		{
			for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count; i++)
			{
				bool isToStay = true;

				for (int z = 0; z < encampmentSelectedItems.Count; z++)
				{
					if (i == encampmentSelectedItems[z])
					{
						isToStay = false;
					}
				}

				if (isToStay == true)
				{
					itemsListToKeep.Add(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);
				}
			}
		}


		//Third step, clear all the items from the inventory and add the items from the list
		if (wasStorageInventoryLastSelection)
		{
			// The list is cleared and refilled in its original order, so items that stay keep
			// their relative positions.
			auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Clear();
			for (int i = 0; i < itemsListToKeep.Count; i++)
			{
				auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Add(itemsListToKeep[i]);
			}
		}
			
		if (wasGroupInventoryLastSelection)
		{
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Clear();
			for (int i = 0; i < itemsListToKeep.Count; i++)
			{
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(itemsListToKeep[i]);
			}
		}

		//I need to clear all items the are selected now and turn off their selected borders.
		//Deselect all the other slots in the encampment group inventory
		DeselectAllEncampmentGroupInventoryItems();
		// Both panels are deselected because the selection indices no longer match the rebuilt
		// lists.
		DeselectAllEncampmentStorageInventoryItems();

		//Clear the bool last variables
		wasStorageInventoryLastSelection = false;
		// Both flags are reset, so the next transfer needs a fresh selection to choose its
		// direction.
		wasGroupInventoryLastSelection = false;

		//I remove all the selected ids from the list.
		encampmentSelectedItems.Clear();

		//Finally refresh the inventory's items
		RefreshEncampmentStorageHolder();
	}

	//auto feed press. Turns on the auto feed mode for the selected group.
	public void PressAutoFeed()
	{
		soundClickSelect.Play();

		//First, get the current group to find out if autofeed is enebled or not and to switch states between ON and OFF
		if (mapGenerator.selectedCharacterGroup != null)
		{
			//Check if autofeed is enabled
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].hasAutoFeed == true)
			{
				//OK. it is on. Change it to off
				characterStatsPanel.transform.GetChild(26).GetChild(3).GetComponent<Text>().text = "OFF";
				// The label and the flag are changed together so the panel always shows the stored
				// state.
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].hasAutoFeed = false;
			}
			else
			{
				//OK. it is off. Change it to on
				characterStatsPanel.transform.GetChild(26).GetChild(3).GetComponent<Text>().text = "ON";
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].hasAutoFeed = true;
			}
		}
	}

	//getter if the auto feed is on or not
	public bool GetHasAutoFeed()
    {
		return autoFeed;
    }

	//Getter method for bool.
	public bool IsScrapConfirmation()
    {
		return scrapConfirmation;
    }

	//Press a yes or no confirmation to double confirm the scrapping of an item.
	public void PressConfirmToScrap(int value)
    {
		//YES was pressed
		if(value == 0)
        {
			//I will change the colors of the not and yes buttons
			EncampmentStorageStuffHolder.transform.GetChild(7).GetComponent<Image>().color = new Color(0.25f,0.25f,0.25f);
			// Bright text and a lighter background mark the active option, and the other option is
			// dimmed.
			EncampmentStorageStuffHolder.transform.GetChild(7).GetChild(0).GetComponent<Text>().color = new Color(1,1,1);
			EncampmentStorageStuffHolder.transform.GetChild(8).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f);
			EncampmentStorageStuffHolder.transform.GetChild(8).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f);

			//enable now the confirmation scrap.
			scrapConfirmation = true;
			// The choice is persisted, so it carries over to the next session through the settings
			// file.
			ES2.Save(true, "settings.txt?tag=scrapConfirmation");
		}
		//NO was pressed
		if(value == 1)
        {
			//I will change the colors of the not and yes buttons
			EncampmentStorageStuffHolder.transform.GetChild(7).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f);
			EncampmentStorageStuffHolder.transform.GetChild(7).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f);
			EncampmentStorageStuffHolder.transform.GetChild(8).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
			EncampmentStorageStuffHolder.transform.GetChild(8).GetChild(0).GetComponent<Text>().color = new Color(1, 1, 1);

			//Dont enable the confirmation scrap
			scrapConfirmation = false;
			ES2.Save(false, "settings.txt?tag=scrapConfirmation");

		}
	}

	//Actually pressed YES on the panel yes or no
	public void PressConfirmScrapYes()
    {
		//Scrap the task, from the storage inventory or from the group inventory depending on the bool
		if (auxIsToScrapStorageItem)
        {
			//Add the item to the scrapping panel of current location
			auxCurrentLocation.GetComponent<Location>().AddScrappedItem(auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[auxIndexOnTheStorageToAction].GetItemID());

			//We remove the actual item from the current storage inventory
			auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().RemoveAt(auxIndexOnTheStorageToAction);

			//I refresh the items left in the inventory panel of storage
			RefreshEncampmentStorageHolder();

			//I also need to disable the Tooltip hovering menu, since the item hover will be lost after the items were swapped places and etc.
			TooltipItemSlot.SetActive(false);

			//Play a scrap noise
			GetScrapSound();
		}
		else
        {
			//Add the item to the scrapping panel of current location
			auxCurrentLocation.GetComponent<Location>().AddScrappedItem(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[auxIndexOnTheStorageToAction].GetItemID());

			//We remove the actual item from the current group inventory
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(auxIndexOnTheStorageToAction);

			//I refresh the items left in the inventory panel of storage
			RefreshEncampmentStorageHolder();

			//I also need to disable the Tooltip hovering menu, since the item hover will be lost after the items were swapped places and etc.
			TooltipItemSlot.SetActive(false);

			//Play a scrap noise
			GetScrapSound();

		}

		//After Completed. Disable the panel
		EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.SetActive(false);
	}

	//Actually pressed NO on the panel yes or no
	public void PressConfirmScrapNo()
	{
		//After Completed. Disable the panel
		EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.SetActive(false);
	}

	//Displays the the scrap confirmation panel.
	public void DisplayScrapConfirmationPanel(bool boolValue, int intValue)
    {
		// The target is stored until YES or NO is pressed. PressConfirmScrapYes uses this index,
		// so it must still be valid at that time.
		auxIsToScrapStorageItem = boolValue;
		auxIndexOnTheStorageToAction = intValue;

		// Child 9 is the yes/no panel. Both the YES and NO handlers hide it again.
		EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.SetActive(true);
	}

	//seting to play the ending of GAME OVER BY THE DEATH OF SURVIORS
	public void SetEndingLoseBySurvivorsAllDeath()
	{
		// The coroutine is started by name, so renaming SetLoseBySurvivorsDeath breaks this call
		// without a compile error.
		StartCoroutine("SetLoseBySurvivorsDeath");
	}

	//All survivors have died, after a end of turn, gameover screen is shown after death of all survivors
	IEnumerator SetLoseBySurvivorsDeath()
	{
		//After a short while, the fade in shows up
		yield return new WaitForSecondsRealtime(1.0f);

		//Delete the savegame
		ES2.Delete("savegame.txt");
		// The flag is cleared together with deleting the save, so the menu no longer offers a game
		// to continue.
		ES2.Save(false, "settings.txt?tag=hasSavedGame");

		//Set the black to fade in. Dont focus on anything here
		BlackFader.SetActive(true);

		//Set the one of the canvases to be active, so that one canvas one section
		BlackFader.transform.GetChild(3).gameObject.SetActive(true);
		LeanTween.alpha(BlackFader.GetComponent<RectTransform>(), 1.0f, 1.0f);
		LeanTween.alpha(BlackFader.transform.GetChild(3).GetComponent<RectTransform>(), 1.0f, 1.0f);

		//wait until the panel fades in and enable the main title screen button
		yield return new WaitUntil(() => LeanTween.isTweening(BlackFader.transform.GetChild(3).gameObject) == false);

		//Ending reached, fade black in. Avail to continue
		BlackFader.transform.GetChild(4).gameObject.SetActive(true);
	}

	//Selecting next player group
	public void SelectNextPlayerGroup()
	{
		//get the total amount of player groups
		var totalGroupCount = mapGenerator.GetTotalNumberOfPlayerGroups();

		// With no player groups, pressing this does nothing.
		if(totalGroupCount > 0)
        {
			//No group were selected
			if(mapGenerator.selectedCharacterGroup == null)
            {
				//First, deselect any group if selected
				mapGenerator.DeselectAnyCharacterGroup();
				DisableSplitJoinMode();
				DisableThrowItemMode();

				//Set the index to 0
				currentPlayerGroupIndexSelected = 0;

				//Get the group of characters
				GameObject aux = mapGenerator.ReturnListOfPlayerCharacterGroups()[currentPlayerGroupIndexSelected];

				//Select the character group
				aux.GetComponent<CharacterGroup>().SetSelectCharacter();
				// Only the first selection also switches on the group's info UI. The other
				// branches leave it as it is.
				aux.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.SetActive(true);
				mapGenerator.selectedCharacterGroup = aux;
				mapGenerator.HasSelectedPlayerCharacterGroup = true;

				//Show and refresh the info gameobject on the right of the kill all zombies button
				ShowAndRefreshCharacterGroupInfo(aux);

				//Set the camera position to this character region
				Camera.main.GetComponent<CameraRTS>().target.transform.position = aux.transform.position + new Vector3(0, 60, 0);

				//incresse the next on the list
				currentPlayerGroupIndexSelected++;
			}
			//A Group has been selected, 1 player group/character group has been selected
			else
            {
				//Check before if the max count has been reached of the list index
				if(currentPlayerGroupIndexSelected < totalGroupCount)
                {
					//First, deselect any group if selected
					mapGenerator.DeselectAnyCharacterGroup();
					DisableSplitJoinMode();
					DisableThrowItemMode();

					//Get the group of characters
					GameObject aux = mapGenerator.ReturnListOfPlayerCharacterGroups()[currentPlayerGroupIndexSelected];

					//Select the character group
					aux.GetComponent<CharacterGroup>().SetSelectCharacter();
					mapGenerator.selectedCharacterGroup = aux;
					mapGenerator.HasSelectedPlayerCharacterGroup = true;

					//Show and refresh the info gameobject on the right of the kill all zombies button
					ShowAndRefreshCharacterGroupInfo(aux);

					//Set the camera position to this character region
					Camera.main.GetComponent<CameraRTS>().target.transform.position = aux.transform.position + new Vector3(0, 60, 0);

					//incresse the next on the list
					currentPlayerGroupIndexSelected++;
				}
				//Reset the total list to zero again, to start over again
				else
				{
					//First, deselect any group if selected
					mapGenerator.DeselectAnyCharacterGroup();
					DisableSplitJoinMode();
					DisableThrowItemMode();

					//Set the index to 0
					currentPlayerGroupIndexSelected = 0;

					//Get the group of characters
					GameObject aux = mapGenerator.ReturnListOfPlayerCharacterGroups()[currentPlayerGroupIndexSelected];

					//Select the character group
					aux.GetComponent<CharacterGroup>().SetSelectCharacter();
					mapGenerator.selectedCharacterGroup = aux;
					mapGenerator.HasSelectedPlayerCharacterGroup = true;

					//Show and refresh the info gameobject on the right of the kill all zombies button
					ShowAndRefreshCharacterGroupInfo(aux);

					//Set the camera position to this character region
					Camera.main.GetComponent<CameraRTS>().target.transform.position = aux.transform.position + new Vector3(0, 60, 0);

					//incresse the next on the list
					currentPlayerGroupIndexSelected++;
				}

			}
		}
	}

	//Set the camera to the home base
	public void SelectHomePoint()
	{
		//play sound
		soundClickSelect.Play();

		//set the camera to the point
		Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.transform.GetChild(mapGenerator.GetPlayerEncampment().GetComponent<Location>().locationPosition).transform.position + new Vector3(0, 60, 0);
	}

	//select to input cheating codes
	public void InputText()
	{
		// The typed text is compared exactly and is case sensitive. Any other text is ignored, and
		// the field is cleared anyway.
		if (TextInputed.GetComponent<Text>().text == "SeeAll")
		{
			mapGenerator.ShowAllCharacterGroups();
			mapGenerator.RemoveFog();
			SetMessageFromConsole("Everything is visible");
		}

		if(TextInputed.GetComponent<Text>().text == "SetCheatsOn")
        {
			CheatsPanel.SetActive(true);
		}

		if(TextInputed.GetComponent<Text>().text == "SetCheatsOff")
        {
			CheatsPanel.SetActive(false);
		}

		//clean the input field
		TextInputed.transform.parent.GetComponent<InputField>().text = "";

		//after reading it. Turn off the input field
		InputCodeField.SetActive(false);
	}

	//set message from the console
	public void SetMessageFromConsole(string message)
	{
		string textToAdd = "";
		textToAdd = message;

		// Every console message goes through the same coroutine so the log is trimmed and scrolled
		// to the bottom.
		StartCoroutine(SetTextConsoleScrollCorrect(textToAdd));
	}

	//set the moral level rising or falling on this char
	public void SetMoraleLevelOnThisChar(int characterPos, bool isRising)
    {
		StartCoroutine(SetMoraleDisplay(characterPos, isRising));
	}

	//control the display of the morale
	IEnumerator SetMoraleDisplay(int characterPos, bool isRising)
    {
		//set the delay
		float delayForMove = 1.6f;

		//show green sign
		if (isRising)
        {
			//set the image to rising
			characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<Image>().sprite = moralRisingSprites[0];
			// Green for rising morale. The sign starts low and moves up.
			characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<Image>().color = new Color(102.0f/255.0f,174.0f/255.0f,42.0f/255.0f,1);

			characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>().anchoredPosition = new Vector2(-15, 0);
			characterGroupListingList[characterPos].transform.GetChild(21).gameObject.SetActive(true);

			//lean alpha animation
			LeanTween.alpha(characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>(), 0.0f, delayForMove/2).setDelay(delayForMove / 2);
			LeanTween.move(characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>(), new Vector3(-15, 25, 0), delayForMove);
		}
		//show red sign
		else
        {
			//set the image to falling
			characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<Image>().sprite = moralRisingSprites[1];
			// Red for falling morale. The sign starts high and moves down.
			characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<Image>().color = new Color(174.0f / 255.0f, 42.0f / 255.0f, 42.0f / 255.0f, 1);

			characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>().anchoredPosition = new Vector2(-15, 25);
			characterGroupListingList[characterPos].transform.GetChild(21).gameObject.SetActive(true);

			//lean alpha animation
			LeanTween.alpha(characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>(), 0.0f, delayForMove / 2).setDelay(delayForMove / 2);
			LeanTween.move(characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>(), new Vector3(-15, 0, 0), delayForMove);
		}

		//wait until the panel disappears
		yield return new WaitUntil(() => LeanTween.isTweening(characterGroupListingList[characterPos].transform.GetChild(21).gameObject) == false);
		characterGroupListingList[characterPos].transform.GetChild(21).gameObject.SetActive(false);
	}

	//set the health effect on this char
	public void SetHealthEffectOnThisChar(int characterPos)
	{
		StartCoroutine(SethealthEffectDisplay(characterPos));
	}

	//control the display of the health effect
	IEnumerator SethealthEffectDisplay(int characterPos)
	{
		//set the delay
		float delayForMove = 1.6f;

		//set the image to red
		characterGroupListingList[characterPos].transform.GetChild(22).GetComponent<Image>().color = new Color(195.0f/255.0f, 0.0f/255.0f, 0.0f/255.0f, 1);
		// The position is reset on every call because the previous effect left it 30 units higher.
		characterGroupListingList[characterPos].transform.GetChild(22).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
		characterGroupListingList[characterPos].transform.GetChild(22).gameObject.SetActive(true);

		//lean alpha animation
		LeanTween.alpha(characterGroupListingList[characterPos].transform.GetChild(22).GetComponent<RectTransform>(), 0.0f, delayForMove / 2).setDelay(delayForMove / 2);
		LeanTween.move(characterGroupListingList[characterPos].transform.GetChild(22).GetComponent<RectTransform>(), new Vector3(0, 30, 0), delayForMove);
		

		//wait until the panel disappears
		yield return new WaitUntil(() => LeanTween.isTweening(characterGroupListingList[characterPos].transform.GetChild(22).gameObject) == false);
		characterGroupListingList[characterPos].transform.GetChild(22).gameObject.SetActive(false);
	}

	//speech from philosofer
	public void SetPhilosoferSpeech(int positionOfTheCharacter)
	{
		// Random.Range with integers excludes the upper bound, so indices 0 to 7 are used and
		// philosopherSpeeches needs at least 8 entries. This path skips the checks in
		// SetCharacterCardSpeech and does not set isRunningASpeech.
		characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<Text>().text = philosopherSpeeches[UnityEngine.Random.Range(0, 8)];
		StartCoroutine(SetSpeechTestInCharacterPosition(positionOfTheCharacter));
	}

	/// <summary>
	/// Shows a line on one character card. Only one speech runs at a time across all cards.
	/// </summary>
	public void SetCharacterCardSpeech(int positionOfTheCharacter, string speechToPut)
    {
		//no character, return
		if (positionOfTheCharacter == -1)
			return;

		//if its already spoken, return
		if (characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).gameObject.activeSelf == true)
			return;

		//already speaking something, return
		if (isRunningASpeech == true)
			return;

		// isRunningASpeech is a single shared lock, so a second speech on any card is dropped, not
		// queued.
		characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<Text>().text = speechToPut;
		isRunningASpeech = true;
		StartCoroutine(SetSpeechTestInCharacterPosition(positionOfTheCharacter));
	}

	//Set speech in character UI outside char info ref
	IEnumerator SetSpeechTestInCharacterPosition(int positionOfTheCharacter)
	{
		//wait one second
		yield return new WaitForSeconds(1.0f);

		//prepare a character selected in the menu
		characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetComponent<Image>().color = new Color(1, 1, 1, 0);
		characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<Text>().color = new Color(0, 0, 0, 0);

		//show it on the right panel
		characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).gameObject.SetActive(true);
		LeanTween.alphaText(characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<RectTransform>(), 1, 0.5f);
		LeanTween.alpha(characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetComponent<RectTransform>(), 1, 0.5f);

		//wait some long time.
		yield return new WaitForSeconds(8.0f);

		//close the panel
		LeanTween.alphaText(characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<RectTransform>(), 0, 0.5f);
		LeanTween.alpha(characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetComponent<RectTransform>(), 0, 0.5f);

		//wait until the panel disappears
		yield return new WaitUntil(() => LeanTween.isTweening(characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).gameObject) == false);
		characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).gameObject.SetActive(false);

		//allow to run speech again
		isRunningASpeech = false;
	}

	//set charactger talk about weapon found
	public void SetCharacterTalkFoundWeapon(int indexOfCharThatFound)
    {
		// The index covers 0 to 3, so foundWeapon needs at least 4 entries.
		SetCharacterCardSpeech(indexOfCharThatFound, foundWeapon[UnityEngine.Random.Range(0,4)]);
	}

	//write in chat boom explosion
	public void SetCharacterTalkBoom()
    {
		//get a random index alive
		int indexAlive = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex();
		// A result of -1 from ReturnRandomAliveCharIndex is ignored by the guard in
		// SetCharacterCardSpeech.
		SetCharacterCardSpeech(indexAlive, explosionBoom[0]);
	}

	//set politician speech
	public void SetPoliticianSpeech(int charPos)
    {
		SetCharacterCardSpeech(charPos, politicianTalk[0]);
	}

	//set politician eat speech
	public void SetPoliticianEatSpeech(int charPos)
	{
		// Index 0 is the plain politician line, and eating lines use indices 1 to 2.
		SetCharacterCardSpeech(charPos, politicianTalk[UnityEngine.Random.Range(1,3)]);
	}

	//set character random talk
	public void SetCharacterRandomTalk()
    {
		//the talk needs two living survivors, else the repick below never ends
		if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count < 2)
			return;

		//first get a random char index
		int charIndex = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex();

		//second get another random char index
		int secondCharIndex = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex();

		//check if they are not the same person. If they are repick the character again
		while(charIndex == secondCharIndex)
        {
			secondCharIndex = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex();
		}

		//get a random line of the text lines
		int randomLine = UnityEngine.Random.Range(0,5);

		//not all lines required a random alive later
		if(randomLine < 3)
        {
			// secondCharIndex indexes the whole character list, the list ReturnRandomAliveCharIndex
			// picks from.
			string aux = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[secondCharIndex].CharacterName;
			switch (randomLine)
			{
				case 0:
					SetCharacterCardSpeech(charIndex, aux + randomChat[randomLine]);
					break;
				case 1:
					SetCharacterCardSpeech(charIndex, randomChat[randomLine] + aux);
					break;
				case 2:
					SetCharacterCardSpeech(charIndex, aux + randomChat[randomLine]);
					break;
			}
		}
		//line doesnt require random char names
		else
        {
			SetCharacterCardSpeech(charIndex, randomChat[randomLine]);
		}
		
	}

	//On click minimize console
	public void OnClick_MinimizeConsole()
	{
		soundClickSelect.Play();
		MaximizeConsole.SetActive(true);
		ConsoleWindow.SetActive(false);
	}

	//On click maximize consoles
	public void OnClick_MaximizeConsole()
	{
		soundClickSelect.Play();
		MaximizeConsole.SetActive(false);
		ConsoleWindow.SetActive(true);
		// The log scrolls to the newest line when it is shown again.
		ConsoleTextScrollRect.GetComponent<ScrollRect>().verticalNormalizedPosition = 0;
	}

	IEnumerator SetTextConsoleScrollCorrect(string textToAdd)
	{
		// Each message goes on its own line, so the first line of the log is empty.
		ConsoleText.GetComponent<Text>().text = ConsoleText.GetComponent<Text>().text + "\n" + textToAdd;

		//string split 	to limit 50 lines
		string[] auxString = ConsoleText.GetComponent<Text>().text.Split('\n');
		string auxFinalString = "";

		//if more than 50.
		if(auxString.Length > 50)
        {
			//start after 3rd
			for(int i = 0; i < auxString.Length; i++)
            {
				if (i == 2)
                {
					auxFinalString = auxFinalString + auxString[i] + ("\n");
				}
                else if (i > 2)
                {
					// No newline is added after the last line, so later appends do not create
					// blank lines.
					if (i == auxString.Length - 1)
                    {
						auxFinalString = auxFinalString + auxString[i];
					}
                    else
                    {
						auxFinalString = auxFinalString + auxString[i] + ("\n");
					}
				}
			}
			ConsoleText.GetComponent<Text>().text = auxFinalString;
        }

		ConsoleTextScrollRect.GetComponent<ScrollRect>().verticalNormalizedPosition = 0;

		// Waiting one frame lets the layout resize the text before the scroll is set again. The
		// first setting comes before the height has updated.
		yield return null;

		ConsoleTextScrollRect.GetComponent<ScrollRect>().verticalNormalizedPosition = 0;
	}

	//to write a sentence when killed by zombification
	public void SetMessageCharacterKilledByZombification(CharacterStats thisCharacter)
	{
		string textToAdd = "";
		// Only languages 0 to 2 are handled. Any other value adds an empty line to the log.
		if(language == 0)
        {
			textToAdd = "<color=#ff0002>" + thisCharacter.CharacterName + " has succumbed to the zombie infection</color>";
		}
		if (language == 1)
		{
			textToAdd = "<color=#ff0002>" + thisCharacter.CharacterName + " ha sucumbido a la infección zombie</color>";
		}
		if (language == 2)
		{
			textToAdd = "<color=#ff0002>" + thisCharacter.CharacterName + " sucumbiu à infecção zumbi</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(textToAdd));
	}

	//_______________________________________________________________________________________________________________________________________________

	//To write a killed Zombie count message on console
	public void SetKilledZombiesConsoleMessage(int killedZombies)
	{
		string textToAdd = "";
		if (language == 0)
		{
			textToAdd = "Zombies killed while attacking:  <color=#FFFFFFFF>" + killedZombies + "</color>";
		}
		if (language == 1)
		{
			textToAdd = "Zombies muertos en el ataque:  <color=#FFFFFFFF>" + killedZombies + "</color>";
		}
		if (language == 2)
		{
			textToAdd = "Zumbis mortos no ataque:  <color=#FFFFFFFF>" + killedZombies + "</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(textToAdd));
	}

	public void SetDamageDoneToBruteZombie(int healthTaken)
    {
		string textToAdd = "";
		if (language == 0)
		{
			textToAdd = "Damage done to Zombie Brute:  <color=#FFFFFFFF>" + healthTaken + "</color>";
		}
		if (language == 1)
		{
			textToAdd = "Daños al zombie bruto:  <color=#FFFFFFFF>" + healthTaken + "</color>";
		}
		if (language == 2)
		{
			textToAdd = "Dano ao zumbi brutamontes:  <color=#FFFFFFFF>" + healthTaken + "</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(textToAdd));
	}

	//To write a killed Zombie count message on console
	public void SetKilledZombiesDefendingConsoleMessage(int killedZombies)
	{
		string textToAdd = "";
		if (language == 0)
		{
			textToAdd = "Zombies killed while defending:  <color=#FFFFFFFF>" + killedZombies + "</color>";
		}
		if (language == 1)
		{
			textToAdd = "Zombies muertos mientras defendían:  <color=#FFFFFFFF>" + killedZombies + "</color>";
		}
		if (language == 2)
		{
			textToAdd = "Zumbis mortos enquanto defendendo:  <color=#FFFFFFFF>" + killedZombies + "</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(textToAdd));
	}

	public void SetDamageDoneToBruteZombieDefendind(int healthTaken)
	{
		string textToAdd = "";
		if (language == 0)
		{
			textToAdd = "Damage to Zombie Brute while defending:  <color=#FFFFFFFF>" + healthTaken + "</color>";
		}
		if (language == 1)
		{
			textToAdd = "Daños al zombie bruto mientras defendían: <color=#FFFFFFFF>" + healthTaken + "</color>";
		}
		if (language == 2)
		{
			textToAdd = "Dano ao Zumbi brutamontes enquanto defendendo:  <color=#FFFFFFFF>" + healthTaken + "</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(textToAdd));
	}

	//On the left panel, to signal the player that this character was just bitten!
	public void SetMessageWasInfected(int indexOfCharacter, CharacterStats thisCharacter)
	{
		
		string textToAdd = "";
		if (language == 0)
		{
			textToAdd = "<color=#ffdb00>" + thisCharacter.CharacterName + " was bitten by a zombie</color>";
		}
		if (language == 1)
		{
			textToAdd = "<color=#ffdb00>" + thisCharacter.CharacterName + " fue mordido por un zombie</color>";
		}
		if (language == 2)
		{
			textToAdd = "<color=#ffdb00>" + thisCharacter.CharacterName + " foi mordido por um zumbi</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(textToAdd));
	}

	//Message that tells the character is immune to the virus on the text area
	public void SetMessageisImuneToVirus(int indexOfCharacter, CharacterStats thisCharacter)
    {

		string textToAdd = "";
		// Only the pronoun and the grammatical gender of the words change between these branches.
		if (thisCharacter.GetIsFemale())
		{
			if (language == 0)
			{
				textToAdd = "<color=#087B00>" + thisCharacter.CharacterName + " was bitten by a zombie, but she is immune to the virus.</color>";
			}
			if (language == 1)
			{
				textToAdd = "<color=#087B00>" + thisCharacter.CharacterName + " mordida por un zombie, pero es inmune al virus.</color>";
			}
			if (language == 2)
			{
				textToAdd = "<color=#087B00>" + thisCharacter.CharacterName + " mordida por um zumbi, mas é imune ao vírus.</color>";
			}

		} else
        {
			if (language == 0)
			{
				textToAdd = "<color=#087B00>" + thisCharacter.CharacterName + " was bitten by a zombie, but he is immune to the virus.</color>";
			}
			if (language == 1)
			{
				textToAdd = "<color=#087B00>" + thisCharacter.CharacterName + " mordido por un zombie, pero es inmune al virus.</color>";
			}
			if (language == 2)
			{
				textToAdd = "<color=#087B00>" + thisCharacter.CharacterName + " mordido por um zumbi, mas ele é imune ao vírus.</color>";
			}
		}
		
		StartCoroutine(SetTextConsoleScrollCorrect(textToAdd));
	}

	//On the left panel UI, to signal the player that this character has low hp
	public void SetMessageLowHealth(int indexOfCharacter, CharacterStats thisCharacter)
	{

		string textToAdd = "";
		if (language == 0)
		{
			textToAdd = "<color=#ad4041>" + thisCharacter.CharacterName + " is low on HP</color>";
		}
		if (language == 1)
		{
			textToAdd = "<color=#ad4041>" + thisCharacter.CharacterName + " tiene poco de Salud</color>";
		}
		if (language == 2)
		{
			textToAdd = "<color=#ad4041>" + thisCharacter.CharacterName + " está com pouca Vida</color>";
		}

		StartCoroutine(SetTextConsoleScrollCorrect(textToAdd));
	}
}
