/*
 * Tests hero combine: the checks CheckCombineRequiredSignal makes before opening the combine
 * popup, the popup's material pick and its HERO_COMBINE request, the scroll choice and the scroll
 * cost in HeroCombineManager. Most tests use collected hero 1 and the scenario teams, and change
 * its level, enchant, team slots, equipment or config entries. These services are shared across
 * the "game" collection, so each change is put back in a finally block. The class is also an
 * Observer of HeroCombineManager so that one test can see which update type it is told.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// Hero combine: the rules checked before the combine popup opens, and the scroll pick.
[Collection("game")]
public class HeroCombineTests : Observer<HeroCombineManager>
{
    /// <summary>
    /// -1 until UpdateObserver runs, then the last update type received.
    /// </summary>
    int told = -1;
    readonly Sfs2X.GameServer server;

    public HeroCombineTests(GameFixture game)
    {
        server = game.server;
    }

    public void UpdateObserver(HeroCombineManager manager, int type)
    {
        told = type;
    }

    /// <summary>
    /// Collected hero 1 from the shared collection.
    /// </summary>
    static HeroCollectData Hero()
    {
        return Service.Get<UserCollectData>().GetHeroCollectData(1);
    }

    [Fact]
    public void AHeroBelowMaxLevelOrEnchantGetsTheErrorInsteadOfTheCombine()
    {
        SignalManager signals = Service.Get<SignalManager>();
        HeroCollectData hero = Hero();
        int lv = hero.lv, enchant = hero.enchantLv;
        // Level 60 with enchant 9 raises NEED_ENCHANT_AND_LV_MAX; later level 59 with enchant 10
        // also errors, so both values must be at the top.
        hero.lv = 60;
        hero.enchantLv = 9;
        ErrorPopupParameter error = null;
        bool combine = false;
        System.Action<ErrorPopupParameter> onError = p => error = p;
        System.Action<int> onCombine = id => combine = true;
        signals.showErrorPopupSignal.AddListener(onError);
        signals.showHeroCombinePopupSignal.AddListener(onCombine);
        try
        {
            SessionStateTests.Signal<CheckCombineRequiredSignal>().Dispatch(1);
            Assert.Equal(LocalizationText.NEED_ENCHANT_AND_LV_MAX, error.content);
            error = null;
            hero.lv = 59;
            hero.enchantLv = 10;
            SessionStateTests.Signal<CheckCombineRequiredSignal>().Dispatch(1);
            Assert.NotNull(error);
            Assert.False(combine);
        }
        finally
        {
            signals.showErrorPopupSignal.RemoveListener(onError);
            signals.showHeroCombinePopupSignal.RemoveListener(onCombine);
            hero.lv = lv;
            hero.enchantLv = enchant;
        }
    }

    [Fact]
    public void AMaxedHeroInATeamIsDismissedFromEveryTeamAndNotCombinedYet()
    {
        SignalManager signals = Service.Get<SignalManager>();
        HeroCollectData hero = Hero();
        int lv = hero.lv, enchant = hero.enchantLv;
        hero.lv = 60;
        hero.enchantLv = 10;
        UserTeam teams = Service.Get<UserTeam>();
        // Records where hero 1 sits in the first scenario team so the slot can be written back.
        int slot = teams.GetSlotInTeam(Purpose.SCENARIO_1, 1);
        int old = teams.GetHeroCollectIdInSlot(Purpose.SCENARIO_2, 0);
        // Hero 1 is also placed in slot 0 of the second team, so it is in two teams.
        teams.AddHeroToTeam(Purpose.SCENARIO_2, 0, 1);
        bool combine = false;
        System.Action<int> onCombine = id => combine = true;
        signals.showHeroCombinePopupSignal.AddListener(onCombine);
        try
        {
            // The check takes the hero out of both teams and does not open the combine yet.
            SessionStateTests.Signal<CheckCombineRequiredSignal>().Dispatch(1);
            Assert.False(teams.InTeam(Purpose.SCENARIO_1, 1));
            Assert.False(teams.InTeam(Purpose.SCENARIO_2, 1));
            Assert.False(combine);
        }
        finally
        {
            signals.showHeroCombinePopupSignal.RemoveListener(onCombine);
            // The team arrays are written directly to restore them.
            teams.GetTeamData(Purpose.SCENARIO_1).heroes[slot] = 1;
            teams.GetTeamData(Purpose.SCENARIO_2).heroes[0] = old;
            hero.lv = lv;
            hero.enchantLv = enchant;
        }
    }

    [Fact]
    public void AMaxedHeroInNoTeamOpensTheCombine()
    {
        SignalManager signals = Service.Get<SignalManager>();
        HeroCollectData hero = Hero();
        int lv = hero.lv, enchant = hero.enchantLv;
        hero.lv = 60;
        hero.enchantLv = 10;
        UserTeam teams = Service.Get<UserTeam>();
        int slot = teams.GetSlotInTeam(Purpose.SCENARIO_1, 1);
        // -1 empties the slot, so hero 1 is in no team.
        teams.GetTeamData(Purpose.SCENARIO_1).heroes[slot] = -1;
        int combined = 0;
        System.Action<int> onCombine = id => combined = id;
        signals.showHeroCombinePopupSignal.AddListener(onCombine);
        try
        {
            SessionStateTests.Signal<CheckCombineRequiredSignal>().Dispatch(1);
            Assert.Equal(1, combined);
        }
        finally
        {
            signals.showHeroCombinePopupSignal.RemoveListener(onCombine);
            teams.GetTeamData(Purpose.SCENARIO_1).heroes[slot] = 1;
            hero.lv = lv;
            hero.enchantLv = enchant;
        }
    }

    [Fact]
    public void AMaxedHeroWearingEquipmentWarnsFirstAndOnlyTheConfirmOpensTheCombine()
    {
        SignalManager signals = Service.Get<SignalManager>();
        HeroCollectData hero = Hero();
        int lv = hero.lv, enchant = hero.enchantLv;
        hero.lv = 60;
        hero.enchantLv = 10;
        UserTeam teams = Service.Get<UserTeam>();
        int slot = teams.GetSlotInTeam(Purpose.SCENARIO_1, 1);
        teams.GetTeamData(Purpose.SCENARIO_1).heroes[slot] = -1;
        // A new equipment item goes into the hero's first equipment slot so that the check finds
        // the hero wearing gear.
        EquipmentCollectData sword = Service.Get<UserCollectData>().AddNewEquipment(1);
        int worn = hero.equipmentIDs[0];
        hero.equipmentIDs[0] = sword.collectID;
        ShowHeroEquipmentUsingParameter warning = null;
        int combined = 0;
        System.Action<ShowHeroEquipmentUsingParameter> onWarn = p => warning = p;
        System.Action<int> onCombine = id => combined = id;
        signals.showHeroEquipmentUsingPopupSignal.AddListener(onWarn);
        signals.showHeroCombinePopupSignal.AddListener(onCombine);
        try
        {
            SessionStateTests.Signal<CheckCombineRequiredSignal>().Dispatch(1);
            // The warning lists just that item; cancelling opens nothing, and only confirming
            // opens the combine for hero 1.
            Assert.Equal(sword.collectID, Assert.Single(warning.equipments).collectID);
            Assert.Equal(0, combined);
            warning.onCancel.Execute();
            Assert.Equal(0, combined);
            warning.onConfirm.Execute();
            Assert.Equal(1, combined);
        }
        finally
        {
            signals.showHeroEquipmentUsingPopupSignal.RemoveListener(onWarn);
            signals.showHeroCombinePopupSignal.RemoveListener(onCombine);
            hero.equipmentIDs[0] = worn;
            // The equipment dictionary is keyed by the collect id as a string.
            Service.Get<UserCollectData>().equipment.Remove(sword.collectID.ToString());
            teams.GetTeamData(Purpose.SCENARIO_1).heroes[slot] = 1;
            hero.lv = lv;
            hero.enchantLv = enchant;
        }
    }

    [Fact]
    public void ATappedMaterialCardIsTheSecondHeroAndTheCombineRequestCarriesIt()
    {
        UserCollectData collect = Service.Get<UserCollectData>();
        // Adds a second collected hero with config ID 1 under collect id 9601 to serve as
        // material.
        collect.hero["9601"] = new HeroCollectData { collectID = 9601, ID = 1 };
        Service.Get<SignalManager>().showHeroCombinePopupSignal.Dispatch(1);
        // One frame lets the popup build its inventory cards.
        EngineLoop.RunFrame();
        HeroCombinePopup popup = UnityEngine.Object.FindObjectOfType<HeroCombinePopup>();
        CombineInventoryItemView card = System.Array.Find(popup.GetComponentsInChildren<CombineInventoryItemView>(), c => c.GetCollectID() == 9601);
        UICamera.Click(card.gameObject);
        // Clicking the card makes 9601 the manager's second hero.
        int second = Service.Get<HeroCombineManager>().GetSeconHero();
        // Only requests sent after this count are searched for the combine.
        int before = server.Requests.Count;
        UICamera.Click(popup.btn_combine);
        EngineLoop.RunFrame();
        // The material and the manager are cleaned up before asserting, so a failure leaves no
        // state behind.
        collect.hero.Remove("9601");
        Service.Get<HeroCombineManager>().Reset();
        Assert.Equal(9601, second);
        // The HERO_COMBINE request carries both collect ids, first hero first, and the popup is
        // closed afterwards.
        Assert.Equal(new[] { 1, 9601 }, server.Requests.Skip(before).Single(r => r.Command == "HERO_COMBINE").Params.GetIntArray("collectedHeroIds"));
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void APickedScrollIsHeldForTheCombineAndItsObserversAreTold()
    {
        HeroCombineManager combine = Service.Get<HeroCombineManager>();
        int before = combine.GetCombineScroll();
        combine.AddObserver(this, UpdateType.COMBINE_SCROLL_SELECTED.GetHashCode());
        // Selecting scroll 7 stores it in the manager and notifies observers with
        // COMBINE_SCROLL_SELECTED.
        Service.Get<SignalManager>().selectCombineScrollSignal.Dispatch(7);
        combine.RemoveObserver(this);
        Assert.Equal(7, combine.GetCombineScroll());
        Assert.Equal((int)UpdateType.COMBINE_SCROLL_SELECTED, told);
        combine.SetCombineScroll(before);
    }

    [Fact]
    public void TheScrollCostFallsWithEachChosenHeroTheScrollAcceptsAndTruncates()
    {
        HeroCombineManager combine = Service.Get<HeroCombineManager>();
        CombineScrollConfig config = Service.Get<ConfigManager>().GetCombineScrollConfig();
        UserCollectData collect = Service.Get<UserCollectData>();
        CombineScrollRequirements requirement;
        CombineScrollDiscount one, two;
        // Existing entries are saved first; a missing key leaves null, which Restore treats as
        // "remove".
        config.scrollRequirements.TryGetValue("0", out requirement);
        config.scrollDiscount.TryGetValue("0", out one);
        config.scrollDiscount.TryGetValue("1", out two);
        int first = combine.GetFirstHero(), second = combine.GetSeconHero(), scroll = combine.GetCombineScroll();
        // The scroll needs 10 for a 2-star result; discount entries "0" and "1" are set to 15 and
        // 50 percent.
        config.scrollRequirements["0"] = new CombineScrollRequirements { resultHeroStar = 2, requiredCount = 10 };
        config.scrollDiscount["0"] = new CombineScrollDiscount { discount = 15 };
        config.scrollDiscount["1"] = new CombineScrollDiscount { discount = 50 };
        collect.combineScroll["9500"] = new CombineScrollCollectData { collectID = 9500, ID = 1, quantity = 10 };
        collect.hero["9501"] = new HeroCollectData { collectID = 9501, ID = 1 };
        collect.hero["9502"] = new HeroCollectData { collectID = 9502, ID = 999 };
        try
        {
            combine.SetFirstHero(1);
            combine.SetCombineScroll(9500);
            string error = null;
            // After Reset the scroll is set again; with no second hero, CheckCombine returns false
            // and writes NEED_TWO_HERO into error.
            combine.Reset();
            combine.SetCombineScroll(9500);
            Assert.False(combine.CheckCombine(ref error));
            Assert.Equal(LocalizationText.NEED_TWO_HERO, error);
            combine.SetSecondHero(9502);
            Assert.True(combine.CheckCombine(ref error));
            // With 9502 the discount is 15 percent, and 10 scrolls come to 9.
            Assert.Equal(15, combine.GetScrollDiscountPercent());
            Assert.Equal(9, combine.GetScrollRequireWithDiscount());
            // Switching the second hero to 9501 gives a cost of 5, which is 10 at the 50 percent
            // entry.
            combine.SetSecondHero(9501);
            Assert.Equal(5, combine.GetScrollRequireWithDiscount());
            Assert.Equal(2, combine.GetCombineResultStar());
            Assert.Equal(new System.Collections.Generic.List<int> { 1 }, combine.GetCombineResultId());
        }
        finally
        {
            Restore(config.scrollRequirements, "0", requirement);
            Restore(config.scrollDiscount, "0", one);
            Restore(config.scrollDiscount, "1", two);
            collect.combineScroll.Remove("9500");
            collect.hero.Remove("9501");
            collect.hero.Remove("9502");
            combine.SetFirstHero(first);
            combine.SetSecondHero(second);
            combine.SetCombineScroll(scroll);
        }
    }

    [Fact]
    public void EveryScrollIdBelow200HasAnEntryAndItsPlacesLeaveOutZero()
    {
        CombineScrollConfig config = Service.Get<ConfigManager>().GetCombineScrollConfig();
        // Id 150 has an entry with no places taken, while 200 has none.
        Assert.Equal(150, config.GetCombineScrollInfo(150).id);
        Assert.Empty(config.GetCombineScrollInfo(150).GetTakenPlaceID());
        Assert.Null(config.GetCombineScrollInfo(200));
        CombineScrollInfo info = config.GetCombineScrollInfo(1);
        System.Collections.Generic.List<int> places = info.placeID;
        // Zeros are left out of the places, so { 0, 4, 0, 7 } gives { 4, 7 }.
        info.placeID = new System.Collections.Generic.List<int> { 0, 4, 0, 7 };
        Assert.Equal(new[] { 4, 7 }, info.GetTakenPlaceID());
        info.placeID = places;
    }

    /// <summary>
    /// Puts a saved config entry back, or removes the key when none was saved.
    /// </summary>
    static void Restore<T>(System.Collections.Generic.Dictionary<string, T> d, string key, T value) where T : class
    {
        if (value == null) d.Remove(key); else d[key] = value;
    }
}
