/*
 * Checks two equipment rules directly. Dispatching the change-hero signal sets the target hero and
 * clears the selected slot. Gem options compare and stack only within one option id. Gem builds a
 * gem from an option id and three stats, so each case can differ in a single field.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using Xunit;

// Equipment: choosing the hero who receives equipment, and the socket-gem option rules.
[Collection("game")]
public class EquipmentTests
{
    [Fact]
    public void ChoosingATargetHeroSetsItAndDropsThePreviousSelection()
    {
        EquipmentTelvoDexager equipment = Service.Get<EquipmentTelvoDexager>();
        int hero = equipment.GetTargetHero();
        EquipmentSelectData selected = equipment.GetSelectedData();
        // A slot is selected first, so the reset to UNKNOW after the signal is visible.
        equipment.SetEquipmentSelectData(new EquipmentSelectData(EquipmentSlot.PRIMARY_WEAPON, 5, true));
        Service.Get<SignalManager>().sendChangeEquipmentSelectHeroSignal.Dispatch(1);
        Assert.Equal(1, equipment.GetTargetHero());
        Assert.Equal(EquipmentSlot.UNKNOW, equipment.GetSelectedData().GetEquipmentSlot());
        equipment.SetTargetHero(hero);
        equipment.SetEquipmentSelectData(selected);
    }

    static GemData Gem(int option, float chance, float value, float duration)
    {
        GemData gem = new GemData(1);
        // The option id is set in both the option and its stats, and every case keeps the two
        // equal.
        gem.option = new GemOption { id = option };
        gem.stats = new GemStats { id = 1, option = option, optionChance = chance, optionValue = value, optionDuration = duration };
        return gem;
    }

    [Fact]
    public void GemsOfOneOptionCompareByChanceThenValueThenDurationAndOthersAreEqual()
    {
        // Chance decides first: 0.2 beats 0.1 even against a value and duration of 9. With equal
        // chance, value 1 loses to 2 despite duration 9. With chance and value equal, duration 3
        // beats 2. Different option ids compare as 0.
        Assert.True(Gem(1, 0.2f, 1, 1).CompareOption(Gem(1, 0.1f, 9, 9)) > 0);
        Assert.True(Gem(1, 0.1f, 1, 9).CompareOption(Gem(1, 0.1f, 2, 1)) < 0);
        Assert.True(Gem(1, 0.1f, 1, 3).CompareOption(Gem(1, 0.1f, 1, 2)) > 0);
        Assert.Equal(0, Gem(1, 0.9f, 9, 9).CompareOption(Gem(2, 0.1f, 1, 1)));
    }

    [Fact]
    public void StackingAddsTheOtherGemsWholeChanceOnlyForTheSameOption()
    {
        GemData gem = Gem(1, 0.1f, 1, 1);
        GemData stacked = Gem(1, 0.2f, 1, 1);
        Assert.True(stacked.StackOption(Gem(1, 0.05f, 1, 1)));
        // Stacking adds the other gem's current chance, which was already raised: 0.2 + 0.05 =
        // 0.25, so 0.1 + 0.25 = 0.35.
        Assert.True(gem.StackOption(stacked));
        Assert.Equal(0.35f, gem.GetChance(), 3);
        // A gem of another option is refused and leaves the chance at 0.35.
        Assert.False(gem.StackOption(Gem(2, 0.5f, 1, 1)));
        Assert.Equal(0.35f, gem.GetChance(), 3);
        // A gem copied from another starts at the base chance 0.1, without the stacked amount.
        Assert.Equal(0.1f, new GemData(gem).GetChance(), 3);
    }
}
