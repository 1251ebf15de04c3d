/*
 * Exercises inventory screens through signals: starting a multi-sell, picking socket gems for
 * fusion, the slot-expansion popup, a timed tooltip, and a tutorial step tied to a finished
 * enhance. Popups are looked up in GameStaticData.cachePopups after a frame has run, and that
 * dictionary keeps each popup object for reuse.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.views.collect;
using UnityEngine;
using Xunit;

// Starting a multi-sell and picking socket gems to fuse.
[Collection("game")]
public class InventoryTests
{
    /// <summary>
    /// Fetches the signal instance of type T through GuildAccountRequestTests' helper.
    /// </summary>
    static T Signal<T>()
    {
        return GuildAccountRequestTests.Signal<T>();
    }

    // Starts a sale with the inventory (the widget its view would set) open or closed; returns the mask, if shown.
    static GameObject StartSale(bool inventoryOpen, out UIWidget inventory)
    {
        // The fresh widget stands in as statics.inventoryBound only for the dispatch and one
        // frame; the previous bound is then put back.
        GameStaticData statics = Service.Get<GameStaticData>();
        inventory = new GameObject("inventory").AddComponent<UIWidget>();
        inventory.gameObject.SetActive(inventoryOpen);
        UIWidget kept = statics.inventoryBound;
        statics.inventoryBound = inventory;
        Service.Get<SignalManager>().startMultiSellSignal.Dispatch(CollectType.EQUIPMENT);
        EngineLoop.RunFrame();
        statics.inventoryBound = kept;
        GameObject mask;
        statics.cachePopups.TryGetValue(typeof(SellItemMaskPopup), out mask);
        // A mask that was cached but is inactive counts as not shown.
        bool shown = mask != null && NGUITools.GetActive(mask);
        // The cached mask is hidden again so that a later call does not find it still up from this
        // one.
        if (shown) NGUITools.SetActive(mask, false);
        UnityEngine.Object.Destroy(inventory.gameObject);
        EngineLoop.RunFrame();
        // The inventory widget is already destroyed, but the caller can still compare its
        // Transform by reference.
        return shown ? mask : null;
    }

    [Fact]
    public void AMultiSellStartsAnEmptyListOfItsKindUnderAMaskOverTheInventory()
    {
        SocketGemTelvoDexager gems = Service.Get<SocketGemTelvoDexager>();
        MultiSellData sell = Service.Get<MultiSellData>();
        // Non-default values are planted here so the test can see the sale reset both the gem
        // state and the sell list.
        gems.SetSocketGemInventoryState(SocketGemInventoryState.UPGRADE);
        sell.sellList.Add(9);
        UIWidget inventory;
        GameObject mask = StartSale(true, out inventory);
        Assert.Equal(SocketGemInventoryState.NONE, gems.inventoryState);
        Assert.Equal(CollectType.EQUIPMENT, sell.collectType);
        Assert.Empty(sell.sellList);
        Assert.NotNull(mask);
        // The mask's hole is expected to anchor its left edge to the inventory widget passed in.
        Assert.Same(inventory.transform, mask.GetComponent<SellItemMaskPopup>().hole.leftAnchor.target);
    }

    [Fact]
    public void NoMaskOpensWhileTheInventoryIsClosed()
    {
        UIWidget inventory;
        Assert.Null(StartSale(false, out inventory));
    }

    [Fact]
    public void AFusionMaterialIsAddedOnceAndTheWholeListSent()
    {
        // The list is cleared after listening stops, so the picks made here do not carry into
        // other tests.
        List<int> picked = Service.Get<SocketGemTelvoDexager>().GetFusionMaterials();
        List<int[]> sent = new List<int[]>();
        Action<int[]> onUpdate = l => sent.Add(l);
        UpdateSocketGemFusionMaterialSignal update = Signal<UpdateSocketGemFusionMaterialSignal>();
        update.AddListener(onUpdate);
        // Three adds send three updates. The repeated 4 is not added again, so the second and
        // third updates both carry 4 and 6.
        Signal<AddSocketGemFusionMaterialSignal>().Dispatch(4);
        Signal<AddSocketGemFusionMaterialSignal>().Dispatch(6);
        Signal<AddSocketGemFusionMaterialSignal>().Dispatch(4);
        update.RemoveListener(onUpdate);
        picked.Clear();
        Assert.Equal(3, sent.Count);
        Assert.Equal(new[] { 4, 6 }, sent[1]);
        Assert.Equal(new[] { 4, 6 }, sent[2]);
    }

    [Fact]
    public void TheExpansionPopupOffersTheSlotProductOfItsKindAndClosesOnItsButton()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        rot.config.ShopConfig shop = Service.Get<ConfigManager>().GetShopConfig();
        Dictionary<string, rot.config.InventorySlotProduct> heroes = shop.heroSlotProducts, equipment = shop.equipmentSlotProducts;
        // Each kind gets a single product: heroes 5 slots for 50, equipment 10 slots for 80. The
        // saved dictionaries are restored before the assertions on labels that are already set.
        shop.heroSlotProducts = new Dictionary<string, rot.config.InventorySlotProduct> { { "1", new rot.config.InventorySlotProduct { id = 1, slots = 5, gem = 50 } } };
        shop.equipmentSlotProducts = new Dictionary<string, rot.config.InventorySlotProduct> { { "2", new rot.config.InventorySlotProduct { id = 2, slots = 10, gem = 80 } } };
        Signal<ShowInventoryExpansionPopupSignal>().Dispatch(CollectType.EQUIPMENT);
        EngineLoop.RunFrame();
        InventoryExpansionPopup popup = statics.cachePopups[typeof(InventoryExpansionPopup)].GetComponent<InventoryExpansionPopup>();
        Assert.True(NGUITools.GetActive(popup.gameObject));
        // The equipment dispatch shows product 2's "+10" slots and its "80" price.
        Assert.Equal("+10", popup.lb_slots.text);
        Assert.Equal("80", popup.lb_price.text);
        // The cached popup object is reused for the hero kind, and its labels switch to "+5" and
        // "50".
        Signal<ShowInventoryExpansionPopupSignal>().Dispatch(CollectType.HERO);
        EngineLoop.RunFrame();
        shop.heroSlotProducts = heroes;
        shop.equipmentSlotProducts = equipment;
        Assert.Equal("+5", popup.lb_slots.text);
        Assert.Equal("50", popup.lb_price.text);
        UICamera.Click(popup.btn_close);
        EngineLoop.RunFrame();
        Assert.False(NGUITools.GetActive(popup.gameObject));
    }

    [Fact]
    public void ATooltipShowsItsTextAndGoesAfterItsDuration()
    {
        GameObject anchor = new GameObject("card");
        // The tooltip has a duration of 0.5 and is anchored to a throwaway object.
        Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter("Sold out", new Vector3(0, 1, 0), anchor, 0.5f));
        EngineLoop.RunFrame();
        // Destroying the anchor after the tooltip is shown is not expected to close it.
        UnityEngine.Object.Destroy(anchor);
        EngineLoop.RunFrame();
        TooltipAtPosition tooltip = Service.Get<GameStaticData>().cachePopups[typeof(TooltipAtPosition)].GetComponent<TooltipAtPosition>();
        Assert.Equal("Sold out", tooltip.lb_content.text);
        Assert.True(NGUITools.GetActive(tooltip.gameObject));
        // The tooltip must still be up when the wait limit is 5, and gone when the limit is 30.
        Assert.False(UnityHost.Host.RunUntil(() => !NGUITools.GetActive(tooltip.gameObject), 5));
        Assert.True(UnityHost.Host.RunUntil(() => !NGUITools.GetActive(tooltip.gameObject), 30));
    }

    [Fact]
    public void AFinishedEnhanceMovesOnATutorialWaitingForIt()
    {
        TutorialManager tutorial = Service.Get<TutorialManager>();
        // The waiting key is saved and put back before the assertion, so the tutorial state stays
        // as it was for other tests.
        TutorialKey? kept = tutorial.waitingKey;
        tutorial.waitingKey = TutorialKey.EQUIPMENT_ENHANCE_SUCCESS;
        Signal<OnEnhanceProgressDoneSignal>().Dispatch();
        bool waiting = tutorial.IsInTutorial();
        tutorial.waitingKey = kept;
        Assert.False(waiting);
    }
}
