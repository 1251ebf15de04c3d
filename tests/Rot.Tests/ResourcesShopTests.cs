/*
 * Drives the resources shop popup through its signal and through the main screen's hero-shop
 * button, and reads the popup from the static data's popup cache. Tab switches are UI clicks on
 * the tab buttons. Shown runs frames and then collects label texts from the active cards.
 * Purchases are checked by counting BUY_ITEM requests on the fixture's game server before and
 * after a click, then reading the itemId parameter of the last one.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using UnityEngine;
using UnityHost;
using Xunit;

// The resources shop from its signal: each tab lists its table's products (gem packs, draw chests,
// merchant goods, special offers), and a merchant good bought with clovers sends its request; the draw tab's
// banners go round their previews and its equipment chest is bought.
[Collection("game")]
public class ResourcesShopTests
{
    /// <summary>
    /// The fixture's game server, whose recorded requests show what a click sent.
    /// </summary>
    readonly GameServer server;

    public ResourcesShopTests(GameFixture game)
    {
        server = game.server;
    }

    /// <summary>
    /// GetComponentsInChildren is called with true, so cards under inactive parents are found too.
    /// Only cards whose own object is active are kept, so cards switched off are left out.
    /// </summary>
    static string[] Shown<T>(Component tab, System.Func<T, UILabel> label) where T : Component
    {
        // Two frames are run before reading, so the tab's cards are in place when their labels are
        // collected.
        EngineLoop.RunFrame();
        EngineLoop.RunFrame();
        return tab.GetComponentsInChildren<T>(true).Where(c => c.gameObject.activeSelf).Select(c => label(c).text).ToArray();
    }

    [Fact]
    public void EachTabListsItsProductsAndAMerchantGoodIsBought()
    {
        Service.Get<SignalManager>().showResourcesShopPopupSignal.Dispatch();
        ResourcesShopPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(ResourcesShopPopup)].GetComponent<ResourcesShopPopup>();
        string[] gems = Shown<GemShopCardView>(popup.gemContainer, c => c.lbTitle);
        UICamera.Click(popup.btnGold.gameObject);
        string[] chests = Shown<NewDrawShopCardView>(popup.goldContainer, c => c.lbPrice);
        UICamera.Click(popup.btnKey.gameObject);
        // These are all the good cards, active or not, taken in child order. The later title and
        // stack assertion reads every one of them.
        KeyShopCardView[] goods = popup.keyContainer.GetComponentsInChildren<KeyShopCardView>(true);
        string[] prices = Shown<KeyShopCardView>(popup.keyContainer, c => c.lbPrice);
        // Counting before the click means requests from earlier tests or steps don't make the wait
        // below pass.
        int sent = server.Requests.Count(r => r.Command == "BUY_ITEM");
        // The second good is the one whose price reads "20icon_clover". Its request is expected to
        // carry item id 10010003.
        UICamera.Click(goods[1].buyBtn);
        // The count is polled rather than read once, so a request that only goes out after later
        // frames still counts.
        Assert.True(Host.RunUntil(() => server.Requests.Count(r => r.Command == "BUY_ITEM") > sent, 10));
        UICamera.Click(popup.btnSpecial.gameObject);
        string[] offers = Shown<SpecialShopCardView>(popup.specialContainer, c => c.lbPrice);
        Assert.Equal(2, gems.Length);
        Assert.Equal(new[] { "30", "20" }, chests);
        Assert.Equal(new[] { "10icon_gem", "20icon_clover" }, prices);
        Assert.Equal(new[] { "1000 gold|5 left today", "5 keys|0 left today" }, goods.Select(g => g.lbTitle.text + "|" + g.lbStack.text));
        Assert.Equal(new[] { Localization.Get("PRICE_W") }, offers);
        // After leaving the gem tab, its container is expected to be hidden.
        Assert.False(popup.gemContainer.gameObject.activeSelf);
        Assert.Equal(10010003, server.Requests.Last(r => r.Command == "BUY_ITEM").Params.GetInt("itemId"));
    }

    [Fact]
    public void TheMainScreensHeroShopButtonShowsTheDrawCards()
    {
        // Reuses a main screen that is already in the scene, and loads the main scene only when
        // none is found.
        MainScreenView main = Object.FindObjectOfType<MainScreenView>() ?? SceneLoadTests.Load<MainScreenView>(() => Service.Get<SignalManager>().loadMainSceneSignal.Dispatch());
        UICamera.Click(main.btn_shopHeroes.gameObject);
        ResourcesShopPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(ResourcesShopPopup)].GetComponent<ResourcesShopPopup>();
        string[] chests = Shown<NewDrawShopCardView>(popup.goldContainer, c => c.lbPrice);
        bool gems = popup.gemContainer.gameObject.activeSelf;
        // Both banners are stepped three times. The names are compared after sorting, so the
        // result does not depend on which preview a banner starts on.
        string[] heroes = Cycle(popup.goldContainer.GetComponentInChildren<HeroDrawShopAdView>());
        string[] items = Cycle(popup.goldContainer.GetComponentInChildren<EquipmentDrawShopAdView>());
        int sent = server.Requests.Count(r => r.Command == "BUY_ITEM");
        // The second draw chest card, whose buy request is expected to carry item id 60002.
        UICamera.Click(popup.goldContainer.GetComponentsInChildren<NewDrawShopCardView>()[1].btnBuy);
        Assert.True(Host.RunUntil(() => server.Requests.Count(r => r.Command == "BUY_ITEM") > sent, 10));
        popup.Hide();
        Assert.Equal(new[] { "30", "20" }, chests);
        Assert.True(popup.btnGold.value);
        Assert.False(gems);
        Assert.Equal(new[] { "HERO_KNIGHT", "HERO_ARCHER", "HERO_MAGE" }.Select(Localization.Get).OrderBy(n => n), heroes.OrderBy(n => n));
        Assert.Equal(new[] { "EQUIPMENT_SWORD", "EQUIPMENT_ARMOR", "EQUIPMENT_RING" }.Select(Localization.Get).OrderBy(n => n), items.OrderBy(n => n));
        Assert.Equal(60002, server.Requests.Last(r => r.Command == "BUY_ITEM").Params.GetInt("itemId"));
    }

    // The names a banner shows as its next button goes once round its previews.
    static string[] Cycle(DrawShopAdView banner)
    {
        // Each step clicks next before reading the name, so the first name read is the one after
        // the starting preview.
        return Enumerable.Range(0, 3).Select(i => { UICamera.Click(banner.btnNext); return banner.lb_Name.text; }).ToArray();
    }
}
