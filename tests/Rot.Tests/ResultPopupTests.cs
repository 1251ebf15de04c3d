/*
 * Opens result and confirm popups through their signals or managers and taps their buttons with
 * UICamera.Click. Each test then checks what the popup shows, which request reaches the fixture's
 * game server, and what state changes. Any user, collection or team data a test overwrites is
 * saved first and put back afterwards, mostly in finally blocks, because the "game" collection
 * shares one state across test classes. Claim imitates a mailbox claim: it sends the read-message
 * signal and answers it with a hand-built reply.
 */
using System.Collections.Generic;
using System.Linq;
using drataTo.Utils.Core;
using rot.config;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.views.collect;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using UnityEngine;
using Xunit;

// The popups that show a result or ask before a sale, a buy or a combine, and run what the caller gave them.
[Collection("game")]
public class ResultPopupTests
{
    readonly GameServer server;

    public ResultPopupTests(GameFixture game)
    {
        server = game.server;
    }

    /// <summary>
    /// The assertion makes a missing or hidden popup fail here, rather than at a later field
    /// access.
    /// </summary>
    static T Shown<T>() where T : BasePopup
    {
        T popup = UnityEngine.Object.FindObjectOfType<T>();
        Assert.True(popup != null && popup.gameObject.activeSelf);
        return popup;
    }

    [Fact]
    public void TheMineRecordKeysShowAndOkClaimsTheRecords()
    {
        UserData user = Service.Get<UserData>();
        MiningData saved = user.miningData;
        int key = user.offlineModeKey;
        MineDefenseRecord record = new MineDefenseRecord { id = 21 };
        user.miningData = new MiningData { defenseRecords = new[] { record } };
        // Sending the read request and then reporting it collected with (1, 6) is expected to open
        // the result popup showing the configured key bonus. After OK, the user's key count is
        // expected to equal the 6 passed here.
        Service.Get<MiningReadDefenseRecordManager>().SendReadRecord(new List<MineDefenseRecord> { record });
        Service.Get<MiningReadDefenseRecordManager>().Collected(1, 6);
        ReadOMRecordResultPopup popup = Shown<ReadOMRecordResultPopup>();
        string keys = popup.lb_key.text;
        // Read before OK, to show the record is claimed by the button and not by opening the
        // popup.
        bool claimedBeforeOk = record.isClaimed;
        UICamera.Click(popup.btn_ok);
        int keyAfter = user.offlineModeKey;
        user.miningData = saved;
        user.SetOfflineModeKey(key);
        Assert.Equal(Service.Get<ConfigManager>().GetConstantConfig().offlineModeKeyBonusForReadingDefenseLog.ToString(), keys);
        Assert.False(claimedBeforeOk);
        Assert.True(record.isClaimed);
        Assert.Equal(6, keyAfter);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void AnEquipmentIsShownAndBoughtWithItsReplyAwaitedUnderTheProductId()
    {
        UserData user = Service.Get<UserData>();
        int gem = user.gem;
        user.gem = 0;
        // The caller's reply signal is expected to end up in WaitResponseShopData with the product
        // id 80 as its cookie, so the purchase reply can be routed back to this caller.
        Signal<ISFSObject> reply = new Signal<ISFSObject>();
        Service.Get<SignalManager>().showEquipmentBuyConfirmPopupSignal.Dispatch(new ShopItemProductInfo { id = 80, configId = 1, gp = 40 }, reply);
        EquipmentBuyConfirmPopup popup = Shown<EquipmentBuyConfirmPopup>();
        int before = server.Requests.Count;
        UICamera.Click(popup.buyBtn);
        EngineLoop.RunFrame();
        user.gem = gem;
        Assert.Equal(Utils.GetEquipmentName(new EquipmentConfigId(1)), popup.lb_name.text);
        // Skip limits the search to requests sent after the click. Single fails on zero matches
        // and on several.
        Assert.Equal(80, server.Requests.Skip(before).Single(r => r.Command == "BUY_ITEM").Params.GetInt("itemId"));
        Assert.Same(reply, WaitResponseShopData.Instance.signal);
        Assert.Equal(80, WaitResponseShopData.Instance.cookie);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void ConfirmingAMultiSaleOfEquipmentSendsThePickedIdsAndCancelEndsIt()
    {
        UserCollectData collection = Service.Get<UserCollectData>();
        EquipmentCollectData sword = collection.AddNewEquipment(1);
        MultiSellData sale = Service.Get<MultiSellData>();
        // A fresh equipment sell list holding only the new sword, so the confirm popup should show
        // exactly one icon.
        sale.NewSellList(CollectType.EQUIPMENT);
        sale.sellList.Add(sword.collectID);
        Service.Get<SignalManager>().showMultiSellConfirmPopupSignal.Dispatch();
        MultiSellConfirmPopup popup = Shown<MultiSellConfirmPopup>();
        bool oneIcon = popup.icons[0].gameObject.activeSelf && !popup.icons[1].gameObject.activeSelf;
        int before = server.Requests.Count;
        UICamera.Click(popup.btn_confirm);
        EngineLoop.RunFrame();
        GameServer.Request sold = server.Requests.Skip(before).Single(r => r.Command == "EQUIPMENT_SELL");
        // The popup is reopened to try cancel, which is expected to leave the sell list empty.
        Service.Get<SignalManager>().showMultiSellConfirmPopupSignal.Dispatch();
        UICamera.Click(popup.btn_cancel);
        int left = sale.SellListCount();
        // The collection is keyed by the collect id as a string.
        collection.equipment.Remove(sword.collectID.ToString());
        Assert.True(oneIcon);
        Assert.Equal(new[] { sword.collectID }, sold.Params.GetIntArray("collectedEquipmentIds"));
        Assert.Equal(0, left);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void AHeroWearingEquipmentIsWarnedThenCombinedWithThePickedMaterial()
    {
        UserCollectData collection = Service.Get<UserCollectData>();
        HeroCollectData hero = collection.GetHeroCollectData(1);
        int lv = hero.lv, enchant = hero.enchantLv, worn = hero.equipmentIDs[0];
        // The hero is raised to level 60 and enchant 10 for the combine check. The original values
        // are put back in finally.
        hero.lv = 60;
        hero.enchantLv = 10;
        UserTeam teams = Service.Get<UserTeam>();
        int slot = teams.GetSlotInTeam(Purpose.SCENARIO_1, 1);
        // The hero is taken out of its SCENARIO_1 slot, and finally puts hero id 1 back into that
        // slot.
        teams.GetTeamData(Purpose.SCENARIO_1).heroes[slot] = -1;
        EquipmentCollectData sword = collection.AddNewEquipment(1);
        // Wearing the new sword is what should make the warning popup come up before the combine
        // popup.
        hero.equipmentIDs[0] = sword.collectID;
        try
        {
            SessionStateTests.Signal<CheckCombineRequiredSignal>().Dispatch(1);
            HeroEquipmentUsingPopup warning = Shown<HeroEquipmentUsingPopup>();
            Assert.Equal(LocalizationText.IF_YOU_COMBINE_HERO, warning.lb_content.text);
            Assert.True(warning.icons[0].gameObject.activeSelf && !warning.icons[1].gameObject.activeSelf);
            UICamera.Click(warning.btn_confirm);
            HeroCombinePopup combine = Shown<HeroCombinePopup>();
            bool noScroll = !combine.scrollView.gameObject.activeSelf;
            // The scroll is put in the collection before the select signal, since the popup is
            // expected to show its cost "8" as soon as it is selected.
            collection.combineScroll["9602"] = new CombineScrollCollectData { collectID = 9602, ID = 1, quantity = 5 };
            Service.Get<SignalManager>().selectCombineScrollSignal.Dispatch(9602);
            Assert.True(noScroll && combine.scrollView.gameObject.activeSelf);
            Assert.Equal("8", combine.lb_scrollCost.text);
            collection.hero["9601"] = new HeroCollectData { collectID = 9601, ID = 1 };
            bool picked = false;
            // The material's delegate is expected to have run by the time combine is tapped. The
            // request is expected to list hero 1 first and then material 9601.
            Service.Get<SignalManager>().addCombineMaterialSignal.Dispatch(9601, new EventDelegate(() => picked = true));
            int before = server.Requests.Count;
            UICamera.Click(combine.btn_combine);
            EngineLoop.RunFrame();
            Assert.True(picked);
            Assert.Equal(new[] { 1, 9601 }, server.Requests.Skip(before).Single(r => r.Command == "HERO_COMBINE").Params.GetIntArray("collectedHeroIds"));
            Assert.False(combine.gameObject.activeSelf);
        }
        finally
        {
            collection.hero.Remove("9601");
            collection.combineScroll.Remove("9602");
            // The combine manager is reset so that this combine's selections do not reach later
            // tests.
            Service.Get<HeroCombineManager>().Reset();
            hero.equipmentIDs[0] = worn;
            collection.equipment.Remove(sword.collectID.ToString());
            teams.GetTeamData(Purpose.SCENARIO_1).heroes[slot] = 1;
            hero.lv = lv;
            hero.enchantLv = enchant;
        }
    }

    // Claims a message whose reply gives one gift, as the mailbox does, and returns the frame after.
    void Claim(UserData user, string type, int collectedId)
    {
        // The request is sent first. The reply below answers it as the server would.
        Service.Get<SignalManager>().sendReadMessageSignal.Dispatch(new rot.net.model.send.SendReadMessage(collectedId, null));
        SFSObject reply = new SFSObject();
        // The currency fields are the user's current values, so a handler that sets balances from
        // the reply leaves them where they were.
        reply.PutLong("gold", user.gold);
        reply.PutInt("gem", user.gem);
        reply.PutInt("gp", user.gp);
        reply.PutInt("clover", user.clover);
        reply.PutInt("raidTicket", user.numOfRaidTickets);
        reply.PutSFSObject("scenarioKey", new SFSObject());
        SFSObject gift = new SFSObject();
        gift.PutUtfString("type", type);
        gift.PutUtfString("configId", "1");
        gift.PutInt("quantity", 1);
        gift.PutInt("collectedId", collectedId);
        SFSArray gifts = new SFSArray();
        gifts.AddSFSObject(gift);
        reply.PutSFSArray("giftResult", gifts);
        server.Respond("READ_MESSAGE", reply);
        // Three frames give the reply time to be handled and the gift popup time to open before
        // the caller looks for it.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void AClaimedHeroOrEquipmentGiftIsShownAndClosed()
    {
        UserData user = Service.Get<UserData>();
        UserMessages saved = user.messages;
        // Two messages whose ids are the collected ids used in the two claims below.
        user.messages = new UserMessages { messages = new[] { new Message { id = 9701 }, new Message { id = 9702 } } };
        UserCollectData collection = Service.Get<UserCollectData>();
        try
        {
            Claim(user, "Hero", 9701);
            HeroCombineResultPopup hero = Shown<HeroCombineResultPopup>();
            // A hero gift is expected in the hero result popup, with the title and short name on
            // separate lines.
            Assert.Equal(Utils.GetHeroTitle(1) + "\n" + Utils.GetHeroShortName(1), hero.lb_name.text);
            UICamera.Click(hero.btn_close);
            Assert.False(hero.gameObject.activeSelf);
            Claim(user, "Equipment", 9702);
            ItemReceivePopup item = Shown<ItemReceivePopup>();
            Assert.Equal(Utils.GetEquipmentName(new EquipmentConfigId(1)), item.lb_name.text);
            UICamera.Click(item.btn_close);
            Assert.False(item.gameObject.activeSelf);
        }
        finally
        {
            user.messages = saved;
            // Each claimed gift is expected to land in the hero or equipment collection under its
            // collected id, so both entries are removed here.
            collection.hero.Remove("9701");
            collection.equipment.Remove("9702");
        }
    }
}
