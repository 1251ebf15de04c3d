/*
 * Tests how the client handles scenario server messages away from the battle scene. It covers
 * refused starts, the elite-dungeon unlock notice, stopping auto-repeat, and raid and sweep
 * replies that update gold, tickets, keys, clear counts and event counters. The constructor
 * subscribes a listener that collects every error popup parameter into popups. Dispose
 * unsubscribes it and stops auto-repeat. Replies go through Send, which pushes a command to the
 * server and runs three frames for the client to handle it.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.autoRepeat;
using rot.main.hopscotchX;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using rot.net.model;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Scenario battles around the fight itself: a refused start, raids with tickets, the elite-dungeon
// notice and auto-repeat.
[Collection("game")]
public class ScenarioTests : IDisposable
{
    readonly GameServer server;
    /// <summary>
    /// Every error popup shown while a test runs, in order; tests use Assert.Single to require
    /// exactly one.
    /// </summary>
    readonly List<ErrorPopupParameter> popups = new List<ErrorPopupParameter>();
    /// <summary>
    /// Held in a field so Dispose can remove the same delegate that the constructor added.
    /// </summary>
    readonly Action<ErrorPopupParameter> onPopup;

    public ScenarioTests(GameFixture game)
    {
        server = game.server;
        onPopup = p => popups.Add(p);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onPopup);
    }

    public void Dispose()
    {
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onPopup);
        Service.Get<AutoRepeatManager>().StopAutoRepeat();
    }

    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        // Three frames give the client time to handle the reply before the test makes its
        // assertions.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    /// <summary>
    /// Builds a status notice naming the refused command, with the status code sent as an int.
    /// </summary>
    static SFSObject Status(string cmd, StatusCode code)
    {
        SFSObject o = new SFSObject();
        o.PutUtfString("cmd", cmd);
        o.PutInt("statusCode", (int)code);
        return o;
    }

    [Fact]
    public void ARefusedStartStopsAutoRepeatEndsTheReviveWaitAndShowsTheStatus()
    {
        WaitResponseManager waits = Service.Get<WaitResponseManager>();
        // A pending wait for SCENARIO_REVIVE is registered, so the test can see the refusal end it
        // with a false waiting signal.
        waits.OnSendRequest(CmdId.SCENARIO_REVIVE.ToString());
        bool? waiting = null;
        Action<bool, float> onWait = (w, delay) => waiting = w;
        SessionStateTests.Signal<ShowWaitingResponsePopupSignal>().AddListener(onWait);
        Service.Get<SignalManager>().startAutoRepeatSignal.Dispatch();
        Send("NOTIFY_API_STATUS", Status("SCENARIO_START_BATTLE", StatusCode.NOT_ENOUGH_KEY));
        SessionStateTests.Signal<ShowWaitingResponsePopupSignal>().RemoveListener(onWait);
        Assert.False(Service.Get<AutoRepeatManager>().IsAutoRepeat);
        Assert.False(waiting);
        // The refusal must show exactly one popup, with the localized NOT_ENOUGH_KEY text and the
        // OK button.
        Assert.Equal(Localization.Get("NOT_ENOUGH_KEY"), Assert.Single(popups).content);
        Assert.Equal(LocalizationText.OK_UPCASE, popups[0].buttonText);
    }

    [Fact]
    public void AnUnusableMateOnAnEliteStartOffersARetryInstead()
    {
        // For an elite start, UNUSABLE_MATE is expected to offer RETRY instead of OK.
        Send("NOTIFY_API_STATUS", Status("SCENARIO_ELITE_START_BATTLE", StatusCode.UNUSABLE_MATE));
        Assert.Equal(Localization.Get("UNUSABLE_MATE"), Assert.Single(popups).content);
        Assert.Equal(LocalizationText.RETRY, popups[0].buttonText);
    }

    [Fact]
    public void StoppingAutoRepeatAlsoHidesThePreparationPopup()
    {
        int hidden = 0;
        Action hide = () => hidden++;
        // Counts hide signals; stopping auto-repeat must send exactly one.
        Service.Get<SignalManager>().HidePrepareAutoPlayPopupSignalSignal.AddListener(hide);
        Service.Get<SignalManager>().startAutoRepeatSignal.Dispatch();
        Assert.True(Service.Get<AutoRepeatManager>().IsAutoRepeat);
        Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
        Service.Get<SignalManager>().HidePrepareAutoPlayPopupSignalSignal.RemoveListener(hide);
        Assert.False(Service.Get<AutoRepeatManager>().IsAutoRepeat);
        Assert.Equal(1, hidden);
    }

    [Fact]
    public void ANewEliteDungeonIsAnnouncedByItsMapAndOkGoesOnWithTheQueue()
    {
        // The notice text is NEW_ELITE_DUNGEON_UNLOCK filled with the localized "QUIETSWAMP" name
        // for this dungeon value.
        Service.Get<NewEliteDungeonUnlockData>().newEliteDungeon = 13;
        int continued = 0;
        SessionStateTests.Signal<ShowNewEliteDungeonUnlockNotiSignal>().Dispatch(new ShowPopupNotifyParameter(new EventDelegate(() => continued++), null));
        ErrorPopupParameter popup = Assert.Single(popups);
        Assert.Equal(string.Format(LocalizationText.NEW_ELITE_DUNGEON_UNLOCK, Localization.Get("QUIETSWAMP")), popup.content);
        Assert.Equal(0, continued);
        // The queued continuation runs only when the popup's callback runs. After that, the
        // pending elite dungeon reads -1.
        popup.callback.Execute();
        Assert.Equal(1, continued);
        Assert.Equal(-1, Service.Get<NewEliteDungeonUnlockData>().GetNewEliteDungeon());
    }

    /// <summary>
    /// Builds a one-round raid reply: exp 5, gold 40 and a gold pickup of quantity 0. Each drop
    /// type given adds an event drop of quantity 3, and currentGold is the string passed in.
    /// </summary>
    static SFSObject RaidReply(string gold, params ItemInfo.Type[] dropTypes)
    {
        SFSObject round = new SFSObject();
        round.PutInt("rewardExp", 5);
        round.PutInt("rewardGold", 40);
        SFSObject pickup = new SFSObject();
        // This reply is read through the JSON mapper, which takes an item type by its number.
        pickup.PutInt("type", (int)ItemInfo.Type.Gold);
        pickup.PutInt("quantity", 0);
        round.PutSFSObject("pickupReward", pickup);
        round.PutSFSArray("heroExpDataList", new SFSArray());
        round.PutSFSArray("secondVipPromotionRewards", new SFSArray());
        SFSArray rounds = new SFSArray();
        rounds.AddSFSObject(round);
        SFSArray drops = new SFSArray();
        foreach (ItemInfo.Type type in dropTypes)
        {
            SFSObject d = new SFSObject();
            d.PutInt("type", (int)type);
            d.PutInt("quantity", 3);
            drops.AddSFSObject(d);
        }
        SFSObject o = new SFSObject();
        o.PutSFSArray("rewards", rounds);
        o.PutUtfString("currentGold", gold);
        o.PutUtfString("currentExp", "0");
        o.PutSFSArray("eventDrops", drops);
        return o;
    }

    [Fact]
    public void ARaidTakesTheServersGoldAndCountsOneTicketOneClearAndTheKeysOfTheScenario()
    {
        UserData user = Service.Get<UserData>();
        WorldMapData map = Service.Get<WorldMapData>();
        HopscotchXTelvoDexager hopscotch = Service.Get<HopscotchXTelvoDexager>();
        EventData events = user.eventData;
        // A fresh EventData starts the event counters from their defaults; toak keeps a reference
        // to the counters checked below.
        user.eventData = new EventData();
        TwoOfAKindData toak = user.eventData.twoOfAKindData;
        int gold = user.gold, tickets = user.numOfRaidTickets, keys = user.dungeonKeys, consumed = hopscotch.scenarioKeyConsumed, chances = hopscotch.remainChances;
        ScenarioProgress[] progresses = map.scenarioProgresses;
        // Empty progress, so the clear count of scenario 1 comes from this reply alone.
        map.scenarioProgresses = new ScenarioProgress[0];
        RecUsingRaidTicket shown = null;
        Action<RecUsingRaidTicket> onShown = r => shown = r;
        SessionStateTests.Signal<ShowRaidSuccessfulPopupSignal>().AddListener(onShown);
        // The cached request tells the reply handling which scenario the raid was for, here 1.
        SessionStateTests.Signal<CacheServerRequestData>().sendUsingRaidTicketObject = new SendUsingRaidTicketObject(1, "USE_RAID_TICKET");
        try
        {
            Send("USE_RAID_TICKET", RaidReply("777", ItemInfo.Type.HopscotchxRollChance, ItemInfo.Type.TwoOfAKindFlipChance));
            Assert.Equal(777, user.gold);
            Assert.Equal(tickets - 1, user.numOfRaidTickets);
            // One raid is expected to take 6 keys, floored at 0. For example, 4 keys go to 0 while
            // 10 go to 4.
            Assert.Equal(Math.Max(0, keys - 6), user.dungeonKeys);
            Assert.Equal(consumed + 6, hopscotch.scenarioKeyConsumed);
            Assert.Equal(1, map.GetScenarioProgress(1).clearCount);
            // The roll-chance drop adds its quantity of 3 to the remaining chances.
            Assert.Equal(chances + 3, hopscotch.remainChances);
            Assert.Equal(1, toak.scenarioClear);
            Assert.Equal(1, toak.flipChance);
            // The success popup receives the round's 40 gold.
            Assert.Equal(40, shown.rewards[0].rewardGold);
        }
        finally
        {
            SessionStateTests.Signal<ShowRaidSuccessfulPopupSignal>().RemoveListener(onShown);
            user.gold = gold;
            user.SetRaidTicket(tickets);
            user.AddKeys(UserData.KeyCode.Dungeon, keys - user.dungeonKeys);
            hopscotch.scenarioKeyConsumed = consumed;
            hopscotch.remainChances = chances;
            user.eventData = events;
            map.scenarioProgresses = progresses;
        }
    }

    [Fact]
    public void ASweepOfSeveralRaidsCountsEveryTicketClearAndKeyOfTheSweep()
    {
        UserData user = Service.Get<UserData>();
        WorldMapData map = Service.Get<WorldMapData>();
        DungeonData dungeon = Service.Get<DungeonData>();
        HopscotchXTelvoDexager hopscotch = Service.Get<HopscotchXTelvoDexager>();
        DungeonInfo wasDungeon = dungeon.CurrentDungeon;
        // A current dungeon is set from config for dungeon 1 before the sweep reply is handled.
        dungeon.CurrentDungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(1);
        EventData events = user.eventData;
        user.eventData = new EventData();
        int gold = user.gold, tickets = user.numOfRaidTickets, keys = user.dungeonKeys, consumed = hopscotch.scenarioKeyConsumed;
        ScenarioProgress[] progresses = map.scenarioProgresses;
        map.scenarioProgresses = new ScenarioProgress[0];
        // The cached sweep request carries a count of 3, which the reply handling multiplies into
        // tickets, clears and keys.
        SessionStateTests.Signal<CacheServerRequestData>().sendUsingRaidTicketObject = new SendUsingMultipleRaidTicketObject(1, "USE_MULTIPLE_RAID_TICKET", 3);
        try
        {
            Send("USE_MULTIPLE_RAID_TICKET", RaidReply("800"));
            Assert.Equal(800, user.gold);
            // Three raids cost 3 tickets, add 3 clears and take 18 keys (3 × 6), with the keys
            // floored at 0.
            Assert.Equal(tickets - 3, user.numOfRaidTickets);
            Assert.Equal(3, map.GetScenarioProgress(1).clearCount);
            Assert.Equal(Math.Max(0, keys - 18), user.dungeonKeys);
            Assert.Equal(consumed + 18, hopscotch.scenarioKeyConsumed);
            Assert.Equal(3, user.eventData.twoOfAKindData.scenarioClear);
        }
        finally
        {
            user.gold = gold;
            user.SetRaidTicket(tickets);
            user.AddKeys(UserData.KeyCode.Dungeon, keys - user.dungeonKeys);
            hopscotch.scenarioKeyConsumed = consumed;
            user.eventData = events;
            map.scenarioProgresses = progresses;
            dungeon.CurrentDungeon = wasDungeon;
        }
    }
}

