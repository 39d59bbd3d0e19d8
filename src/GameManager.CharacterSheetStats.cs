/*
 * Fills the character sheet panel with the values of the character at
 * currentSelectedCharacterIndex in the map generator's selected group, or hides the panel when
 * that index is past the end of the group's list. RefreshCharacterStats reads the character's
 * stats and writes them into UI elements that it finds only by child position under
 * characterStatsPanel, ContentPerks and CharacterUI_ContainerCorner, so it depends on those
 * hierarchies keeping their order. Threshold bands choose the text and tint for health, hunger and
 * morale. The language field chooses the localised labels, and prerequisites dim the level-up perk
 * choices. Perk icons are pooled: a button is created from PerkPrefab only when the perk list
 * grows past perksCreated, and existing buttons are reused otherwise. The sections run in a fixed
 * order, and later writes can overwrite earlier ones, as the limb colours do.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public partial class GameManager : MonoBehaviour
{

    /// <summary>
    /// Rewrites every section of the sheet from the character's current values on each call. Apart
    /// from the UI objects themselves, the only fields it assigns are perksCreated and
    /// selectedPerkToAdd.
    /// </summary>
    public void RefreshCharacterStats()
    {
        // An index equal to or past Count, such as index 3 in a group of 3 characters, hides the
        // whole panel and returns before any other element is written.
        if (currentSelectedCharacterIndex >= mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count)
        {
            characterStatsPanel.SetActive(false);
            return;
        }

        // Logs a message when the list slot at the index holds null. Execution still carries on
        // into the sections below.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex] == null)
            Debug.Log("é nulo!");

        // RefreshStats is called on the character only while the panel is already visible, and it
        // runs before any value is read. The numbers written below therefore come after that call,
        // and when the panel is hidden they are read as they stand.
        if (characterStatsPanel.activeSelf)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].RefreshStats();
        }

        // The first sections use this cached reference. Later sections fetch the same list element
        // again through the full mapGenerator chain, which gives the same object as long as the
        // list does not change during this call.
        CharacterStats currentCharacter = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex];
        
        // The name is written into an InputField, not a plain Text, so this child is an editable
        // field.
        characterStatsPanel.transform.GetChild(3).GetComponent<InputField>().text = currentCharacter.CharacterName;

        // Strength
        characterStatsPanel.transform.GetChild(8).GetComponent<Text>().text = "" + currentCharacter.GetStrengh();
        // All five attributes follow the same pattern. The label shows the value from the
        // attribute's getter, and it turns gold when the matching Bonus field is above zero; a
        // bonus of zero or below leaves it white. The value texts sit at every second child index
        // from 8 through 16, so inserting a child in between shifts all of them.
        if (currentCharacter.BonusStrength > 0) {
            characterStatsPanel.transform.GetChild(8).GetComponent<Text>().color = new Color(1.0f, 0.8235294f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(8).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        }

        // Speed
        characterStatsPanel.transform.GetChild(10).GetComponent<Text>().text = "" + currentCharacter.GetSpeed();
        if (currentCharacter.BonusSpeed > 0) {
            characterStatsPanel.transform.GetChild(10).GetComponent<Text>().color = new Color(1.0f, 0.8235294f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(10).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        }

        // Focus
        characterStatsPanel.transform.GetChild(12).GetComponent<Text>().text = "" + currentCharacter.GetFocus();
        if (currentCharacter.BonusFocus > 0) {
            characterStatsPanel.transform.GetChild(12).GetComponent<Text>().color = new Color(1.0f, 0.8235294f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(12).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        }

        // Endurance
        characterStatsPanel.transform.GetChild(14).GetComponent<Text>().text = "" + currentCharacter.GetEndurance();
        if (currentCharacter.BonusEndurance > 0) {
            characterStatsPanel.transform.GetChild(14).GetComponent<Text>().color = new Color(1.0f, 0.8235294f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(14).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        }

        // Intelligence
        characterStatsPanel.transform.GetChild(16).GetComponent<Text>().text = "" + currentCharacter.GetIntelligence();
        if (currentCharacter.BonusIntelligence > 0) {
            characterStatsPanel.transform.GetChild(16).GetComponent<Text>().color = new Color(1.0f, 0.8235294f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(16).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
        }

        // Damage
        characterStatsPanel.transform.GetChild(22).GetComponent<Text>().text = "" + currentCharacter.GetMinDamage() + "-" + currentCharacter.GetMaxDamage();

        // Health Value
        int currentLifeValue = currentCharacter.currentHealth;
        int maxLifeValue = currentCharacter.GetMaxHealth();
        // The fill is current health over maximum health as floats, so 15 of 20 gives 0.75. The
        // ratio is not clamped here, and whatever it comes to is handed straight to the Image.
        float currentLifeValueFactor = (1.0f * currentLifeValue) / (1.0f * maxLifeValue);
        characterStatsPanel.transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = "" + currentLifeValue + "/" + maxLifeValue;
        characterStatsPanel.transform.GetChild(4).transform.GetChild(0).GetComponent<Image>().fillAmount = currentLifeValueFactor;
        // Three cases follow. Health from 1 to 4 gives a dark red bar with the current/max text.
        // Above 4 the bar is dark green with the same text. At zero or below the bar is dark green
        // and labelled Dead. For example, 3 of 20 shows "3/20" on dark red with a fill of 0.15.
        if (currentLifeValue <= 4 && currentLifeValue > 0)
        {
            characterStatsPanel.transform.GetChild(4).transform.GetChild(0).GetComponent<Image>().color = new Color(0.2862745f, 0.0f, 0.0f);
            characterStatsPanel.transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = "" + currentLifeValue + "/" + maxLifeValue;
        }
        else
        {
            characterStatsPanel.transform.GetChild(4).transform.GetChild(0).GetComponent<Image>().color = new Color(0.04705882f, 0.2862745f, 0.0f);
            // At zero or negative health the fixed word "Dead" replaces the numbers; it is not
            // chosen by language.
            if (currentLifeValue <= 0)
            {
                characterStatsPanel.transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = "Dead";
            }
            else
            {
                characterStatsPanel.transform.GetChild(4).transform.GetChild(1).GetComponent<Text>().text = "" + currentLifeValue + "/" + maxLifeValue;
            }
        }

        // Hungry Level
        string normal_txt = "";
        string hungry_txt = "";
        string veryhungry_txt = "";
        string starving_txt = "";
        // Only language values 0, 1 and 2 set the hunger labels. Any other value leaves all four
        // as empty strings, so the hunger text goes blank while the bar still updates.
        if (language == 0)
        {
            normal_txt = "Normal";
            hungry_txt = "Hungry";
            veryhungry_txt = "very Hungry";
            starving_txt = "starving";
        }
        if (language == 1)
        {
            normal_txt = "normal";
            hungry_txt = "hambriento";
            veryhungry_txt = "muy hambriento";
            starving_txt = "muriendo de hambre";
        }
        if (language == 2)
        {
            normal_txt = "normal";
            hungry_txt = "com fome";
            veryhungry_txt = "com muita fome";
            starving_txt = "morrendo á fome";
        }
        // Hunger is scaled against 400, the top of the highest band, so a HungryLevel of 150 fills
        // 0.375 of the bar and a level of 400 fills it completely.
        float currentHungerFactor = currentCharacter.HungryLevel / 400.0f;
        // The four bands are (200, 400], (100, 200], (40, 100] and [0, 40]. They do not overlap,
        // so at most one branch runs. A level above 400 or below 0 matches none of them, and the
        // text, fill and colour keep whatever the previous refresh set. For example, 150 falls in
        // the second band and shows the hungry label on an olive bar.
        if (currentCharacter.HungryLevel <= 400 && currentCharacter.HungryLevel > 200) {
            characterStatsPanel.transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = normal_txt;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().fillAmount = currentHungerFactor;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().color = new Color(0.04313725f, 0.2862745f, 0.0f);
        }
        if (currentCharacter.HungryLevel <= 200 && currentCharacter.HungryLevel > 100) {
            characterStatsPanel.transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = hungry_txt;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().fillAmount = currentHungerFactor;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().color = new Color(0.3372549f, 0.3960784f, 0.0f);
        }
        if (currentCharacter.HungryLevel <= 100 && currentCharacter.HungryLevel > 40) {
            characterStatsPanel.transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = veryhungry_txt;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().fillAmount = currentHungerFactor;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().color = new Color(0.682353f, 0.5294118f, 0.0f);
        }
        // The lowest band includes 0, so an empty hunger level still reads as starving, with an
        // empty bar and a red tint.
        if (currentCharacter.HungryLevel <= 40 && currentCharacter.HungryLevel >= 0) {
            characterStatsPanel.transform.GetChild(5).transform.GetChild(1).GetComponent<Text>().text = starving_txt;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().fillAmount = currentHungerFactor;
            characterStatsPanel.transform.GetChild(5).transform.GetChild(0).GetComponent<Image>().color = new Color(0.6784314f, 0.1176471f, 0.05490196f);
        }

        // Equipament and Auto-feed
        if (currentCharacter.hasAutoFeed) {
            // Auto-feed shows as the fixed strings ON or OFF whatever the language, in child 3 of
            // child 26.
            characterStatsPanel.transform.GetChild(26).GetChild(3).GetComponent<Text>().text = "ON";
        } else {
            characterStatsPanel.transform.GetChild(26).GetChild(3).GetComponent<Text>().text = "OFF";
        }

        // Each equipment slot passes its child at index 3, together with the matching item field,
        // to SetCorrectItemImageAccordingToItem. The six slots live at children 18, 19, 20, 33, 54
        // and 56, so each slot added needs its own call with its own child index.
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(18).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponItem);
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(19).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentClothItem);
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(20).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem1);
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(33).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem2);
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(54).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentHelmetItem);
        SetCorrectItemImageAccordingToItem(characterStatsPanel.transform.GetChild(56).gameObject.transform.GetChild(3).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponSecondaryItem);

        // Update Power Lvl in left corner container...
        CharacterUI_ContainerCorner.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "" + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetPowerAttack();

        // Secodary UI
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheHead) {
            // Each of the six body parts, at children 27 through 32, turns red when its Infected
            // flag is set and light grey otherwise. The mutilation section below can overwrite the
            // four limb entries, 29 to 32, so the head and torso are the only ones whose colour
            // always comes from this step.
            characterStatsPanel.transform.GetChild(27).GetComponent<Image>().color = new Color(1.0f, 0.0f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(27).GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheTorso) {
            characterStatsPanel.transform.GetChild(28).GetComponent<Image>().color = new Color(1.0f, 0.0f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(28).GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheLeftArm) {
            characterStatsPanel.transform.GetChild(29).GetComponent<Image>().color = new Color(1.0f, 0.0f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(29).GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheRightArm) {
            characterStatsPanel.transform.GetChild(30).GetComponent<Image>().color = new Color(1.0f, 0.0f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(30).GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheLeftLeg) {
            characterStatsPanel.transform.GetChild(31).GetComponent<Image>().color = new Color(1.0f, 0.0f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(31).GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f);
        }
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].InfectedInTheRightLeg) {
            characterStatsPanel.transform.GetChild(32).GetComponent<Image>().color = new Color(1.0f, 0.0f, 0.0f);
        } else {
            characterStatsPanel.transform.GetChild(32).GetComponent<Image>().color = new Color(0.8f, 0.8f, 0.8f);
        }

        // Mutilation
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasLeftArm) {
            // This step runs after the infection colours, so a missing limb ends up either faint
            // light grey at alpha 0.1 or opaque dark grey, whatever its infection flag.
            // HasArmProsthetic takes no side argument and decides both arms. HasLegProsthetic does
            // the same for both legs.
            characterStatsPanel.transform.GetChild(29).GetComponent<Image>().color = new Color(0.875f, 0.875f, 0.875f, 0.1f);
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasArmProsthetic())
                characterStatsPanel.transform.GetChild(29).GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f, 1.0f);
        }
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasRightArm) {
            characterStatsPanel.transform.GetChild(30).GetComponent<Image>().color = new Color(0.875f, 0.875f, 0.875f, 0.1f);
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasArmProsthetic())
                characterStatsPanel.transform.GetChild(30).GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f, 1.0f);
        }
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasLeftLeg) {
            characterStatsPanel.transform.GetChild(31).GetComponent<Image>().color = new Color(0.875f, 0.875f, 0.875f, 0.1f);
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasLegProsthetic())
                characterStatsPanel.transform.GetChild(31).GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f, 1.0f);
        }
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasRightLeg) {
            characterStatsPanel.transform.GetChild(32).GetComponent<Image>().color = new Color(0.875f, 0.875f, 0.875f, 0.1f);
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].HasLegProsthetic())
                characterStatsPanel.transform.GetChild(32).GetComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f, 1.0f);
        }

        // Events
        if (currentCharacter.IsCharacterInfected() && currentCharacter.currentHealth > 0){
            // The event marker at child 24 shows when the character is infected and still has
            // health above zero, or when ImportantEvent holds any nonzero value. A dead infected
            // character whose ImportantEvent is 0 gets the marker hidden.
            characterStatsPanel.transform.GetChild(24).gameObject.SetActive(true);
        }
        else if (currentCharacter.ImportantEvent != 0)
        {
            characterStatsPanel.transform.GetChild(24).gameObject.SetActive(true);
        }
        else
        {
            characterStatsPanel.transform.GetChild(24).gameObject.SetActive(false);
        }

        // Perks
        // Desativo os que existem na aba perk
        for (int i = 0; i < ContentPerks.transform.childCount; i++)
        {
            // Every existing perk button is hidden first. Buttons left over from a character with
            // more perks therefore stay hidden after a switch to one with fewer, and only the
            // first Count children are shown again below.
            ContentPerks.transform.GetChild(i).gameObject.SetActive(false);
        }
        // Se a lista de levelup de personagem tiver niveis, se falta, cria novos.
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetPerkList().Count; i++)
        {
            // perksCreated counts the buttons instantiated so far across all calls, and the loop
            // assumes it matches the number of children under ContentPerks. Indices below it reuse
            // an existing child, and indices at or above it create one. For example, with 3
            // buttons already made and 5 perks, indices 0 to 2 are reused, 3 and 4 are
            // instantiated, and perksCreated ends at 5.
            if (i >= perksCreated)
            {
                // New buttons are parented under ContentPerks and their local scale is reset to 1,
                // because SetParent keeps world scale by default. buttonType records the list
                // position, not the perk id, and it is set only here, so a reused button keeps the
                // position it was created at, which matches its child index.
                GameObject tempInventoryButton = GameObject.Instantiate(PerkPrefab, new Vector3(0, 0, 0), Quaternion.identity);
                tempInventoryButton.transform.SetParent(ContentPerks.transform);
                tempInventoryButton.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                tempInventoryButton.GetComponent<PerkScript>().buttonType = i;
                // The perk id stored in the list indexes perkSprites, so every id must be below
                // the length of that array.
                tempInventoryButton.transform.GetChild(1).GetComponent<Image>().sprite = perkSprites[mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetPerkList()[i]];
                tempInventoryButton.transform.GetChild(1).gameObject.SetActive(true);
                perksCreated++;
            }
            else
            {
                // A reused button is switched back on and gets the sprite for the current
                // character's perk at the same list position, so the icons follow the order of the
                // perk list.
                ContentPerks.transform.GetChild(i).gameObject.SetActive(true);
                ContentPerks.transform.GetChild(i).GetChild(1).GetComponent<Image>().sprite = perkSprites[mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetPerkList()[i]];
                ContentPerks.transform.GetChild(i).GetChild(1).gameObject.SetActive(true);
            }
        }

        // Morale Value
        int moraleAux = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].morale;
        // Morale is mapped from -100..100 onto 0..1 for the fill, and the marker's x position is
        // fill × 100 − 50, which spans -50 to 50. For example, morale -20 gives a fill of 0.4 and
        // a marker x of -10. Values outside -100..100 give a fill outside 0..1 and place the
        // marker beyond either end.
        float moraleRectAux1 = (moraleAux + 100f) / 200.0f;
        characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().fillAmount = moraleRectAux1; // Barra de fill amount
        characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<RectTransform>().anchoredPosition = new Vector2(moraleRectAux1 * 100.0f - 50.0f, 0.4000015f); // Marcador
        characterStatsPanel.transform.GetChild(41).GetChild(2).GetComponent<Text>().text = "" + moraleAux; // Texto atrás
        // The five bands cover every integer. At or below -60 the tint is red with sprite 0. From
        // -59 to -20 it is orange, from -19 to 20 yellow, and from 21 to 59 yellow-green, all
        // three with sprite 1. At 60 or more it is green with sprite 2. The bar and the marker
        // always share a tint, and moraleSprites needs at least three entries.
        if (moraleAux <= -60) {
            characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().color = new Color(1f, 0f, 0f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().color = new Color(1f, 0f, 0f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().sprite = moraleSprites[0];
        }
        if (moraleAux > -60 && moraleAux <= -20) {
            characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().color = new Color(1f, 0.5f, 0f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().color = new Color(1f, 0.5f, 0f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().sprite = moraleSprites[1];
        }
        if (moraleAux > -20 && moraleAux <= 20) {
            characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().color = new Color(1f, 0.8078431f, 0f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().color = new Color(1f, 0.8078431f, 0f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().sprite = moraleSprites[1];
        }
        if (moraleAux > 20 && moraleAux < 60)  {
            characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().color = new Color(0.8078431f, 1f, 0f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().color = new Color(0.8078431f, 1f, 0f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().sprite = moraleSprites[1];
        }
        if (moraleAux >= 60) {
            characterStatsPanel.transform.GetChild(41).GetChild(0).GetComponent<Image>().color = new Color(0f, 1f, 0f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().color = new Color(0f, 1f, 0f);
            characterStatsPanel.transform.GetChild(41).GetChild(1).GetComponent<Image>().sprite = moraleSprites[2];
        }
        // Level Value
        int xpAux = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].xp;
        // The XP needed is GetXPFactor() plus ten for each current level. With a factor of 20 at
        // level 3 that is 50, so 25 xp shows "25 / 50" and fills half the bar.
        int maxxpAux = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetXPFactor() + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].currentLevel * 10;
        float xpRect = (1.0f * xpAux) / (1.0f * maxxpAux);
        characterStatsPanel.transform.GetChild(42).GetChild(0).GetComponent<Image>().fillAmount = xpRect;
        characterStatsPanel.transform.GetChild(42).GetChild(2).GetComponent<Text>().text = "" + xpAux + " / " + maxxpAux;

        // The level label is localised for languages 0 to 2 only. Any other value leaves the text
        // from the previous refresh, while the number beside it still updates.
        if (language == 0)
        {
            characterStatsPanel.transform.GetChild(42).GetChild(1).GetComponent<Text>().text = "Level " + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].currentLevel;
        }
        if (language == 1)
        {
            characterStatsPanel.transform.GetChild(42).GetChild(1).GetComponent<Text>().text = "Nivel " + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].currentLevel;
        }
        if (language == 2)
        {
            characterStatsPanel.transform.GetChild(42).GetChild(1).GetComponent<Text>().text = "Nível " + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].currentLevel;
        }

        // Bloco de levelup
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].unspendedLevelPoint > 0)
        {
            // When the character has unspent points, child 43 shows their count. The raise button
            // for each attribute, at children 44 to 48 in the same order as the attribute labels,
            // is shown only while that attribute's base value is below 10. The check uses the base
            // value, not the bonus-inclusive number shown above, so a bonus alone never hides a
            // button.
            characterStatsPanel.transform.GetChild(43).gameObject.SetActive(true);
            characterStatsPanel.transform.GetChild(43).GetChild(0).GetChild(0).GetComponent<Text>().text = "" + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].unspendedLevelPoint;

            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetBaseStrength() < 10)
            {
                characterStatsPanel.transform.GetChild(44).gameObject.SetActive(true);
            }
            else
            {
                characterStatsPanel.transform.GetChild(44).gameObject.SetActive(false);
            }
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetBaseSpeed() < 10)
            {
                characterStatsPanel.transform.GetChild(45).gameObject.SetActive(true);
            }
            else
            {
                characterStatsPanel.transform.GetChild(45).gameObject.SetActive(false);
            }
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetBaseFocus() < 10)
            {
                characterStatsPanel.transform.GetChild(46).gameObject.SetActive(true);
            }
            else
            {
                characterStatsPanel.transform.GetChild(46).gameObject.SetActive(false);
            }
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetBaseEndurance() < 10)
            {
                characterStatsPanel.transform.GetChild(47).gameObject.SetActive(true);
            }
            else
            {
                characterStatsPanel.transform.GetChild(47).gameObject.SetActive(false);
            }
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetBaseIntelligence() < 10)
            {
                characterStatsPanel.transform.GetChild(48).gameObject.SetActive(true);
            }
            else
            {
                characterStatsPanel.transform.GetChild(48).gameObject.SetActive(false);
            }

            // Não deixa atualizar perks que o personagem já adquiriu
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetPerkList().Count < 50)
            {
                // The perk picker at child 49 is refreshed only while the character has fewer than
                // 50 perks; at 50 or more it keeps whatever visibility it had. Showing it hides
                // child 3 and resets selectedPerkToAdd to -1. After the options are set, the
                // picker is hidden again if ContainsAllAvailablePerksFromLevelUp returns true.
                characterStatsPanel.transform.GetChild(49).gameObject.SetActive(true);
                characterStatsPanel.transform.GetChild(49).GetChild(3).gameObject.SetActive(false);
                selectedPerkToAdd = -1;
                // Walks every option in the list at child 2 of the picker. Each option's
                // highlight, icon colour and visibility are set on every pass, so nothing from the
                // previously shown character carries over.
                for (int i = 0; i < characterStatsPanel.transform.GetChild(49).GetChild(2).childCount; i++)
                {
                    characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(1).gameObject.SetActive(false);
                    characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(2).GetComponent<Image>().color = new Color(1.0f, 1.0f, 1.0f);
                    // Each option first loses its child 1 and gets a white icon, then is dimmed to
                    // dark grey if a prerequisite is unmet. Options 1, 2, 5 and 6 need the perk
                    // whose id is one lower. Options 10, 12 and 16 need levels 5, 8 and 10. Option
                    // 17 needs level 12 and GetIntelligence of at least 5. Option 18 needs level
                    // 20, perk 17 and GetIntelligence of at least 8. Dimming changes only the
                    // colour, and visibility is decided separately below.
                    if (i == 1 && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetPerkList().Contains(0))
                    {
                        characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(2).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
                    }
                    if (i == 2 && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetPerkList().Contains(1))
                    {
                        characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(2).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
                    }
                    if (i == 5 && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetPerkList().Contains(4))
                    {
                        characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(2).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
                    }
                    if (i == 6 && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetPerkList().Contains(5))
                    {
                        characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(2).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
                    }
                    if (i == 10 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].currentLevel < 5)
                    {
                        characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(2).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
                    }
                    if (i == 12 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].currentLevel < 8)
                    {
                        characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(2).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
                    }
                    if (i == 16 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].currentLevel < 10)
                    {
                        characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(2).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
                    }
                    if (i == 17)
                    {
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].currentLevel < 12 || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetIntelligence() < 5)
                            characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(2).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
                    }
                    if (i == 18)
                    {
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].currentLevel < 20 || !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetPerkList().Contains(17) || mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetIntelligence() < 8)
                            characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(2).GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f);
                    }

                    // An option's child position doubles as its perk id. Option i is hidden once
                    // the perk list contains i and shown otherwise, so the picker's children must
                    // stay in perk-id order.
                    if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].GetPerkList().Contains(i))
                    {
                        characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).gameObject.SetActive(false);
                    }
                }

                // Se o personagem tiver todas as perks disponiveis, oculta a aba
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].ContainsAllAvailablePerksFromLevelUp())
                    characterStatsPanel.transform.GetChild(49).gameObject.SetActive(false);
            }
        }
        else
        {
            // Without unspent points the whole level-up block, children 43 through 49 including
            // the perk picker, is hidden in one step.
            characterStatsPanel.transform.GetChild(43).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(44).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(45).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(46).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(47).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(48).gameObject.SetActive(false);
            characterStatsPanel.transform.GetChild(49).gameObject.SetActive(false);
        }
    }

}
