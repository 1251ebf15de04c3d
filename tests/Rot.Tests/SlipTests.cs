/*
 * Checks single views, popups and config tables, each built by dispatching its show signal or by
 * adding its component to a fresh GameObject. For the hand-built views, the labels and sprites are
 * child components. Most tests read results into locals and then restore shared state before
 * asserting: config tables are remapped from Resources, user collections are cleaned and manager
 * selections reset. Created objects are destroyed the same way, so a failed assert leaves the
 * shared game as it was.
 */
using System;
using drataTo.Utils.Core;
using rot.config;
using rot.main.guild;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// Plain slips of single views and tables: each job gives the result its callers expect.
[Collection("game")]
public class SlipTests
{
    /// <summary>
    /// Creates a child GameObject named after T under parent and returns the new component. It
    /// fills view fields that a prefab would otherwise set.
    /// </summary>
    static T Child<T>(GameObject parent) where T : Component
    {
        GameObject child = new GameObject(typeof(T).Name);
        child.transform.parent = parent.transform;
        return child.AddComponent<T>();
    }

    [Fact]
    public void TheGuildFlagChoiceMarksTheCurrentFlagOnOpenAndConfirmsIt()
    {
        SignalManager signals = Service.Get<SignalManager>();
        signals.showChooseGuildFlagPopupSignal.Dispatch(2);
        EngineLoop.RunFrame();
        ChooseGuildFlagPopup popup = UnityEngine.Object.FindObjectOfType<ChooseGuildFlagPopup>();
        // Inactive children are searched too, so the effect is found even when hidden and its
        // active flag can be read.
        bool marked = popup.GetComponentInChildren<ParticleRunAroundFx>(true).gameObject.activeSelf;
        int confirmed = -1;
        Action<int> listen = id => confirmed = id;
        signals.changeGuildFlagIdSignal.AddListener(listen);
        // With no other pick, confirming is expected to send the flag id the popup opened with, 2.
        UICamera.Click(popup.btn_confirm);
        signals.changeGuildFlagIdSignal.RemoveListener(listen);
        Assert.True(marked);
        Assert.Equal(2, confirmed);
    }

    [Fact]
    public void AGuildColourPickMovesTheMarker()
    {
        GameObject go = new GameObject("Colour");
        GuildCreationFlagColorSelection blue = go.AddComponent<GuildCreationFlagColorSelection>();
        blue.color = GuildFlagColorType.blue;
        blue.selected = new GameObject("selected");
        EngineLoop.RunFrame();
        ChangeGuildFlagColorSignal pick = SessionStateTests.Signal<ChangeGuildFlagColorSignal>();
        // Picking green through the signal is expected to clear blue's marker. Clicking the blue
        // object then sets it again.
        pick.Dispatch(GuildFlagColorType.green);
        bool afterGreen = blue.selected.activeSelf;
        UICamera.Click(go);
        bool afterBlue = blue.selected.activeSelf;
        UnityEngine.Object.Destroy(go);
        UnityEngine.Object.Destroy(blue.selected);
        // Destroy takes effect at the end of a frame, so one frame is run before the asserts.
        EngineLoop.RunFrame();
        Assert.False(afterGreen);
        Assert.True(afterBlue);
    }

    [Fact]
    public void TheArenaKeyInfoCountsTheArenaKeyPurchases()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        // Two merchant products are mapped, with limits 3 and 5. The info text is expected to
        // count against 3, the limit of 10010005.
        configs.MapValue("ShopMerchant", "{\"merchantProducts\": {\"10010005\": {\"maxPurchase\": 3}, \"10010006\": {\"maxPurchase\": 5}}}");
        GameObject anchor = new GameObject("keyIcon");
        Service.Get<SignalManager>().showKeyRecoveryInfoSignal.Dispatch(UserData.KeyCode.Pvp, anchor.transform);
        KeyRecoveryInfoPopup popup = UnityEngine.Object.FindObjectOfType<KeyRecoveryInfoPopup>();
        string text = popup.lb_currentTime.text;
        popup.Hide();
        configs.MapValue("ShopMerchant", Resources.Load<TextAsset>("Config/ShopMerchant").text);
        UnityEngine.Object.Destroy(anchor);
        Assert.Contains(LocalizationText.NUMBER_OF_THE_PURCHASED + ": 3/3", text);
    }

    [Fact]
    public void AMateMemberShowsTheHerosName()
    {
        GameObject go = new GameObject("MateMember");
        MateMemberView member = go.AddComponent<MateMemberView>();
        member.name = Child<UILabel>(go);
        member.star = Child<UISprite>(go);
        member.splash = new GameObject("splash");
        member.splash.transform.parent = go.transform;
        member.Show(1);
        string name = member.name.text;
        UnityEngine.Object.Destroy(go);
        Assert.Equal(Utils.GetHeroFullName(1), name);
    }

    [Fact]
    public void TheShippedCombineScrollRowsServeAGradeOneHeroAndOneMatch()
    {
        HeroCombineManager combine = Service.Get<HeroCombineManager>();
        UserCollectData collect = Service.Get<UserCollectData>();
        int first = combine.GetFirstHero(), scroll = combine.GetCombineScroll();
        // A scroll with collect id 9600 and config id 1 is added so the manager can select it. The
        // expected results are 2 stars, 10 required, a 20 percent discount and no five-star
        // results for scroll 1.
        collect.combineScroll["9600"] = new CombineScrollCollectData { collectID = 9600, ID = 1, quantity = 10 };
        combine.SetFirstHero(1);
        combine.SetCombineScroll(9600);
        int star = combine.GetCombineResultStar(), require = combine.GetScollRequire(), discount = combine.GetScrollDiscountPercent();
        int fiveStar = Service.Get<ConfigManager>().GetCombineScrollConfig().GetCombineScrollInfo(1).GetResultId(5).Count;
        collect.combineScroll.Remove("9600");
        combine.SetFirstHero(first);
        combine.SetCombineScroll(scroll);
        Assert.Equal(2, star);
        Assert.Equal(10, require);
        Assert.Equal(20, discount);
        Assert.Equal(0, fiveStar);
    }

    [Fact]
    public void RefilledRewardLinesShowEveryLineInUse()
    {
        GameObject go = new GameObject("Chest");
        GrandRewardLineView[] lines = new GrandRewardLineView[3];
        for (int i = 0; i < lines.Length; i++)
            lines[i] = new GrandRewardLineView { container = Child<UIWidget>(go), rewardInfo = Child<UILabel>(go), rewardIcon = Child<UISprite>(go) };
        GrandRewardDisplay.SetDataForEachLine(GrandRewardState.FutureReward, ref lines, new QuestSeriesRewardStats { gold = 100 });
        GrandRewardDisplay.SetDataForEachLine(GrandRewardState.FutureReward, ref lines, new QuestSeriesRewardStats { gem = 5, gold = 200 });
        bool[] shown = Array.ConvertAll(lines, l => l.container.gameObject.activeSelf);
        string gold = lines[1].rewardInfo.text;
        SerialMainquestChestInfo info = go.AddComponent<SerialMainquestChestInfo>();
        info.rewardTable = Child<UITable>(go);
        info.grandRewardList = lines;
        // The chest info refills the same lines, first with one item, then with an item and a
        // scroll. The third line is expected to end hidden.
        info.SetInfo(new QuestSeriesRewardStats { itemId = 1, itemQuantity = 1 }, go);
        info.SetInfo(new QuestSeriesRewardStats { itemId = 1, itemQuantity = 2, scrollId = 1, scrollQuantity = 3 }, go);
        bool[] chestShown = Array.ConvertAll(lines, l => l.container.gameObject.activeSelf);
        UnityEngine.Object.Destroy(go);
        Assert.Equal(new[] { true, true, false }, shown);
        Assert.Equal(LocalizationText.X + 200, gold);
        Assert.Equal(new[] { true, true, false }, chestShown);
    }

    [Fact]
    public void AnotherBorrowableHeroInAHiddenCellShowsTheCell()
    {
        GameObject go = new GameObject("GuildBorrowItem");
        // The object starts inactive and Hide runs first, so the assert shows that Show
        // reactivates a hidden cell.
        go.SetActive(false);
        GuildBorrowItemView item = go.AddComponent<GuildBorrowItemView>();
        item.heroIcon = go.AddComponent<UISprite>();
        item.starIcon = Child<UISprite>(go);
        item.lbCoin = Child<UILabel>(go);
        item.lbName = Child<UILabel>(go);
        item.lbOwner = Child<UILabel>(go);
        item.lbLevel = Child<UILabel>(go);
        item.lbEnhance = Child<UILabel>(go);
        item.Hide();
        item.Show(new GuildBorrowItemData { collectData = new HeroCollectData { collectID = 77, ID = 1, lv = 5 }, ownerName = "Bob", price = 12 });
        bool shown = go.activeSelf;
        UnityEngine.Object.Destroy(go);
        Assert.True(shown);
    }

    [Fact]
    public void TheReviveOfferTimesOutAgainWhenShownAgain()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        // The VIP table is remapped to a single privilege row keyed by the user's current VIP
        // level.
        configs.MapValue("VipConfig", "{\"privileges\": {\"" + Service.Get<UserData>().GetVipLevel() + "\": {\"maxDungeonRetryTime\": 3}}}");
        rot.main.signals.PopupReviveSignal show = SessionStateTests.Signal<rot.main.signals.PopupReviveSignal>();
        show.Dispatch();
        ReviveSelectionView popup = UnityEngine.Object.FindObjectOfType<ReviveSelectionView>();
        // Twelve one-second frames are expected to outlast the revive countdown. The second
        // dispatch must restart it, since another twelve are expected to time the popup out again.
        for (int i = 0; i < 12; i++) EngineLoop.RunFrame(1f);
        bool firstTimedOut = !popup.gameObject.activeSelf;
        show.Dispatch();
        bool open = popup.gameObject.activeSelf;
        for (int i = 0; i < 12; i++) EngineLoop.RunFrame(1f);
        bool timedOut = !popup.gameObject.activeSelf;
        configs.MapValue("VipConfig", Resources.Load<TextAsset>("Config/VipConfig").text);
        popup.Hide();
        Assert.True(firstTimedOut);
        Assert.True(open);
        Assert.True(timedOut);
    }

    [Fact]
    public void TappingARewardCardPicksItAndMarksIt()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        configs.MapValue("RewardSelectorConfig", "{\"resourceSelectors\": {\"1\": {\"id\": 1, \"type\": \"Resource\"}},"
            + "\"resourceRewardGroups\": {\"reward_102\": {\"id\": \"reward_102\", \"groupId\": 10, \"type\": \"Scroll\", \"configId\": 1, \"quantity\": 2}}}");
        RewardSelectorManager picked = Service.Get<RewardSelectorManager>();
        ResourceSelectorInventoryItemView card = NGUITools.AddChild(new GameObject("Selector"), Resources.Load<GameObject>("GUIPrefabs/RewardSelector/ResourceSelectorInventoryItemView")).GetComponent<ResourceSelectorInventoryItemView>();
        // The card is shown with entry reward_102 converted to collect data. A click is expected
        // to make reward_102 the manager's target and, after RefreshSelect, show the select
        // marker.
        card.Show(RewardSelectorTools.ConvertResourceInfoToCollectData(configs.GetRewardSelectorConfig().GetReward("reward_102")));
        UICamera.Click(card.gameObject);
        string target = picked.GetTargetReward();
        card.RefreshSelect();
        bool marked = card.select.activeSelf;
        // The target is reset so later tests start with no pick.
        picked.ResetTargetReward();
        configs.MapValue("RewardSelectorConfig", Resources.Load<TextAsset>("Config/RewardSelectorConfig").text);
        UnityEngine.Object.Destroy(card.transform.parent.gameObject);
        Assert.Equal("reward_102", target);
        Assert.True(marked);
    }

    [Fact]
    public void ABonusStatShowsOneColourTag()
    {
        GameObject go = new GameObject("Stat");
        StatView stat = go.AddComponent<StatView>();
        stat.tittle = Child<UILabel>(go);
        stat.value = Child<UILabel>(go);
        // A MINUS transfer with bonus 5 is expected to render 80, then -5 inside the configured
        // bonus colour tag, closed by [-].
        stat.Show("DEF", 80, 5, StatTransferType.MINUS);
        string text = stat.value.text;
        UnityEngine.Object.Destroy(go);
        string color = ScriptableObjectData.textColorTools.bonusStatsColor.color;
        Assert.Equal("80([" + color + "]-5[-])", text);
    }
}
