/*
 * These tests exercise CharacterStats without a scene: health from the constructor, starvation,
 * feeding, levelling, and round-tripping through the save string. They also check damage rolls
 * when a weapon mod pushes the minimum above the maximum.
 */
using System.Linq;
using Xunit;

// The survivor model.
public class SurvivorTests
{
    [Fact]
    public void SurvivorStatsHungerXPAndSaveString()
    {
        var kurt = new CharacterStats(3, "Kurt", 6, 3, 3, 2, 2, 2);
        Assert.Equal((12, 12), (kurt.currentHealth, kurt.GetMaxHealth()));
        Assert.Contains(56, kurt.GetPerkList());

        // Two hundred hunger steps bring hunger to 0 and cost one health, from 12 to 11.
        for (int i = 0; i < 200; i++) kurt.IncreaseHunger(1);
        Assert.Equal(0, kurt.HungryLevel);
        Assert.Equal(11, kurt.currentHealth);
        kurt.Consume(6000);
        Assert.Equal(250, kurt.HungryLevel);

        // 210 XP raises level 1 to 2 and grants one unspent point.
        kurt.IncreaseXP(210);
        Assert.Equal((2, 1), (kurt.currentLevel, kurt.unspendedLevelPoint));

        // The save string splits on ';' into the fields the constructor reads back, so it must
        // reproduce itself exactly.
        var copy = new CharacterStats(kurt.GetCharInfoInSaveFormat().Split(';'));
        Assert.Equal(kurt.GetCharInfoInSaveFormat(), copy.GetCharInfoInSaveFormat());
    }

    [Fact]
    public void LaserModAboveTheWeaponsMaximumStillRollsItsMinimum()
    {
        var survivor = new CharacterStats(3, "Kurt", 6, 3, 3, 1, 2, 2) { EquipmentWeaponItem = new Item(3005) };
        survivor.EquipmentWeaponItem.SetMod(1, 1);
        Assert.True(survivor.GetMinDamage() > survivor.GetMaxDamage());
        // When the minimum exceeds the maximum, the random roll returns the minimum.
        Assert.Equal(survivor.GetMinDamage(), survivor.GetRandomAttackDamage());
    }
}
