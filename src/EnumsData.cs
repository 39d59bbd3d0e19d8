/// <summary>
/// Numbers shared across the game's classes. Each value is the one its callers switch on or index
/// with.
/// </summary>
public static class EnumsData
{
    /// <summary>
    /// Directions from GetDirectionOfTheMovementBetweenTwoPoins (0 to 5), named as the weapon
    /// offsets of the attack animations use them.
    /// </summary>
    public static class TYPE_OF_DIRECTION_POINTY
    {
        public const int SIMPLE_RIGHT = 0;
        public const int SIMPLE_RIGHT_DOWN = 1;
        public const int SIMPLE_RIGHT_UP = 2;
        public const int SIMPLE_LEFT_DOWN = 3;
        public const int SIMPLE__LEFT_UP = 4;
        public const int SIMPLE__LEFT = 5;
    }

    /// <summary>
    /// CharacterStats.GetTypeOfWeapon: 0 unarmed, 1 melee, 2 firearm.
    /// </summary>
    public static class TYPE_OF_WEAPON
    {
        public const int MELEE = 1;
    }

    /// <summary>
    /// The defence numbering of the kill and damage messages (GameManager.SetMessageZombiesKilledByDefence).
    /// </summary>
    public static class INDEX_TYPE_OF_BUILDING_DEFENCE
    {
        public const int SPIKED_WALL = 0;
        public const int ELECTRIC_FENCE = 1;
        public const int TRAP = 2;
    }
}

/// <summary>
/// Directions from GetDirectionOfTheMovementBetweenTwoPoins, named as the zombie attack offsets use
/// them (the same offsets as the survivor attack for 0 to 5).
/// </summary>
public enum DirectionTypePointy
{
    east = 0,
    northEast = 1,
    southEast = 2,
    southWest = 3,
    northWest = 4,
    west = 5
}

/// <summary>
/// Encampment building numbers (Location.GetHasThisBuilding) that give cover in an NPC camp.
/// </summary>
public enum BuildingType
{
    watchtower = 1,
    armenwall = 3,
    guardpost = 4,
    fence16 = 5
}

/// <summary>
/// The encampment's defence buildings (3, 4 and 5), as GetHasThisBuildingList is indexed.
/// </summary>
public enum Buildings
{
    WOODENWALL = 3,
    METALWALL = 4,
    CONCRETEWALL = 5
}

/// <summary>
/// Location type numbers (Location.GetTypeOfLocation). No location of this map is a wooden
/// barricade, so that value matches none.
/// </summary>
public enum Locations
{
    PLAYERENCAMPMENT = 5,
    WOODENBARRICADE = 14
}

public enum ItemID
{
    Encampment_ID = 1000
}

public static class MainManager
{
    /// <summary>
    /// The values of GameManager's `language`; any other value reads as Portuguese (2).
    /// </summary>
    public enum LanguageList
    {
        eng = 0,
        esp = 1
    }
}

public static class PerkManager
{
    public static class PerkList
    {
        public const int BOXER = 13; // +3 unarmed damage
    }
}
