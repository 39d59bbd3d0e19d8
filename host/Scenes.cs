// The engine's part for the scenes that are not shipped: each builder creates the scene's root
// objects with their components, as the scene would, and gives every reference the scene would
// have set in the inspector a blank placeholder (sprites as blank assets, prefabs as inactive blank
// objects carrying the game component the code expects on them). The stand-in then runs Awake,
// OnEnable, Start and the frame loop. Fields that the game sets itself stay empty.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Scenes
{
    public const string Game = "game";

    // Inspector-visible fields that the game itself assigns while it runs.
    static readonly HashSet<string> setByTheGame = new HashSet<string>
    {
        "selectedCharacterGroup", "mainCity", "listOfHits", "auxCharacterGroup", "auxCurrentLocation",
        "auxCharacterInEvent", "auxNPCCharInDiplomacy", "auxNPCGroupInEvent", "auxPlayerInDiplomacy", "characterGroupInEvent",
    };

    // Object arrays whose length the code relies on; sprite arrays get spareSprites blank sprites.
    static readonly Dictionary<string, int> arrayLengths = new Dictionary<string, int>
    {
        { "EncampmentBuildings", 16 }, { "EncampmentExtensionBuildBuildings", 1 }, { "EncampmentExtensionManagerBuildingList", 1 },
        { "characterGroupListingList", 20 }, { "GameRulesPanelWithInfosContent", 10 }, { "RaidedEffects", 3 }, { "farmedFoodsPop", 4 },
    };
    const int spareSprites = 100;

    // GameManager's scene objects that are on screen when the game scene starts, and those that the
    // game never shows itself (they show with their panel).
    static readonly HashSet<string> shownAtStart = new HashSet<string> { "BlackFader", "Button_NextTurn", "canvas", "NotificationArea", "TutBlock", "Tut1",
        "InventoryContent", "EncampmentGroupInventoryContent", "EncampmentStorageInventoryContent", "EncampmentArmouryWorkshopList",
        "EncampmentArmouryWorkshopUpgradeList", "SplitJoinListOfCharactersSelected", "SplitJoinListOfCharactersDestiny",
        "SplitJoinItemsInCharacterSelected", "SplitJoinItemsInCharacterDestiny", "ButtonAutoFeed", "ButtonFollowGroupCamear", "ButtonQuests",
        "ButtonShowGrid", "ButtonThrowAThrowable", "CharacterUI_ContainerCorner", "ConsoleText", "ConsoleTextScrollRect", "ContentPerks",
        "CurrentSelectedMaxInventory", "DayCounter", "DestinySelectedMaxInventory", "EncampmentButtonPackUp", "EncampmentResourcesHolder",
        "GameRulesListContent", "LocationCharacterList", "TextInputed", "fullResOff", "fullResOn", "res1", "res2", "res3", "res4", "res5", "res6",
        "vsyncOff", "vsyncOn" };

    // The game component each prefab carries.
    static readonly Dictionary<string, Type> prefabComponents = new Dictionary<string, Type>
    {
        { "characterGroupPrefab", typeof(CharacterGroup) }, { "locationPrefab", typeof(Location) }, { "tempLocationPrefab", typeof(TempLocation) },
        { "notificationPrefab", typeof(NotificationScript) }, { "InventorySlotItemPrefab", typeof(ItemSlotScript) },
        { "InventoryItemSplitJoinPrefab", typeof(ItemSplitJoin) }, { "PerkPrefab", typeof(PerkScript) }, { "WorkshopItem", typeof(ArmouryItem) },
        { "WoprkshopUpgradableItem", typeof(ArmouryItem) }, { "GroupInformationPrefab", null }, { "LocationInformationPrefab", null },
    };

    static GameObject prefabs;

    public static void Register()
    {
        Engine.RegisterScene("loading", BuildLoading);
        Engine.RegisterScene("menu", BuildMenu);
        Engine.RegisterScene(Game, BuildGame);
    }

    static void BuildLoading()
    {
        Add<Loading>(new GameObject("Loading"));
    }

    static void BuildMenu()
    {
        new GameObject("LocalizationManager").AddComponent<LocalizationManager>();
        var menu = Add<MainMenu>(new GameObject("MainMenu") { tag = "mainmenu" });
        Add<TooltipMenuCharacter>(menu.TooltipProfessions);
        // The new-survivor editor shows the sixteen professions, each with its tooltip.
        for (int i = 0; i < 16; i++) Add<ProfessionTooltipEdit>(Engine.Blank("profession " + i, menu.transform)).perkNumber = i;
        // Its six survivor slots, each with a portrait (child 0) that changes on a click.
        for (int i = 0; i < 6; i++)
        {
            var slot = Engine.Blank("survivor " + i, menu.transform).AddComponent<CharacterEditorSurvivor>();
            slot.survivorNumber = i;
            slot.transform.GetChild(0).gameObject.AddComponent<TooltipMainMenu>().mainmenu = menu;
        }
    }

    static void BuildGame()
    {
        prefabs = new GameObject("Prefabs");
        prefabs.SetActive(false);
        var canvas = Engine.Blank("Canvas");
        canvas.tag = "canvas";
        Engine.Blank("ItemMover").tag = "itemMover";
        Engine.Blank("CardMover").tag = "cardMover";
        new GameObject("EventSystem").AddComponent<EventSystem>();

        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        // The camera eases toward one target object that the pan keys move and the clamp holds;
        // a background follows the camera.
        var cameraTarget = new GameObject("CameraTarget");
        var rts = Add<CameraRTS>(camera);
        rts.target = cameraTarget;
        rts.speed = 50f;
        typeof(CameraRTS).GetField("cameraOrthoValue", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(rts, 288);
        Add<SmoothFollow2D>(camera).target = cameraTarget.transform;
        Add<CameraSlowFollower>(new GameObject("Background"));
        camera.AddComponent<CameraFilterPack_Film_Grain>();

        var manager = Add<GameManager>(new GameObject("GameManager") { tag = "manager" });
        manager.gameObject.AddComponent<SteamAchievements>();
        // The scene shows its popups and panels only when the game opens them.
        foreach (var f in typeof(GameManager).GetFields())
            if (f.GetValue(manager) is GameObject panel && !shownAtStart.Contains(f.Name)) panel.SetActive(false);
        // Its prefabs are assets, active themselves: the inactive "Prefabs" root keeps them from running.
        foreach (Transform prefab in prefabs.transform) prefab.gameObject.SetActive(true);
        manager.Button_NextTurn.transform.GetChild(5).gameObject.SetActive(false);
        manager.characterStatsPanel.transform.GetChild(52).gameObject.SetActive(false);
        // An inventory slot's selection marks (child 1 in the inventory, 6 in the camp) show only once the slot is selected.
        foreach (int mark in new[] { 1, 6 }) manager.InventorySlotItemPrefab.transform.GetChild(mark).gameObject.SetActive(false);
        Add<NextTurnColor>(manager.Button_NextTurn);
        Add<ColorFlash>(manager.ButtonQuests.transform.GetChild(1).gameObject);
        foreach (var card in manager.characterGroupListingList) Add<CardListing>(card);
        for (int i = 0; i < manager.characterGroupListingList.Length; i++) manager.characterGroupListingList[i].GetComponent<CardListing>().indexOfCard = i;
        // The character sheet's equipment slots: weapon, cloth, utility 1 and 2, helmet, secondary weapon.
        int[] equipmentSlots = { 18, 19, 20, 33, 54, 56 };
        for (int i = 0; i < equipmentSlots.Length; i++)
        {
            var slot = Add<ItemSlotScript>(manager.characterStatsPanel.transform.GetChild(equipmentSlots[i]).gameObject);
            slot.itsCharacterEquipment = true;
            slot.indexInTheInventory = i;
        }
        // Each area of the location panel (zones 0 to 3, the action area 4) takes a dropped survivor card and
        // holds a card per survivor sent to explore it.
        var areas = new[] { manager.LocationAreaType1, manager.LocationAreaType2, manager.LocationAreaType3, manager.LocationAreaType4, manager.LocationAreaAction };
        for (int zone = 0; zone < areas.Length; zone++)
        {
            Add<LocationDropCard>(areas[zone]).currentLocationZone = zone;
            for (int i = 0; i < manager.characterGroupListingList.Length; i++) Add<LocationZoneCard>(Engine.Blank("card " + i, areas[zone].transform.GetChild(4))).isExploring = true;
        }
        foreach (var card in manager.characterGroupListingList) card.transform.GetChild(20).gameObject.SetActive(false);
        Add<TooltipScript>(manager.LocationButtonEvent).tooltip = manager.TooltipOneLine;
        // The hover targets of the game's tooltips, each on the object whose text it explains; the
        // buttons that the game never reaches by name are named objects on the canvas.
        GameObject Hud(string name) => Engine.Blank(name, canvas.transform);
        var stats = manager.characterStatsPanel.transform;
        var corner = manager.CharacterUI_ContainerCorner.transform;
        var tips = new List<(GameObject, int)> { (Hud("Send to group inventory"), 13), (manager.RainInfoIcon, 40) };
        for (int i = 0; i < 7; i++) tips.Add((Hud("Sort by " + i), i));
        int[] bodyParts = { 27, 29, 30, 31, 32, 28 }, statLabels = { 7, 9, 11, 13, 15, 22 };
        for (int i = 0; i < 6; i++)
            tips.AddRange(new[] { (manager.EncampmentResourcesHolder.transform.GetChild(2 * i).gameObject, 7 + i), (stats.GetChild(bodyParts[i]).gameObject, 14 + i), (stats.GetChild(statLabels[i]).gameObject, 20 + i) });
        for (int i = 0; i < 3; i++) tips.Add((manager.EncampmentRadioPanel.transform.GetChild(7).GetChild(1 + 2 * i).gameObject, 41 + i));
        foreach (var (target, number) in tips)
        {
            var tip = target.AddComponent<TooltipScript>();
            tip.tooltip = manager.TooltipOneLine;
            tip.tooltipNumber = number;
        }
        var buttons = new List<(GameObject, int)> { (manager.ButtonBuildEncampment, 0), (manager.ButtonEnterLocation, 1), (Hud("Split/Add Group"), 2),
            (Hud("Group Inventory"), 3), (manager.ButtonManageEncampment, 4), (Hud("Buildings"), 8), (Hud("Storage"), 9), (manager.ButtonCollectWood, 16),
            (corner.GetChild(2).gameObject, 17), (corner.GetChild(1).gameObject, 18), (Hud("Settings"), 19), (Hud("Video"), 20), (Hud("Audio"), 21),
            (manager.EncampmentButtonPackUp, 22), (Hud("Dismiss survivor"), 23), (Hud("Unspent Level Points"), 24), (manager.ButtonBuildStuff, 25),
            (manager.ButtonManageEncampmentExtension, 26), (manager.ButtonThrowAThrowable, 27), (Hud("Guard Mode"), 28), (manager.ButtonPillageEncampment, 29),
            (manager.ButtonProxMine, 30), (manager.ButtonAutoFeed, 31) };
        // Each location area's six loot-type icons (child 3).
        foreach (var area in new[] { manager.LocationAreaType1, manager.LocationAreaType2, manager.LocationAreaType3, manager.LocationAreaType4 })
            for (int i = 0; i < 6; i++) buttons.Add((area.transform.GetChild(3).GetChild(i).gameObject, 10 + i));
        foreach (var (target, type) in buttons) target.AddComponent<ButtonScript>().buttonType = type;
        var smallTooltip = Engine.Blank("TooltipSmall", canvas.transform);
        Add<FollowMouse>(smallTooltip);
        smallTooltip.SetActive(false);
        // The survivor arrows beside the portrait (children 2 and 3), then the HUD's small buttons.
        var smalls = new[] { (corner.GetChild(0).GetChild(2).gameObject, 0), (manager.ButtonQuests, 1), (Hud("NPC Groups & Locations"), 2), (Hud("Survival Book"), 3),
            (manager.ButtonFindHome, 4), (corner.GetChild(0).GetChild(3).gameObject, 5), (Hud("Next Survivor"), 6), (Hud("Swap Weapons"), 7),
            (manager.ButtonShowGrid, 8), (manager.ButtonFollowGroupCamear, 9) };
        foreach (var (target, number) in smalls)
        {
            var tip = target.AddComponent<TooltipSmall>();
            tip.tooltip = smallTooltip;
            tip.tooltipNumber = number;
        }
        Hud("Locations help").AddComponent<TooltipLarge>().tooltip = manager.TooltipButton;
        manager.LocationButtonEvent.transform.SetParent(manager.LocationPendingEventsPanel.transform);
        manager.LocationButtonEvent.SetActive(true);
        Add<NPCGroupsInfo>(manager.GroupInformationPrefab.transform.GetChild(7).gameObject);
        Add<LocationInfo>(manager.LocationInformationPrefab.transform.GetChild(3).gameObject);
        Add<CheatsScript>(manager.CheatsPanel);
        Add<FollowMouse>(manager.TooltipOneLine);
        manager.TextInputed.transform.SetParent(manager.InputCodeField.transform);
        // The trade panel's four deal rows (children 3 to 6) each start with a hover button.
        for (int row = 3; row < 7; row++) Add<MouseOver>(manager.DiplomaticTradePanel.transform.GetChild(row).GetChild(0).gameObject);
        // The character sheet's health and hunger values (children 4 and 5, their child 4) flash when a survivor consumes.
        foreach (int stat in new[] { 4, 5 })
        {
            var flash = Add<FlashingScript>(manager.characterStatsPanel.transform.GetChild(stat).GetChild(4).gameObject);
            flash.repeatTimes = 1;
            flash.speedTime = 0.5f;
        }
        // The split/join panel holds a card for each of the most survivors a group can have, on both sides.
        for (int i = 0; i < manager.GetCharacterMaxLimit(); i++)
        {
            Add<CharacterCardSplitJoin>(Engine.Blank("card " + i, manager.SplitJoinListOfCharactersSelected.transform)).indexOfCard = i;
            var card = Add<CharacterCardSplitJoin>(Engine.Blank("card " + i, manager.SplitJoinListOfCharactersDestiny.transform));
            card.indexOfCard = i;
            card.isCurrentSelectedCharacterCard = false;
        }
        // Each side's list takes the cards dropped on it.
        Add<CharacterExchangeDropZone>(manager.SplitJoinListOfCharactersSelected);
        Add<CharacterExchangeDropZone>(manager.SplitJoinListOfCharactersDestiny).isCurrentSelectedCharacterDropZone = false;
        // The camp panels that take a dragged survivor card, and the five training rows (one per
        // stat) with their three survivor slots each.
        foreach (var zone in new[] { manager.EncampmentAssignWorkersBuild, manager.EncampmentWatchTowerPanel, manager.EncampmentWoodHousesRecoverPanel,
            manager.EncampmentExtensionManager.transform.GetChild(12).GetChild(4).gameObject }) Add<AssignBuilderDropCard>(zone);
        for (int stat = 0; stat < 5; stat++)
        {
            var row = manager.EncampmentTrainStatPanel.transform.GetChild(stat + 1);
            Add<AssignTrainStatsDropCard>(row.gameObject).stat = stat;
            for (int slot = 0; slot < 3; slot++) Add<LocationZoneCard>(Engine.Blank("slot " + slot, row.GetChild(1))).gameObject.SetActive(false);
        }

        var generator = new GameObject("MapGenerator") { tag = "generator" }.AddComponent<MapGenerator>();
        generator.root = generator.gameObject;
        generator.width = 30;
        generator.outOfSightValue = new Color(0.5f, 0.5f, 0.5f);
        var cell = Prefab("cellPrefab", typeof(WalkableNodeCell));
        cell.gameObject.AddComponent<CircleCollider2D>().radius = cell.GetComponent<WalkableNodeCell>().Dimensions.y / 2;
        var node = cell.GetComponent<WalkableNodeCell>();
        for (int i = 1; i <= 6; i++) Add<TreeWind>(node.hexObject.transform.GetChild(i).gameObject);
        Add<CloudScript>(node.fogHex);
        Add<CloudScript>(node.fog.transform.GetChild(0).gameObject);
        generator.cellPrefab = cell.GetComponent<WalkableNodeCell>();
        Fill(generator);
        // A location shows its raid effects only once it has been raided.
        foreach (var effect in generator.locationPrefab.GetComponent<Location>().RaidedEffects) effect.SetActive(false);
    }

    // A blank prefab, kept inactive like an asset, with its component's references filled in as
    // its own children so that every copy gets its own.
    static GameObject Prefab(string name, Type component)
    {
        var prefab = Engine.Blank(name, prefabs.transform);
        if (component != null) Fill((Component)prefab.AddComponent(component));
        return prefab;
    }

    // A game component that the scene holds on one of its objects, with its own references filled.
    static T Add<T>(GameObject holder) where T : Component
    {
        var component = holder.AddComponent<T>();
        Fill(component);
        return component;
    }

    public static void Fill(Component owner)
    {
        foreach (var f in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            bool inspector = (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsNotSerialized && !f.IsInitOnly;
            if (!inspector || setByTheGame.Contains(f.Name) || f.GetValue(owner) != null) continue;
            object value = f.FieldType.IsArray ? Array(owner, f) : Blank(owner, f.FieldType, f.Name);
            if (value != null) f.SetValue(owner, value);
        }
    }

    static object Array(Component owner, FieldInfo f)
    {
        Type element = f.FieldType.GetElementType();
        if (element != typeof(Sprite) && element != typeof(GameObject)) return null;
        int length = arrayLengths.TryGetValue(f.Name, out int n) ? n : element == typeof(Sprite) ? spareSprites : 0;
        var array = System.Array.CreateInstance(element, length);
        for (int i = 0; i < length; i++) array.SetValue(Blank(owner, element, f.Name + " " + i), i);
        return array;
    }

    static object Blank(Component owner, Type type, string name)
    {
        if (type == typeof(Sprite)) return new Sprite { name = name };
        if (type == typeof(GameObject) && prefabComponents.TryGetValue(name, out Type component)) return Prefab(name, component);
        if (type == typeof(GameObject)) return Engine.Blank(name, owner.transform);
        if (typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(GameObject).Assembly)
            return Engine.Blank(name, owner.transform).GetComponent(type);
        return null;
    }
}
