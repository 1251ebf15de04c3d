/*
 * Builds a special-treasure row by hand on an inactive GameObject, with child components for its
 * labels and sprites. It maps a two-pack premium table: weekly at 50 gems a day for 7 days,
 * monthly at 100 a day for 30. The row is shown per pack type, and its texts, mask and purchased
 * icon are read, with bought packs added to the gift box manager's list. Dispose clears that list,
 * restores the shipped table and destroys the row.
 */
using System;
using drataTo.Utils.Core;
using rot.command;
using rot.config;
using rot.main.giftbox;
using rot.main.telvodexager;
using rot.net;
using rot.net.model.send;
using UnityEngine;
using Xunit;

// A special-treasure (monthly gem pack) row: its gems and price, the buy, and the bought-pack masks.
[Collection("game")]
public class SpecialTreasureTests : IDisposable
{
    /// <summary>
    /// Field initializers run per test instance, so each test gets a fresh row object.
    /// </summary>
    readonly GiftBoxEventTelvoDexager packs = Service.Get<GiftBoxEventTelvoDexager>();
    readonly GameObject go = new GameObject("SpecialTreasureRow");
    readonly SpecialTreasurePopupItemView row;

    public SpecialTreasureTests(GameFixture game)
    {
        Service.Get<ConfigManager>().MapValue("ShopPremium", "{\"premiumProducts\": {"
            + "\"10090031\": {\"id\": 10090031, \"sku\": \"week\", \"priceLocalizationKey\": \"PRICE_W\"},"
            + "\"10090032\": {\"id\": 10090032, \"sku\": \"month\", \"priceLocalizationKey\": \"PRICE_M\"}},"
            + "\"productValues\": {\"10090031\": {\"id\": 10090031, \"dailyGem\": 50, \"duration\": 7, \"randomCouponId\": -1},"
            + "\"10090032\": {\"id\": 10090032, \"dailyGem\": 100, \"duration\": 30, \"randomCouponId\": -1}}}");
        // Fields are assigned while the object is inactive and it is activated afterwards, so the
        // component's Awake and OnEnable, deferred while inactive, see the fields filled.
        go.SetActive(false);
        row = go.AddComponent<SpecialTreasurePopupItemView>();
        row.lb_desc = Child<UILabel>();
        row.lb_gemReceive = Child<UILabel>();
        row.lb_cost = Child<UILabel>();
        row.lb_dayGems = Child<UILabel>();
        row.sp_mask = Child<UISprite>();
        row.sp_iconPurchased = Child<UISprite>();
        row.specialTreasureBonusRewardView = Child<SpecialTreasureBonusRewardView>();
        row.btn_buy = Child<UISprite>().gameObject;
        row.hotSprite = Child<UISprite>();
        row.saleSprite = Child<UISprite>();
        // The mask and the purchased icon start hidden, so the asserts on an unbought row test
        // what Show sets.
        row.sp_mask.gameObject.SetActive(false);
        row.sp_iconPurchased.gameObject.SetActive(false);
        go.SetActive(true);
    }

    public void Dispose()
    {
        packs.boughtMonthlyGems.Clear();
        Service.Get<ConfigManager>().MapValue("ShopPremium", Resources.Load<TextAsset>("Config/ShopPremium").text);
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
    }

    T Child<T>() where T : Component
    {
        GameObject child = new GameObject(typeof(T).Name);
        child.transform.parent = go.transform;
        return child.AddComponent<T>();
    }

    [Fact]
    public void AnUnboughtPackShowsItsGemsAndPriceAndBuysItsSku()
    {
        // Monthly: 100 gems a day over 30 days gives the expected 3000 in all, with the PRICE_M
        // text as the price.
        row.Show(TreasurePackType.Monthly);
        BuyIAPParameter bought = null;
        Action<BuyIAPParameter> listen = p => bought = p;
        Service.Get<SignalManager>().buyIAPSignal.AddListener(listen);
        UICamera.Click(row.btn_buy);
        Service.Get<SignalManager>().buyIAPSignal.RemoveListener(listen);
        Assert.Equal("100 gems a day", row.lb_dayGems.text);
        Assert.Equal("3000 gems in all", row.lb_gemReceive.text);
        Assert.Equal(Localization.Get("PRICE_M"), row.lb_cost.text);
        Assert.False(row.specialTreasureBonusRewardView.gameObject.activeSelf);
        Assert.False(row.sp_mask.gameObject.activeSelf);
        Assert.False(row.sp_iconPurchased.gameObject.activeSelf);
        Assert.Equal("month", bought.sku);
        Assert.Equal(IapActionSource.Special_Treasure, bought.source);
    }

    [Fact]
    public void ARunningPackMarksItsRowPurchasedWithItsDaysLeftAndMasksTheOtherButAnEndedOneCountsForNothing()
    {
        // A weekly pack with 5 days left. The monthly row is then expected to be masked at alpha
        // 160/255 with no icon, and the weekly row at 70/255 with the icon and a days-left text.
        packs.boughtMonthlyGems.Add(new BoughtMonthlyGem { productId = 10090031, remainingDays = 5 });
        row.Show(TreasurePackType.Monthly);
        float otherAlpha = row.sp_mask.alpha;
        bool otherIcon = row.sp_iconPurchased.gameObject.activeSelf;
        string otherCost = row.lb_cost.text;
        row.Show(TreasurePackType.Weekly);
        float boughtAlpha = row.sp_mask.alpha;
        bool boughtIcon = row.sp_iconPurchased.gameObject.activeSelf;
        string boughtCost = row.lb_cost.text;
        // With remainingDays equal to the 7-day duration, the cost text is expected to read
        // available-tomorrow instead of a day count.
        packs.boughtMonthlyGems[0].remainingDays = 7;
        row.Show(TreasurePackType.Weekly);
        string boughtTodayCost = row.lb_cost.text;
        // At 0 days the weekly row is expected to look unbought: mask and icon hidden, and the
        // PRICE_W price.
        packs.boughtMonthlyGems[0].remainingDays = 0;
        row.Show(TreasurePackType.Weekly);
        Assert.Equal(70 / 255f, boughtAlpha);
        Assert.True(boughtIcon);
        Assert.Equal(string.Format(LocalizationText.SPECIAL_TREASURE_PACK_DAY_LEFT, "5"), boughtCost);
        Assert.Equal(LocalizationText.SPECIAL_TREASURE_AVAILABLE_TOMORROW, boughtTodayCost);
        Assert.Equal(160 / 255f, otherAlpha);
        Assert.False(otherIcon);
        Assert.Equal(Localization.Get("PRICE_M"), otherCost);
        Assert.False(row.sp_mask.gameObject.activeSelf);
        Assert.False(row.sp_iconPurchased.gameObject.activeSelf);
        Assert.Equal(Localization.Get("PRICE_W"), row.lb_cost.text);
    }
}
