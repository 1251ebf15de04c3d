/*
 * Opens the event hub popup, clicks a tab by name in its table and reads the matching content
 * under contents. It then checks rows and badges, and for free keys the whole claim round trip.
 * The fields capture the user's event data, dungeon keys and last free-key claim at construction,
 * and the constructor swaps in empty event data. Dispose hides the popup and puts each captured
 * value back.
 */
using System;
using System.Linq;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// The event hub's other tabs on the shipped popup: the free keys of the day with the claim of the
// window open now, the scenario-clear regions and the double recharge page.
[Collection("game")]
public class EventHubTabsTests : IDisposable
{
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly EventData events = Service.Get<UserData>().eventData;
    readonly int keys = Service.Get<UserData>().dungeonKeys;
    readonly int lastClaim = Service.Get<GameStaticData>().freeKeyClaim;
    EventPopup popup;

    public EventHubTabsTests(GameFixture game)
    {
        server = game.server;
        user.eventData = new EventData();
    }

    public void Dispose()
    {
        if (popup != null) popup.Hide();
        user.eventData = events;
        // AddKeys takes a change rather than a total. Adding the saved count minus the current one
        // restores it: saved 12 with 17 now adds -5.
        user.AddKeys(UserData.KeyCode.Dungeon, keys - user.dungeonKeys);
        Service.Get<GameStaticData>().freeKeyClaim = lastClaim;
        Service.Get<CacheServerRequestData>().claimFreeKeyId = -1;
    }

    GameObject Tab(string name)
    {
        Service.Get<SignalManager>().showEventPopupSignal.Dispatch();
        EngineLoop.RunFrame();
        // The popup is taken from the popup cache by type, the same instance the signal showed.
        popup = Service.Get<GameStaticData>().cachePopups[typeof(EventPopup)].GetComponent<EventPopup>();
        // A tab's button and its content share one name, under table and contents respectively.
        UICamera.Click(popup.transform.Find("table/" + name).gameObject);
        EngineLoop.RunFrame();
        return popup.transform.Find("contents/" + name).gameObject;
    }

    [Fact]
    public void TheFreeKeyRowOfTheWindowOpenNowClaimsItAndTheReplyRecordsIt()
    {
        FreeKeyRowView[] rows = Tab("freeKey").GetComponentsInChildren<FreeKeyRowView>();
        bool badge = popup.notify_freekey.activeSelf;
        // Exactly one row, the window open now, may show its claim button; Single fails otherwise.
        FreeKeyRowView open = Assert.Single(rows, r => r.btn_claim.activeSelf);
        int sent = server.Requests.Count;
        UICamera.Click(open.btn_claim);
        // RunUntil keeps the host running until the condition holds, with 10 as its limit, and
        // reports whether it held.
        Assert.True(Host.RunUntil(() => server.Requests.Count > sent, 10));
        SFSObject key = new SFSObject();
        key.PutUtfString("type", "ScenarioKey");
        key.PutInt("quantity", 5);
        SFSArray result = new SFSArray();
        result.AddSFSObject(key);
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("result", result);
        // The reply grants 5 ScenarioKey, and the asserts expect dungeonKeys to rise by 5.
        server.Respond("CLAIM_FREE_KEY", reply);
        Host.RunUntil(() => user.eventData.freeKeyData.claimedIds.Length > 0, 10);
        Assert.True(badge);
        Assert.Equal(new[] { "1", "2", "3", "4" }, rows.Select(r => r.id.ToString()));
        Assert.Equal("CLAIM_FREE_KEY", server.Requests[sent].Command);
        Assert.Equal(new[] { open.id }, user.eventData.freeKeyData.claimedIds);
        Assert.Equal(keys + 5, user.dungeonKeys);
        Assert.False(open.btn_claim.activeSelf);
    }

    [Fact]
    public void TheScenarioClearAndRechargeTabsOpenWithTheirRows()
    {
        // Region 1 is received and none is claimed, so only the first region's collect button
        // shows.
        user.eventData.scenarioClearData = new ScenarioClearData { receivedIds = new[] { 1 } };
        ScenarioEventRegionView[] regions = Tab("scenarioClear").GetComponentsInChildren<ScenarioEventRegionView>();
        bool badge = popup.notify_scenarioClear.activeSelf;
        string[] names = regions.Select(r => r.lbName.text).ToArray();
        bool[] collect = regions.Select(r => r.btnCollect.activeSelf).ToArray();
        // The second region's reward quantities, shown with thousands separators.
        string[] rewards = regions[1].rewardContainer.GetComponentsInChildren<ItemInfoDisplayView>().Select(v => v.quantity.text).ToArray();
        DoubleRechargeView recharge = Tab("recharge").GetComponent<DoubleRechargeView>();
        Assert.True(badge);
        Assert.Equal(new[] { "Clear Silent Forest (1-1) on Normal", "Clear Silent Forest (1-2) on Normal" }, names);
        Assert.Equal(new[] { true, false }, collect);
        Assert.Equal(new[] { "2,000", "20" }, rewards);
        Assert.True(recharge.gameObject.activeSelf);
        Assert.Equal("2026-01-01 - 2030-12-31", recharge.lb_time.text);
    }
}
