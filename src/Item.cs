/*
 * Builds game items from a numeric ID. The constructor passes the ID to a private switch that
 * fills in names in three languages, the item category, an attack range, stat bonuses, a healing
 * amount, a crafting cost and a crafting time, and then decides from the category whether the item
 * can be scrapped. The ID also carries meaning on its own: the firearm, melee and support-weapon
 * checks test ID ranges or exact IDs rather than the stored category. Through its setters only the
 * quantity and the three modification slots change after construction. The copy constructor
 * rebuilds from the source's ID and then copies its modification slots over the fresh ones.
 */
using UnityEngine;
using System;

/// <summary>
/// An instance is one item entry with its own quantity and modification slots. Two items built from
/// the same ID get identical catalogue data but separate cost and mods arrays, because the field
/// initializers run for each new instance.
/// </summary>
public class Item
{
    /// <summary>
    /// Members take default values 0 to 9 in the order listed, so isMelee is 0. An ID that no
    /// switch case matches leaves typeOfItem at this first member. Reordering the members changes
    /// their integer values.
    /// </summary>
    public enum TypeOfItem
    {
        isMelee,
        isFireArm,
        isArmor,
        isAccessory,
        isResource,
        isMedicalConsumable,
        isFood,
        isAmmo,
        isHelmet,
        isJunk
    }

    /// <summary>
    /// Set only inside SetItemById. The constructors read it right after that call to choose
    /// isScrapable, and IsFood and isUseResource test it later. For an unmatched ID it stays
    /// isMelee, the enum default, so such an item counts as scrapable.
    /// </summary>
    private TypeOfItem typeOfItem;
    /// <summary>
    /// Written by the constructors before SetItemById runs. Its numeric range is what IsFirearm,
    /// IsMelee and IsLoudFirearm test, so an item's firearm or melee status follows its ID block
    /// and not typeOfItem.
    /// </summary>
    private int itemID;
    /// <summary>
    /// One name per language, picked by GetItemName. Every matched switch case sets all three,
    /// while an unmatched ID leaves them null.
    /// </summary>
    private String itemName_en;
    private String itemName_es;
    private String itemName_pt;
    private String itemDesc;
    /// <summary>
    /// Minimum and maximum of an attack range, set by the weapon cases and by the throwable cases
    /// 101 to 104. The sniper rifle sets both to 36, so its range is a single value. Every item
    /// without these lines keeps 0 and 0.
    /// </summary>
    private int MinAttackBonus;
    private int MaxAttackBonus;
    /// <summary>
    /// The five stat bonuses are set by armor, accessory and helmet cases, and also by Adrenaline
    /// (6002), which is a medical consumable. Items whose case does not mention a stat keep 0 for
    /// it.
    /// </summary>
    private int strenghBonus;
    private int speedBonus;
    private int focusBonus;
    private int enduranceBonus;
    private int intelligenceBonus;
    /// <summary>
    /// Set by the food and medical cases. Z Virus Immunity and Z Virus set it explicitly to 0, and
    /// every other category leaves it at 0.
    /// </summary>
    private int hpRestore;
    /// <summary>
    /// Always six slots. The initializer gives each instance a zero-filled array, and cases that
    /// define a cost replace it with a new six-element array. Cases without a cost line keep the
    /// zeros, so GetCost still returns six entries for them.
    /// </summary>
    private int[] cost = new int[6];
    /// <summary>
    /// Three modification slots. SetItemById never touches them; only SetMod and the copy
    /// constructor write here. GetIsSilenced reads slot 2, where the value 1 marks the item as
    /// silenced.
    /// </summary>
    private int[] mods = new int[3];
    private bool weaponIsRanged;
    private bool canBeSecondHandItem;
    private bool isScrapable;
    private bool isSilenced;
    /// <summary>
    /// Backs the quantity methods. The ammo cases seed it (100 for ID 100, 1 for IDs 101 to 104);
    /// every other item starts at 0 until InsertQuantity or NewQuantiy changes it.
    /// </summary>
    private int uses;
    /// <summary>
    /// Crafting time from the catalogue. Only cases that also give a cost set it, so improved,
    /// advanced, accessory, resource and junk items report 0.
    /// </summary>
    private int timeToMake;
    private String descEN;
    private String descES;
    private String descPT;

    /// <summary>
    /// The stored category, which is the only member that separates isHelmet from isAccessory
    /// inside the 5000 block and isMedicalConsumable from isFood inside the 6000 block.
    /// </summary>
    public TypeOfItem GetTypeOfItem()
    {
        return this.typeOfItem;
    }
    public int GetItemID()
    {
        return this.itemID;
    }
    /// <summary>
    /// Compares the integer argument with the eng and esp members of MainManager.LanguageList, each
    /// cast to int. Any other value, including one outside that list, falls through to the
    /// Portuguese name. For an unmatched ID every branch returns null.
    /// </summary>
    public String GetItemName( int language)
    {
        if (language == (int)MainManager.LanguageList.eng)
        {
            return this.itemName_en;
        }
        else if (language == (int)MainManager.LanguageList.esp)
        {
            return this.itemName_es;
        }
        else
        {
            return this.itemName_pt;
        }
    }
    /// <summary>
    /// For firearms, melee weapons and the throwables 101 to 104 this is the lower end of the
    /// attack range; armor, accessories, food and resources return 0.
    /// </summary>
    public int GetMinAttackBonus()
    {
        return this.MinAttackBonus;
    }
    /// <summary>
    /// Upper end of the same range. For 3006 the pair is 20 and 60, and for 3005 both ends are 36.
    /// </summary>
    public int GetMaxAttackBonus()
    {
        return this.MaxAttackBonus;
    }
    /// <summary>
    /// Returns only this item's own bonus. Nothing here adds bonuses from several items together.
    /// </summary>
    public int GetStrenghBonus()
    {
        return this.strenghBonus;
    }
    public int GetSpeedBonus()
    {
        return this.speedBonus;
    }
    public int GetFocusBonus()
    {
        return this.focusBonus;
    }
    public int GetEnduranceBonus()
    {
        return this.enduranceBonus;
    }
    public int GetIntelligenceBonus()
    {
        return this.intelligenceBonus;
    }
    /// <summary>
    /// Healing amount from the catalogue, for example 12 for the First Aid Kit (6001) and 4 for the
    /// Painkiller (6003).
    /// </summary>
    public int GetHpRestore()
    {
        return this.hpRestore;
    }
    public bool GetCanBeSecondHand()
    {
        return this.canBeSecondHandItem;
    }
    /// <summary>
    /// Holds the value the constructor worked out from typeOfItem. Nothing else in the class
    /// changes it afterwards.
    /// </summary>
    public bool IsScrapable()
    {
        return this.isScrapable;
    }
    /// <summary>
    /// Returns the array itself, not a copy, so writing to its elements changes this item's cost.
    /// Its length is six whether or not the case set a cost.
    /// </summary>
    public int[] GetCost()
    {
        return this.cost;
    }
    /// <summary>
    /// Returns 0 for every ID whose case sets no crafting time.
    /// </summary>
    public int GetTimeToMake()
    {
        return this.timeToMake;
    }
    /// <summary>
    /// Returns the live three-slot array, so a caller can change the modification slots directly
    /// without going through SetMod.
    /// </summary>
    public int[] GetMods()
    {
        return this.mods;
    }
    /// <summary>
    /// The value comes first and the slot index second. modNumber must be 0, 1 or 2, or the array
    /// access throws IndexOutOfRangeException. SetMod(1, 2) makes GetIsSilenced return true.
    /// </summary>
    public void SetMod(int value, int modNumber)
    {
        this.mods[modNumber] = value;
    }
    /// <summary>
    /// Plain integer addition with no clamp, so a negative value lowers the count and can take it
    /// below zero. For ID 100, which starts at 100, InsertQuantity(-30) leaves 70.
    /// </summary>
    public void InsertQuantity( int value)
    {
        this.uses = this.uses + value;
    }
    /// <summary>
    /// Overwrites the count outright, unlike InsertQuantity which adds to it.
    /// </summary>
    public void NewQuantiy( int value)
    {
        this.uses = value;
    }
    /// <summary>
    /// The current count: the catalogue seed plus any InsertQuantity or NewQuantiy changes made
    /// since construction.
    /// </summary>
    public int GetQuantity()
    {
        return this.uses;
    }
    
    /// <summary>
    /// The order matters here: store the ID, fill the catalogue data, and only then read typeOfItem
    /// to decide scrapping. Checking the type before SetItemById would always see the default
    /// isMelee.
    /// </summary>
    public Item(int itemId)
    {
        this.itemID = itemId;
        // Fills the fields for this ID. An ID with no case leaves names null and numbers zero, and
        // no exception is raised.
        SetItemById(itemID);
        // Resources, food, medical consumables and ammo cannot be scrapped; melee weapons,
        // firearms, armor, accessories, helmets and junk can. Example: 1100 is isJunk, so
        // isScrapable becomes true; 6001 is isMedicalConsumable, so it becomes false.
        if(typeOfItem == TypeOfItem.isResource ||
            typeOfItem == TypeOfItem.isFood ||
            typeOfItem == TypeOfItem.isMedicalConsumable ||
            typeOfItem == TypeOfItem.isAmmo)
        {
            isScrapable = false;
        }
        else
        {
            isScrapable = true;
        }
    }
    //copy constructor
    public Item(Item newItem)
    {
        // Takes only the ID from the source and rebuilds everything else from the catalogue, so
        // quantity returns to the catalogue seed rather than the source's count. A null argument
        // throws NullReferenceException at this call.
        this.itemID = newItem.GetItemID();
        SetItemById(itemID);
        // The same scrap rule as the ID constructor. Keep both lists identical or the two
        // constructors will disagree for the same ID.
        if (typeOfItem == TypeOfItem.isResource ||
            typeOfItem == TypeOfItem.isFood ||
            typeOfItem == TypeOfItem.isMedicalConsumable ||
            typeOfItem == TypeOfItem.isAmmo)
        {
            isScrapable = false;
        }
        else
        {
            isScrapable = true;
        }
        // Copies slot by slot into this item's own array, so later SetMod calls on either item do
        // not affect the other. The loop bound is this item's mods length, which is always three.
        for(int a = 0; a < mods.Length; a++)
        {
            mods[a] = newItem.GetMods()[a];
        }
    }

    /// <summary>
    /// Tests the ID range and not typeOfItem. Base (3000 to 3007), improved (3100 to 3103) and
    /// advanced (3200 to 3203) firearms all return true; 3999 would too, while 4000 and the support
    /// weapons 101 to 104 return false.
    /// </summary>
    public bool IsFirearm()
    {
        if(itemID>= 3000 && itemID < 4000)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Covers 2000 to 2999, so base, improved (2100s) and advanced (2200s) melee IDs all qualify,
    /// whatever typeOfItem holds.
    /// </summary>
    public bool IsMelee()
    {
        if (itemID >= 2000 && itemID < 3000)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// A firearm-range ID whose slot 2 is not 1. Example: 3002 with mods {0,0,0} is loud; after
    /// SetMod(1, 2) it is not.
    /// </summary>
    public bool IsLoudFirearm()
    {
        if (itemID >= 3000 && itemID < 4000 && GetIsSilenced() == false)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Only the exact value 1 in slot 2 counts; 0, 2 or any other value means not silenced. The
    /// check runs for any item, not just firearms.
    /// </summary>
    public bool GetIsSilenced()
    {
        if(GetMods()[2] == 1)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Requires both the resource category and an ID from 1001 to 1006. IDs 1000 and 1007 to 1010
    /// are also resources but return false here.
    /// </summary>
    public bool isUseResource()
    {
        if(typeOfItem == TypeOfItem.isResource)
        {
            if(itemID == 1001 ||  // WOOD
                itemID == 1002 || //CONSTRUCTION MATERIALS
                itemID == 1003 || //CIRCUITS
                itemID == 1004 || // MECHANIC PIECES
                itemID == 1005 ||    // TOOLS
                itemID == 1006) // ADVANCED TOOLS
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only isFood counts. Medical consumables such as 6001 return false even though they also
    /// restore health.
    /// </summary>
    public bool IsFood()
    {
        if (typeOfItem == TypeOfItem.isFood)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches four exact IDs, which SetItemById types as isAmmo. Because they fall below both ID
    /// ranges, IsFirearm and IsMelee return false for them, and their ammo type makes them not
    /// scrapable.
    /// </summary>
    public bool GetIsSupportWeapon()
    {
        if(itemID == 101 || //GRENADE
           itemID == 102 || //COCKTAIL MOLOTOV
           itemID == 104 || //PROXIMTY MINE
           itemID == 103)// ROCKET
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Each case only assigns fields and there is no default branch, so an unknown ID keeps every
    /// field's initial value. Because nothing is reset first, the method expects a freshly built
    /// instance, which is how both constructors call it.
    /// </summary>
    private void SetItemById(int item_id)
    {
        switch (item_id)
        {
            //AMMO
            case 100:
                // Starts with 100 uses, while the other ammo entries (101 to 104) start with 1.
                // This count seeds the quantity that InsertQuantity and NewQuantiy later change.
                this.itemName_en = "Firearm ammunition";
                this.itemName_es = "Munición de Arma de Fuego";
                this.itemName_pt = "Munição de Arma de Fogo";
                this.typeOfItem = TypeOfItem.isAmmo;
                this.uses = 100;
                this.cost = new int[] { 0, 10, 2, 0, 0, 0 };
                this.timeToMake = 30;
                break;
            // Gives an attack range of 190 to 250, set on an isAmmo item; GetIsSupportWeapon
            // returns true for this ID.
            case 101:
                this.itemName_en = "Grenade";
                this.itemName_es = "Granada";
                this.itemName_pt = "Granada";
                this.typeOfItem = TypeOfItem.isAmmo;
                this.uses = 1;
                this.cost = new int[] { 0, 5, 1, 0, 0, 0 };
                this.timeToMake = 30;
                // Throwable damage runs far above hand-held weapons: 190 to 250 here against 2 to
                // 8 for the Knife (2000).
                this.MinAttackBonus = 190;
                this.MaxAttackBonus = 250;
                break;
            case 102:
                this.itemName_en = "Cocktail Molotov";
                this.itemName_es = "Cocktail Molotov";
                this.itemName_pt = "Coquetel Molotov";
                this.typeOfItem = TypeOfItem.isAmmo;
                this.uses = 1;
                this.cost = new int[] { 0, 2, 1, 0, 0, 0 };
                this.timeToMake = 14;
                // Smallest throwable range, 100 to 160, with the shortest crafting time among the
                // throwables, 14.
                this.MinAttackBonus = 100;
                this.MaxAttackBonus = 160;
                break;
            case 103:
                this.itemName_en = "Rocket";
                this.itemName_es = "Rocket";
                this.itemName_pt = "Rocket";
                this.typeOfItem = TypeOfItem.isAmmo;
                this.uses = 1;
                this.cost = new int[] { 0, 6, 2, 0, 0, 0 };
                this.timeToMake = 35;
                // Rocket (103) and Proximity Mine (104) share the range 220 to 300, but differ in
                // cost and crafting time.
                this.MinAttackBonus = 220;
                this.MaxAttackBonus = 300;
                break;
            case 104:
                this.itemName_en = "Proximity Mine";
                this.itemName_es = "Proximity Mine";
                this.itemName_pt = "Proximity Mine";
                this.typeOfItem = TypeOfItem.isAmmo;
                this.uses = 1;
                // The only ammo cost with a nonzero fifth slot (index 4).
                this.cost = new int[] { 0, 3, 1, 0, 1, 0 };
                this.timeToMake = 34;
                this.MinAttackBonus = 220;
                this.MaxAttackBonus = 300;
                break;
            //RESOURCE
            case 1000:
                // Resource entries set only names and type: no cost, crafting time, attack or
                // stats. GetCost returns six zeros and GetQuantity starts at 0.
                this.itemName_en = "Survival Tents";
                this.itemName_es = "Tiendas de Supervivencia";
                this.itemName_pt = "Tendas de Sobrevivência";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            case 1001:
                // 1001 through 1006 are the IDs isUseResource accepts. Changing this block's IDs
                // means updating that list too.
                this.itemName_en = "Wood";
                this.itemName_es = "Madera";
                this.itemName_pt = "Madeira";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            case 1002:
                this.itemName_en = "Construction Materials";
                this.itemName_es = "Herramientas de Construcción";
                this.itemName_pt = "Ferramentas de Construção";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            case 1003:
                this.itemName_en = "Circuits";
                this.itemName_es = "Circuitos";
                this.itemName_pt = "Circuitos";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            case 1004:
                this.itemName_en = "Mechanic Pieces";
                this.itemName_es = "Piezas mecánicas";
                this.itemName_pt = "Peças Mecânicas";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            case 1005:
                this.itemName_en = "Tools";
                this.itemName_es = "Herramientas";
                this.itemName_pt = "Ferramentas";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            case 1006:
                this.itemName_en = "Advanced Tools";
                this.itemName_es = "Herramientas Avanzadas";
                this.itemName_pt = "Ferramentas Avançadas";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            case 1007:
                // 1007 to 1010 are resources outside the isUseResource list, so that check returns
                // false for them.
                this.itemName_en = "Advanced Radio Transmitter";
                this.itemName_es = "Transmisor de Radio Avanzado";
                this.itemName_pt = "Transmissor de Rádio Avançado";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            case 1008:
                this.itemName_en = "Military Radio Codes";
                this.itemName_es = "Códigos de Radio Militar";
                this.itemName_pt = "Códigos de Rádio Militar";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            case 1009:
                this.itemName_en = "Advanced Satellite Dish";
                this.itemName_es = "Antena Parabólica Avanzada";
                this.itemName_pt = "Antena Parabólica Avançada";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            case 1010:
                this.itemName_en = "Z Research Information";
                this.itemName_es = "Información de Investigación Z";
                this.itemName_pt = "Informações de Pesquisa Z";
                this.typeOfItem = TypeOfItem.isResource;
                break;
            //JUNK
            case 1100:
                // Junk entries carry only names and type. Being isJunk, they count as scrapable in
                // both constructors.
                this.itemName_en = "Alarm Clock";
                this.itemName_es = "Despertador";
                this.itemName_pt = "Despertador";
                this.typeOfItem = TypeOfItem.isJunk;
                break;
            case 1101:
                this.itemName_en = "Laptop";
                this.itemName_es = "Ordenador Portátil";
                this.itemName_pt = "Computador Portátil";
                this.typeOfItem = TypeOfItem.isJunk;
                break;
            case 1102:
                this.itemName_en = "Cooking Pot";
                this.itemName_es = "Olla";
                this.itemName_pt = "Panela";
                this.typeOfItem = TypeOfItem.isJunk;
                break;
            case 1103:
                this.itemName_en = "Saw";
                this.itemName_es = "Sierra";
                this.itemName_pt = "Serra";
                this.typeOfItem = TypeOfItem.isJunk;
                break;
            case 1104:
                this.itemName_en = "Smartphone";
                this.itemName_es = "Smartphone";
                this.itemName_pt = "Smartphone";
                this.typeOfItem = TypeOfItem.isJunk;
                break;
            case 1105:
                this.itemName_en = "Teddy Bear";
                this.itemName_es = "Oso de Peluche";
                this.itemName_pt = "Ursinho";
                this.typeOfItem = TypeOfItem.isJunk;
                break;
            case 1106:
                this.itemName_en = "Toaster";
                this.itemName_es = "Tostadora";
                this.itemName_pt = "Torradeira";
                this.typeOfItem = TypeOfItem.isJunk;
                break;
            case 1107:
                this.itemName_en = "Oven";
                this.itemName_es = "Horno";
                this.itemName_pt = "Forno";
                this.typeOfItem = TypeOfItem.isJunk;
                break;
            case 1108:
                this.itemName_en = "Vacuum Cleaner";
                this.itemName_es = "Aspiradora";
                // The Portuguese name here ends with a trailing space, which GetItemName returns
                // as it stands.
                this.itemName_pt = "Aspirador ";
                this.typeOfItem = TypeOfItem.isJunk;
                break;
            //MELEE
            case 2000:
                // Base melee weapons set an attack range, a six-slot cost and a crafting time.
                // Knife: range 2 to 8, cost {2,5,2,0,0,0}, time 20.
                this.itemName_en = "Knife";
                this.itemName_es = "Cuchillo";
                this.itemName_pt = "Faca";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 2;
                this.MaxAttackBonus = 8;
                this.cost = new int[] { 2, 5, 2, 0, 0, 0 };
                this.timeToMake = 20;
                break;
            case 2001:
                this.itemName_en = "Baseball Bat";
                this.itemName_es = "Bate de Béisbol";
                this.itemName_pt = "Bastão de Baseball";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 5;
                this.MaxAttackBonus = 10;
                // Unlike the other base melee costs, this one has a zero in slot 1.
                this.cost = new int[] { 14, 0, 8, 0, 0, 0 };
                this.timeToMake = 25;
                break;
            case 2002:
                this.itemName_en = "Crowbar";
                this.itemName_es = "Palanca de Hierro";
                this.itemName_pt = "Pé de Cabra";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 9;
                this.MaxAttackBonus = 13;
                this.cost = new int[] { 0, 18, 5, 0, 0, 0 };
                this.timeToMake = 30;
                break;
            case 2003:
                this.itemName_en = "Axe";
                this.itemName_es = "Hacha";
                this.itemName_pt = "Machado";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 10;
                this.MaxAttackBonus = 15;
                this.cost = new int[] { 10, 20, 10, 0, 0, 0 };
                this.timeToMake = 35;
                break;
            case 2004:
                this.itemName_en = "Spiked Bat";
                this.itemName_es = "Bastón Espinoso";
                this.itemName_pt = "Bastão Espinhado";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 10;
                this.MaxAttackBonus = 17;
                this.cost = new int[] { 14, 10, 8, 0, 0, 0 };
                this.timeToMake = 40;
                break;
            case 2005:
                this.itemName_en = "Katana";
                this.itemName_es = "Katana";
                this.itemName_pt = "Katana";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 15;
                this.MaxAttackBonus = 22;
                // Katana has the widest base melee range, 15 to 22, and shares the longest base
                // melee crafting time (60) with Rock Guitar (2006).
                this.cost = new int[] { 0, 25, 10, 0, 0, 0 };
                this.timeToMake = 60;
                break;
            case 2006:
                this.itemName_en = "Rock Guitar";
                this.itemName_es = "Guitarra de Rock";
                this.itemName_pt = "Guitarra de Rock";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 10;
                this.MaxAttackBonus = 18;
                this.cost = new int[] { 20, 5, 4, 0, 0, 0 };
                this.timeToMake = 60;
                break;
            //FIREARM
            case 3000:
                // Every base firearm cost has 0 in slot 0 and a nonzero value in slot 3, which no
                // base melee cost uses.
                this.itemName_en = "Handgun";
                this.itemName_es = "Pistola";
                this.itemName_pt = "Pistola";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 8;
                this.MaxAttackBonus = 13;
                this.cost = new int[] { 0, 6, 4, 4, 0, 0 };
                this.timeToMake = 25;
                break;
            case 3001:
                this.itemName_en = "Submachine Gun";
                this.itemName_es = "Ametralladora";
                this.itemName_pt = "Metralhadora";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 10;
                this.MaxAttackBonus = 20;
                this.cost = new int[] { 0, 12, 5, 6, 0, 0 };
                this.timeToMake = 40;
                break;
            case 3002:
                this.itemName_en = "Shotgun";
                this.itemName_es = "Escopeta";
                this.itemName_pt = "Espingarda";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 15;
                this.MaxAttackBonus = 25;
                this.cost = new int[] { 0, 20, 6, 10, 0, 0 };
                this.timeToMake = 46;
                break;
            case 3003:
                this.itemName_en = "Assault Rifle";
                this.itemName_es = "Rifle de Asalto";
                this.itemName_pt = "Espingarda de Assalto";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 16;
                this.MaxAttackBonus = 30;
                this.cost = new int[] { 0, 30, 10, 16, 0, 0 };
                this.timeToMake = 66;
                break;
            case 3004:
                this.itemName_en = "AK47 Assault Rifle";
                this.itemName_es = "Rifle de Asalto Ak47";
                this.itemName_pt = "Espingarda de Assalto Ak47";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 16;
                this.MaxAttackBonus = 40;
                this.cost = new int[] { 0, 40, 8, 15, 0, 0 };
                this.timeToMake = 56;
                break;
            case 3005:
                this.itemName_en = "Sniper Rifle";
                this.itemName_es = "Rifle de francotirador";
                this.itemName_pt = "Espingarda de Atirador";
                this.typeOfItem = TypeOfItem.isFireArm;
                // Minimum and maximum are both 36, so this weapon's range is a single value.
                this.MinAttackBonus = 36;
                this.MaxAttackBonus = 36;
                this.cost = new int[] { 0, 50, 10, 20, 0, 0 };
                this.timeToMake = 72;
                break;
            case 3006:
                this.itemName_en = "MiniGun";
                this.itemName_es = "MiniGun";
                this.itemName_pt = "MiniGun";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 20;
                this.MaxAttackBonus = 60;
                this.cost = new int[] { 0, 60, 16, 30, 0, 0 };
                this.timeToMake = 96;
                break;
            case 3007:
                this.itemName_en = "Rocket Launcher";
                this.itemName_es = "Rocket Launcher";
                this.itemName_pt = "Rocket Launcher";
                this.typeOfItem = TypeOfItem.isFireArm;
                // The widest firearm range, 150 to 300, and the largest cost, {0,100,20,40,0,0}.
                // It shares crafting time 96 with the MiniGun (3006).
                this.MinAttackBonus = 150;
                this.MaxAttackBonus = 300;
                this.cost = new int[] { 0, 100, 20, 40, 0, 0 };
                this.timeToMake = 96;
                break;
            //ARMOR
            case 4000:
                // Armor cases set all five stats explicitly, plus a cost and a crafting time.
                // Leather Jacket: endurance 1 only, cost {2,10,4,0,0,0}, time 32.
                this.itemName_en = "Leather Jacket";
                this.itemName_es = "Chaqueta de Cuero";
                this.itemName_pt = "Jaqueta de Couro";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 0;
                this.cost = new int[] { 2, 10, 4, 0, 0, 0 };
                this.timeToMake = 32;
                break;
            case 4001:
                this.itemName_en = "Mechanic Jumpsuit";
                this.itemName_es = "Mono de Mecánico";
                this.itemName_pt = "Macacão de Mecânico";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 1;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 1;
                this.cost = new int[] { 0, 4, 2, 0, 0, 0 };
                this.timeToMake = 36;
                break;
            case 4002:
                this.itemName_en = "Sports Outfit";
                this.itemName_es = "Atuendo deportivo";
                this.itemName_pt = "Equipamento Esportivo";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 2;
                this.focusBonus = 1;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                this.cost = new int[] { 0, 5, 2, 0, 0, 0 };
                this.timeToMake = 38;
                break;
            case 4003:
                this.itemName_en = "Police Vest";
                this.itemName_es = "Chaleco de Policía";
                this.itemName_pt = "Colete de Polícia";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 1;
                this.speedBonus = 0;
                this.focusBonus = 1;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 0;
                // Police Vest is the first armor cost with a nonzero slot 3.
                this.cost = new int[] { 0, 8, 3, 1, 0, 0 };
                this.timeToMake = 48;
                break;
            case 4004:
                this.itemName_en = "Fireman Coat";
                this.itemName_es = "Vestimenta de Bombero";
                this.itemName_pt = "Vestimenta de Bombeiro";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 2;
                this.intelligenceBonus = 0;
                this.cost = new int[] { 0, 10, 1, 0, 0, 0 };
                this.timeToMake = 50;
                break;
            case 4005:
                this.itemName_en = "Full Leather Coat";
                this.itemName_es = "Abrigo de Cuero Completo";
                this.itemName_pt = "Casaco de Couro Completo";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 1;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 2;
                this.intelligenceBonus = 0;
                this.cost = new int[] { 4, 8, 2, 0, 0, 0 };
                this.timeToMake = 52;
                break;
            case 4006:
                this.itemName_en = "Martial Arts Kimono";
                this.itemName_es = "Kimono de Artes Marciales";
                this.itemName_pt = "Kimono de Artes Marciais";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 1;
                this.focusBonus = 2;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                this.cost = new int[] { 0, 8, 4, 0, 0, 0 };
                this.timeToMake = 44;
                break;
            case 4007:
                this.itemName_en = "Lab Coat";
                this.itemName_es = "Bata de Laboratorio";
                this.itemName_pt = "Bata de Laboratório";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 2;
                // One of the few base costs with a nonzero slot 5; Cosplayer Jumpsuit (4009) is
                // the other armor piece that uses it.
                this.cost = new int[] { 0, 5, 5, 0, 0, 1 };
                this.timeToMake = 38;
                break;
            case 4008:
                this.itemName_en = "Bullet Proof Vest";
                this.itemName_es = "Chaleco Antibalas";
                this.itemName_pt = "Colete a Prova de Balas";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 1;
                this.focusBonus = 0;
                this.enduranceBonus = 2;
                this.intelligenceBonus = 0;
                this.cost = new int[] { 0, 4, 6, 0, 0, 0 };
                this.timeToMake = 40;
                break;
            case 4009:
                this.itemName_en = "Cosplayer Jumpsuit";
                this.itemName_es = "Mono Cosplay";
                this.itemName_pt = "Vestimenta de Cosplay";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 1;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 1;
                this.cost = new int[] { 1, 4, 3, 1, 0, 1 };
                this.timeToMake = 52;
                break;
            case 4010:
                this.itemName_en = "Medieval Armor";
                this.itemName_es = "Armadura Medieval";
                this.itemName_pt = "Armadura Medieval";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 2;
                this.speedBonus = 0;
                this.focusBonus = 0;
                // Medieval Armor gives the highest base armor totals: strength 2 and endurance 3.
                this.enduranceBonus = 3;
                this.intelligenceBonus = 0;
                this.cost = new int[] { 2, 18, 6, 0, 0, 0 };
                this.timeToMake = 52;
                break;
            //ACCESSORY
            case 5000:
                // Accessory and helmet cases set only names, type and the five stats. They get no
                // cost or crafting time, so GetTimeToMake returns 0.
                this.itemName_en = "Binoculars";
                this.itemName_es = "Prismáticos";
                this.itemName_pt = "Binóculos";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 2;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 5001:
                this.itemName_en = "Boots";
                this.itemName_es = "Botas";
                this.itemName_pt = "Botas";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 0;
                break;
            case 5002:
                this.itemName_en = "Goggles";
                this.itemName_es = "Gafas de protección";
                this.itemName_pt = "Óculos";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 1;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 5003:
                this.itemName_en = "Military Helmet";
                this.itemName_es = "Casco Militar";
                this.itemName_pt = "Capacete Militar";
                // A 5000-block ID typed as isHelmet. GetTypeOfItem is the only way to tell it from
                // an accessory, since no ID-range check covers this block.
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 2;
                this.intelligenceBonus = 0;
                break;
            case 5004:
                this.itemName_en = "Motorbike Helmet";
                this.itemName_es = "Casco de Moto";
                this.itemName_pt = "Capacete de Moto";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 0;
                this.speedBonus = 1;
                this.focusBonus = 0;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 0;
                break;
            case 5005:
                this.itemName_en = "Nerd Glasses";
                this.itemName_es = "Anteojos de Nerd";
                this.itemName_pt = "Óculos de Nerd";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 1;
                break;
            case 5006:
                this.itemName_en = "Safety Hat";
                this.itemName_es = "Casco de Seguridad";
                this.itemName_pt = "Capacete de Segurança";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 1;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 0;
                break;
            case 5007:
                this.itemName_en = "Ushanka";
                this.itemName_es = "Sombrero Soviético";
                this.itemName_pt = "Chapéu Soviético";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 1;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 1;
                break;
            case 5008:
                this.itemName_en = "Sports Helmet";
                this.itemName_es = "Casco Deportivo";
                this.itemName_pt = "Capacete Desportivo";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 0;
                this.speedBonus = 2;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 5009:
                this.itemName_en = "Sun Glasses";
                this.itemName_es = "Gafas de Sol";
                this.itemName_pt = "Oculos de Sol";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 1;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 1;
                break;
            case 5010:
                this.itemName_en = "Swiss Army Knive";
                this.itemName_es = "Cuchillo del Ejército Suizo";
                this.itemName_pt = "Canivete Suíço";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 1;
                this.speedBonus = 1;
                this.focusBonus = 1;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 0;
                break;
            case 5011:
                this.itemName_en = "Trainers";
                this.itemName_es = "Zapatos Deportivos";
                this.itemName_pt = "Tênis de Treino";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 0;
                this.speedBonus = 2;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 5012:
                this.itemName_en = "Welder Helmet";
                this.itemName_es = "Casco Soldador";
                this.itemName_pt = "Capacete Soldador";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 2;
                this.intelligenceBonus = 1;
                break;
            case 5013:
                this.itemName_en = "Prosthetic Arm";
                this.itemName_es = "Brazo Protésico";
                this.itemName_pt = "Braço Protético";
                this.typeOfItem = TypeOfItem.isAccessory;
                // Prosthetic Arm and Prosthetic Leg (5014) set all five bonuses to 0, so their
                // stat getters return the same as for an unmatched ID.
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 5014:
                this.itemName_en = "Prosthetic Leg";
                this.itemName_es = "Pierna Protésica";
                this.itemName_pt = "Perna Protética";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 5015:
                this.itemName_en = "Santa Hat";
                this.itemName_es = "Sombrero de Santa";
                this.itemName_pt = "Gorro do Papai Noel";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 0;
                this.speedBonus = 1;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 1;
                break;

            case 5016:
                this.itemName_en = "Boxer Glove";
                this.itemName_es = "Guante de Boxer";
                this.itemName_pt = "Luva de Boxer";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 1;
                this.speedBonus = 1;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;

            case 5017:
                this.itemName_en = "Rubber Glove";
                this.itemName_es = "Guante de Goma";
                this.itemName_pt = "Luva de borracha";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 0;
                break;

            case 5018:
                this.itemName_en = "Armored Gauntlet";
                this.itemName_es = "Guantelete Blindado";
                this.itemName_pt = "Manopla Blindada";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 1;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 2;
                this.intelligenceBonus = 0;
                break;
            case 5019:
                this.itemName_en = "Hat";
                this.itemName_es = "Sombrero";
                this.itemName_pt = "Chapéu";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 1;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break; 
            case 5020:
                this.itemName_en = "Detective Hat";
                this.itemName_es = "Sombrero de Detective";
                this.itemName_pt = "Chapéu de Detetive";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 1;
                this.speedBonus = 0;
                this.focusBonus = 1;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 5021:
                this.itemName_en = "Chef Hat";
                this.itemName_es = "Sombrero de Cocinero";
                this.itemName_pt = "Chapéu de Chef";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 1;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 1;
                break;
            case 5022:
                this.itemName_en = "Astronaut Helmet";
                this.itemName_es = "Casco de Astronauta";
                this.itemName_pt = "Capacete de Astronauta";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 2;
                break;
            case 5023:
                this.itemName_en = "Samurai Helmet";
                this.itemName_es = "Casco Samurai";
                this.itemName_pt = "Capacete Samurai";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 1;
                this.speedBonus = 2;
                this.focusBonus = 1;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 0;
                break;
            case 5024:
                this.itemName_en = "Cowboy Hat";
                this.itemName_es = "Sombrero de Vaquero";
                this.itemName_pt = "Chapéu de Caubói";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 1;
                this.speedBonus = 1;
                this.focusBonus = 0;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 0;
                break;
            case 5025:
                this.itemName_en = "Magician Hat";
                this.itemName_es = "Sombrero de Mago";
                this.itemName_pt = "Chapéu de Mágico";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 0;
                this.speedBonus = 1;
                this.focusBonus = 1;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 0;
                break;
            case 5026:
                this.itemName_en = "Graduation Hat";
                this.itemName_es = "Sombrero de Graduacion";
                this.itemName_pt = "Chapéu da Graduação";
                this.typeOfItem = TypeOfItem.isHelmet;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 1;
                this.enduranceBonus = 1;
                this.intelligenceBonus = 2;
                break;

            case 5027:
                this.itemName_en = "Armored Boots";
                this.itemName_es = "Botas Blindadas";
                // The Portuguese name here does not match the English and Spanish meaning of the
                // other two names.
                this.itemName_pt = "Botas Medievais";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 1;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 2;
                this.intelligenceBonus = 0;
                break;
            case 5028:
                this.itemName_en = "Safety Boots";
                this.itemName_es = "Botas de Seguridad";
                this.itemName_pt = "Botas de Segurança";
                this.typeOfItem = TypeOfItem.isAccessory;
                this.strenghBonus = 1;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 3;
                this.intelligenceBonus = 0;
                break;
            //FOOD/MEDICAL CONSUMABLES
            case 6000:
                // Food entries set names, type and a healing amount of 1. They get no cost or
                // crafting time and count as not scrapable.
                this.itemName_en = "Canned Food";
                this.itemName_es = "Comida Enlatada";
                this.itemName_pt = "Comida Enlatada";
                this.typeOfItem = TypeOfItem.isFood;
                this.hpRestore = 1;
                break;
            case 6001:
                this.itemName_en = "First Aid Kit";
                this.itemName_es = "Botiquín Primeros Auxilios";
                this.itemName_pt = "Kit Médico";
                this.typeOfItem = TypeOfItem.isMedicalConsumable;
                // Heals 12, the most of any entry. Cost {0,2,0,0,0,4} puts its largest amount in
                // slot 5.
                this.hpRestore = 12;
                this.cost = new int[] { 0, 2, 0, 0, 0, 4 };
                this.timeToMake = 30;
                break;
            case 6002:
                this.itemName_en = "Adrenaline";
                this.itemName_es = "Adrenalina";
                this.itemName_pt = "Adrenalina";
                this.typeOfItem = TypeOfItem.isMedicalConsumable;
                // The only consumable that also sets stat bonuses: 3 each to speed, strength and
                // focus, plus a healing amount of 1. Endurance and intelligence stay at 0.
                this.speedBonus = 3;
                this.strenghBonus = 3;
                this.focusBonus = 3;
                this.hpRestore = 1;
                this.cost = new int[] { 0, 1, 0, 0, 0, 1 };
                this.timeToMake = 15;
                break;
            case 6003:
                this.itemName_en = "Painkiller";
                this.itemName_es = "Analgésico";
                this.itemName_pt = "Analgésico";
                this.typeOfItem = TypeOfItem.isMedicalConsumable;
                this.hpRestore = 4;
                this.cost = new int[] { 0, 2, 0, 0, 0, 3 };
                this.timeToMake = 15;
                break;
            case 6004:
                // 6000, 6004 and 6005 carry identical data, so only the ID tells them apart;
                // IsFood is true for all three.
                this.itemName_en = "Canned Food";
                this.itemName_es = "Comida Enlatada";
                this.itemName_pt = "Comida Enlatada";
                this.typeOfItem = TypeOfItem.isFood;
                this.hpRestore = 1;
                break;
            case 6005:
                this.itemName_en = "Canned Food";
                this.itemName_es = "Comida Enlatada";
                this.itemName_pt = "Comida Enlatada";
                this.typeOfItem = TypeOfItem.isFood;
                this.hpRestore = 1;
                break;
            case 6006:
                this.itemName_en = "Broccoli";
                this.itemName_es = "Brócoli";
                this.itemName_pt = "Brócolis";
                this.typeOfItem = TypeOfItem.isFood;
                this.hpRestore = 1;
                break;
            case 6007:
                this.itemName_en = "Carrot";
                this.itemName_es = "Zanahoria";
                this.itemName_pt = "Cenoura";
                this.typeOfItem = TypeOfItem.isFood;
                this.hpRestore = 1;
                break;
            case 6008:
                this.itemName_en = "Potato";
                this.itemName_es = "Potato";
                this.itemName_pt = "Batata";
                this.typeOfItem = TypeOfItem.isFood;
                this.hpRestore = 1;
                break;
            case 6009:
                this.itemName_en = "Tomato";
                this.itemName_es = "Tomate";
                this.itemName_pt = "Tomate";
                this.typeOfItem = TypeOfItem.isFood;
                this.hpRestore = 1;
                break;

            case 6010:
                this.itemName_en = "Medic Bag";
                this.itemName_es = "Bolsa de Doctor";
                this.itemName_pt = "Bolsa de Médico";
                this.typeOfItem = TypeOfItem.isMedicalConsumable;
                // Heals the same 4 as the Painkiller (6003) but has no cost or crafting time.
                this.hpRestore = 4;
                break;
            case 6011:
                this.itemName_en = "Z Virus Immunity";
                this.itemName_es = "Z virus inmunidad";
                this.itemName_pt = "Imunidade ao vírus Z";
                this.typeOfItem = TypeOfItem.isMedicalConsumable;
                this.hpRestore = 0;
                // 36 * 3 evaluates to 108, the longest crafting time in the catalogue. The cost
                // {0,6,0,0,2,10} is the only one with 10 in slot 5.
                this.timeToMake = 36 * 3;
                this.cost = new int[] { 0, 6, 0, 0, 2, 10 };
                break;
            case 6012:
                this.itemName_en = "Z Virus";
                this.itemName_es = "Z Virus";
                this.itemName_pt = "Vírus Z";
                this.typeOfItem = TypeOfItem.isMedicalConsumable;
                this.hpRestore = 0;
                // Crafting time 3 and cost {0,1,0,0,0,0} are the smallest nonzero values in the
                // catalogue.
                this.timeToMake = 3;
                this.cost = new int[] { 0, 1, 0, 0, 0, 0 };
                break;
            //upgraded melee
            case 2100:
                // Improved melee entries (2100s) set only names, type and attack range. Their IDs
                // sit inside IsMelee's 2000 to 2999 range, and with no cost lines GetCost returns
                // six zeros.
                this.itemName_en =      "Improved Knife";
                this.itemName_es =      "Cuchillo Mejorado";
                this.itemName_pt =      "Faca Melhorada";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 3;
                this.MaxAttackBonus = 8;
                break;
            case 2101:
                this.itemName_en =          "Improved Baseball Bat";
                this.itemName_es =          "Bate de Béisbol Mejorado";
                this.itemName_pt =          "Bastão de Baseball Melhorado";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 6;
                this.MaxAttackBonus = 10;
                break;
            case 2102:
                this.itemName_en =           "Improved Crowbar";
                this.itemName_es =           "Palanca de Hierro Mejorada";
                this.itemName_pt =          "Pé de Cabra Melhorado";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 7;
                this.MaxAttackBonus = 14;
                break;
            case 2103:
                this.itemName_en =          "Improved Axe";
                this.itemName_es =          "Hacha Mejorada";
                this.itemName_pt =          "Machado Melhorado";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 12;
                this.MaxAttackBonus = 20;
                break;
            case 2104:
                this.itemName_en =              "Improved Spiked Bat";
                this.itemName_es =              "Bastón Espinoso Mejorado";
                this.itemName_pt =              "Bastão Espinhado Melhorado";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 10;
                this.MaxAttackBonus = 24;
                break;
            case 2105:
                this.itemName_en =          "Improved Katana";
                this.itemName_es =          "Katana Mejorada";
                this.itemName_pt =          "Katana Melhorada";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 15;
                this.MaxAttackBonus = 20;
                break;
            //upgraded fireams
            case 3100:
                // Improved firearms (3100s) fall inside IsFirearm's range, so IsLoudFirearm and
                // the silencer slot apply to them as to base guns.
                this.itemName_en =      "Improved Handgun";
                this.itemName_es =      "Pistola Mejorada";
                this.itemName_pt =      "Pistola Melhorada";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 7;
                this.MaxAttackBonus = 8;
                break;
            case 3101:
                this.itemName_en =          "Improved Submachine Gun";
                this.itemName_es =          "Ametralladora Mejorada";
                this.itemName_pt =          "Metralhadora Melhorada";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 7;
                this.MaxAttackBonus = 15;
                break;
            case 3102:
                this.itemName_en =      "Improved Shotgun";
                this.itemName_es =      "Escopeta Mejorada";
                this.itemName_pt =      "Espingarda Melhorada";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 10;
                this.MaxAttackBonus = 18;
                break;
            case 3103:
                this.itemName_en =          "Improved Assault Rifle";
                this.itemName_es =          "Rifle de Asalto Mejorado";
                this.itemName_pt =          "Espingarda de Assalto Melhorada";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 15;
                this.MaxAttackBonus = 23;
                break;
            
            //ADVANCED MELEE
            case 2200:
                // Advanced melee (2200s) repeats the improved attack ranges for 2200 to 2204; only
                // 2205 differs, with a minimum of 16 instead of 15.
                this.itemName_en =      "Advanced Knife";
                this.itemName_es =      "Cuchillo Avanzado";
                this.itemName_pt =      "Faca Avançada";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 3;
                this.MaxAttackBonus = 8;
                break;
            case 2201:
                this.itemName_en =          "Advanced Baseball Bat";
                this.itemName_es =          "Bate de Béisbol Avanzado";
                this.itemName_pt =          "Bastão de Baseball Avançado";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 6;
                this.MaxAttackBonus = 10;
                break;
            case 2202:
                this.itemName_en =           "Advanced Crowbar";
                this.itemName_es =           "Palanca de Hierro Avanzado";
                this.itemName_pt =          "Pé de Cabra Avançado";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 7;
                this.MaxAttackBonus = 14;
                break;
            case 2203:
                this.itemName_en =          "Advanced Axe";
                this.itemName_es =          "Hacha Avanzado";
                this.itemName_pt =          "Machado Avançado";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 12;
                this.MaxAttackBonus = 20;
                break;
            case 2204:
                this.itemName_en =              "Advanced Spiked Bat";
                this.itemName_es =              "Bastón Espinoso Avanzado";
                this.itemName_pt =              "Bastão Espinhado Avançado";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 10;
                this.MaxAttackBonus = 24;
                break;
            case 2205:
                this.itemName_en =          "Advanced Katana";
                this.itemName_es =          "Katana Avanzada";
                this.itemName_pt =          "Katana Avançada";
                this.typeOfItem = TypeOfItem.isMelee;
                this.MinAttackBonus = 16;
                this.MaxAttackBonus = 20;
                break;
            //ADVANCED FIREARMS
            case 3200:
                // Advanced firearms (3200s) are also inside the 3000 to 3999 range and likewise
                // have no cost or crafting time.
                this.itemName_en =      "Advanced Handgun";
                this.itemName_es =      "Pistola Avanzada";
                this.itemName_pt =      "Pistola Avançada";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 9;
                this.MaxAttackBonus = 11;
                break;
            case 3201:
                this.itemName_en =          "Advanced Submachine Gun";
                this.itemName_es =          "Ametralladora Avanzada";
                this.itemName_pt =          "Metralhadora Avançada";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 10;
                this.MaxAttackBonus = 16;
                break;
            case 3202:
                this.itemName_en =      "Advanced Shotgun";
                this.itemName_es =      "Escopeta Avanzada";
                this.itemName_pt =      "Espingarda Avançada";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 14;
                this.MaxAttackBonus = 24;
                break;
            case 3203:
                this.itemName_en =          "Advanced Assault Rifle";
                this.itemName_es =          "Rifle de Asalto Avanzado";
                this.itemName_pt =          "Espingarda de Assalto Avançada";
                this.typeOfItem = TypeOfItem.isFireArm;
                this.MinAttackBonus = 20;
                this.MaxAttackBonus = 24;
                break;

            //upgraded armor
            case 4100:
                // Improved armor (4100s) sets the five stats explicitly but no cost or crafting
                // time, so these items are scrapable yet report a zero cost.
                this.itemName_en =      "Improved Leather Jacket";
                this.itemName_es =      "Chaqueta de Cuero Mejorada";
                this.itemName_pt =      "Jaqueta de Couro Melhorada";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 2;
                this.intelligenceBonus = 0;
                break;
            case 4101:
                this.itemName_en =          "Improved Mechanic Jumpsuit";
                this.itemName_es =          "Mono de Mecánico Mejorado";
                this.itemName_pt =          "Macacão de Mecânico Melhorado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 2;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 2;
                break;
            case 4102:
                this.itemName_en =      "Improved Sports Outfit";
                this.itemName_es =      "Atuendo deportivo Mejorado";
                this.itemName_pt =      "Equipamento Esportivo Melhorado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 3;
                this.focusBonus = 2;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 4103:
                this.itemName_en =          "Improved Police Vest";
                this.itemName_es =          "Chaleco de Policía Mejorado";
                this.itemName_pt =          "Colete de Polícia Melhorado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 3;
                this.speedBonus = 0;
                this.focusBonus = 2;
                this.enduranceBonus = 2;
                this.intelligenceBonus = 0;
                break;
            case 4104:
                this.itemName_en =          "Improved Fireman Coat";
                this.itemName_es =          "Vestimenta de Bombero Mejorado";
                this.itemName_pt =          "Vestimenta de Bombeiro Melhorado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 4;
                this.intelligenceBonus = 0;
                break;
            case 4105:
                this.itemName_en =      "Improved Full Leather Coat";
                this.itemName_es =      "Abrigo de Cuero Completo Mejorado";
                this.itemName_pt =      "Casaco de Couro Completo Melhorado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 2;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 4;
                this.intelligenceBonus = 0;
                break;
            case 4106:
                this.itemName_en =              "Improved Martial Arts Kimono";
                this.itemName_es =              "Kimono de Artes Marciales Mejorado";
                this.itemName_pt =              "Kimono de Artes Marciais Melhorado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 4;
                this.focusBonus = 3;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 4107:
                this.itemName_en =          "Improved Lab Coat";
                this.itemName_es =          "Bata de Laboratorio Mejorado";
                this.itemName_pt =          "Bata de Laboratório Melhorada";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 4;
                break;
            case 4108:
                this.itemName_en =          "Improved Bullet Proof Vest";
                this.itemName_es =          "Chaleco Antibalas Mejorado";
                this.itemName_pt =          "Colete a Prova de Balas Melhorado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                // Endurance 5 with no other stat, the largest single bonus among the improved
                // armor.
                this.enduranceBonus = 5;
                this.intelligenceBonus = 0;
                break;
            case 4109:
                this.itemName_en =          "Improved Cosplayer Jumpsuit";
                this.itemName_es =          "Mono Cosplay Mejorado";
                this.itemName_pt =          "Vestimenta de Cosplay Melhorado";
                this.typeOfItem = TypeOfItem.isArmor;
                // Sets 2 in every stat, for a total of 10.
                this.strenghBonus = 2;
                this.speedBonus = 2;
                this.focusBonus = 2;
                this.enduranceBonus = 2;
                this.intelligenceBonus = 2;
                break;
            //ADVANCED ARMOR
            case 4200:
                // Advanced armor (4200s) follows the improved layout: names, isArmor, five
                // explicit stats, and no cost or time.
                this.itemName_en =      "Advanced Leather Jacket";
                this.itemName_es =      "Chaqueta de Cuero Avanzada";
                this.itemName_pt =      "Jaqueta de Couro Avançada";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 4;
                this.intelligenceBonus = 0;
                break;
            case 4201:
                this.itemName_en =          "Advanced Mechanic Jumpsuit";
                this.itemName_es =          "Mono de Mecánico Avanzado";
                this.itemName_pt =          "Macacão de Mecânico Avançado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 4;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 3;
                break;
            case 4202:
                this.itemName_en =      "Advanced Sports Outfit";
                this.itemName_es =      "Atuendo deportivo Avanzado";
                this.itemName_pt =      "Equipamento Esportivo Avançado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 4;
                this.focusBonus = 3;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 4203:
                this.itemName_en =          "Advanced Police Vest";
                this.itemName_es =          "Chaleco de Policía Avanzado";
                this.itemName_pt =          "Colete de Polícia Avançado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 4;
                this.speedBonus = 0;
                this.focusBonus = 2;
                this.enduranceBonus = 3;
                this.intelligenceBonus = 0;
                break;
            case 4204:
                this.itemName_en =      "Advanced Fireman Coat";
                this.itemName_es =      "Vestimenta de Bombero Avanzada";
                this.itemName_pt =      "Vestimenta de Bombeiro Avançado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 5;
                this.intelligenceBonus = 0;
                break;
            case 4205:
                this.itemName_en =          "Advanced Full Leather Coat";
                this.itemName_es =          "Abrigo de Cuero Completo Avanzado";
                this.itemName_pt =          "Casaco de Couro Completo Avançado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 3;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 5;
                this.intelligenceBonus = 0;
                break;
            case 4206:
                this.itemName_en =              "Advanced Martial Arts Kimono";
                this.itemName_es =              "Kimono de Artes Marciales Avanzado";
                this.itemName_pt =              "Kimono de Artes Marciais Avançado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                // Speed 6 here is the largest single stat bonus the switch assigns, matched only
                // by the endurance 6 of the Advanced Bullet Proof Vest (4208).
                this.speedBonus = 6;
                this.focusBonus = 4;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 0;
                break;
            case 4207:
                this.itemName_en =          "Advanced Lab Coat";
                this.itemName_es =          "Bata de Laboratorio Avanzada";
                this.itemName_pt =          "Bata de Laboratório Avançada";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 0;
                this.intelligenceBonus = 5;
                break;
            case 4208:
                this.itemName_en =          "Advanced Bullet Proof Vest";
                this.itemName_es =          "Chaleco Antibalas Avanzado";
                this.itemName_pt =          "Colete a Prova de Balas Avançado";
                this.typeOfItem = TypeOfItem.isArmor;
                this.strenghBonus = 0;
                this.speedBonus = 0;
                this.focusBonus = 0;
                this.enduranceBonus = 6;
                this.intelligenceBonus = 0;
                break;
            case 4209:
                this.itemName_en =          "Advanced Cosplayer Jumpsuit";
                this.itemName_es =          "Mono Cosplay Avanzado";
                this.itemName_pt =          "Vestimenta de Cosplay Avançado";
                this.typeOfItem = TypeOfItem.isArmor;
                // The last case: 3 in every stat, for a total of 15, the highest combined bonus of
                // any entry.
                this.strenghBonus = 3;
                this.speedBonus = 3;
                this.focusBonus = 3;
                this.enduranceBonus = 3;
                this.intelligenceBonus = 3;
                break;
        }
    }
}
