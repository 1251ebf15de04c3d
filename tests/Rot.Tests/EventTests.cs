/*
 * Sends server pushes and replies through the game server, runs a few engine frames, and checks
 * the user's event data and the signals raised. Each test swaps in fresh event data or a callback,
 * captures results, and restores the previous values before asserting. The last test dispatches
 * the out-game user data signal directly and checks that the array reaches the waiting callback.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.signals.gameEvent;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Event data the server pushes and the event rewards it answers.
[Collection("game")]
public class EventTests
{
    readonly GameServer server;

    public EventTests(GameFixture game)
    {
        server = game.server;
    }

    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        // Three frames let each push or reply be handled before the checks.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void PushedFreeKeyDataReplacesTheEventsFreeKeyData()
    {
        UserData user = Service.Get<UserData>();
        EventData before = user.eventData;
        user.eventData = new EventData();
        SFSObject push = new SFSObject();
        push.PutIntArray("claimedIds", new int[] { 4, 7 });
        Send("NOTIFY_FREE_KEY", push);
        // The push's claimedIds become the event's free-key data.
        int[] claimed = user.eventData.freeKeyData.claimedIds;
        user.eventData = before;
        Assert.Equal(new int[] { 4, 7 }, claimed);
    }

    [Fact]
    public void PushedScenarioClearDataReplacesTheEventsAndAClaimMarksItAndShowsTheGifts()
    {
        UserData user = Service.Get<UserData>();
        EventData before = user.eventData;
        user.eventData = new EventData();
        SFSObject data = new SFSObject();
        data.PutIntArray("receivedIds", new int[] { 1, 2 });
        SFSObject push = new SFSObject();
        push.PutSFSObject("scenarioClearData", data);
        Send("NOTIFY_SCENARIO_CLEAR_DATA", push);
        // Kept so the claim can be checked on the pushed object itself after eventData is
        // restored.
        ScenarioClearData pushed = user.eventData.scenarioClearData;
        CollectGiftParameter shown = null;
        int updated = 0;
        System.Action<CollectGiftParameter> onGift = p => shown = p;
        System.Action onUpdate = () => updated++;
        Service.Get<SignalManager>().showCollectGiftPopupSignal.AddListener(onGift);
        SessionStateTests.Signal<UpdateScenarioClearEventSignal>().AddListener(onUpdate);
        SFSObject item = new SFSObject();
        item.PutUtfString("type", "Gold");
        item.PutUtfString("configId", "0");
        item.PutInt("quantity", 100);
        SFSArray result = new SFSArray();
        result.AddSFSObject(item);
        SFSObject reply = new SFSObject();
        // Claims reward 2, which the push listed as received, so reward 1 stays unclaimed.
        reply.PutInt("claimedRewardId", 2);
        reply.PutSFSArray("result", result);
        Send("CLAIM_SCENARIO_CLEAR_EVENT_REWARD", reply);
        Service.Get<SignalManager>().showCollectGiftPopupSignal.RemoveListener(onGift);
        SessionStateTests.Signal<UpdateScenarioClearEventSignal>().RemoveListener(onUpdate);
        user.eventData = before;
        Assert.True(pushed.CheckReceived(2));
        Assert.True(pushed.CheckClaimed(2));
        Assert.False(pushed.CheckClaimed(1));
        Assert.Equal(100, Assert.Single(shown.gifts).quantity);
        // The reward popup carries the congratulations title and the single gift of 100.
        Assert.Equal(LocalizationText.CONGRATS_YOU_GOT, shown.title);
        // The scenario-clear update signal fired exactly once for this reply.
        Assert.Equal(1, updated);
    }

    [Fact]
    public void OutGameUserDataIsHandedToTheWaitingCheck()
    {
        // SessionStateTests.Signal resolves the cache object by type, as it does the signals.
        CacheServerRequestData requests = SessionStateTests.Signal<CacheServerRequestData>();
        System.Action<PromptData[]> before = requests.checkUserDataCallBack;
        PromptData[] handed = null;
        requests.checkUserDataCallBack = d => handed = d;
        PromptData[] data = new PromptData[] { new PromptData { userName = "a" } };
        SessionStateTests.Signal<OnReadSimplifiedUserDataOutgameSignal>().Dispatch(data);
        requests.checkUserDataCallBack = before;
        // Same checks identity, so the dispatched array must be passed on as is, not copied.
        Assert.Same(data, handed);
    }
}
