/*
 * Replays a three-sweep reply for dungeon 1 and checks what it spends and records. The test saves
 * every shared value it touches, then sets known starting values. It sends the reply, reads the
 * results, restores everything, and only then asserts. The cached request object tells the reply
 * handler which sweep was asked for. Quest 1 is made current so that the scenario metric is sent,
 * as QuestMetricTests shows it is only sent while its quest is current.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// A sweep of a cleared scenario with raid tickets, as the server answers it.
[Collection("game")]
public class RaidSweepTests
{
    readonly GameServer server;

    public RaidSweepTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void AMultipleSweepSpendsItsTicketsAndKeysAndCountsTheClears()
    {
        UserData user = Service.Get<UserData>();
        DungeonData dungeons = Service.Get<DungeonData>();
        WorldMapData map = Service.Get<WorldMapData>();
        CacheServerRequestData requests = SessionStateTests.Signal<CacheServerRequestData>();
        DungeonInfo dungeon = dungeons.CurrentDungeon;
        ScenarioProgress[] progress = map.scenarioProgresses;
        EventData events = user.eventData;
        SecondVipData vip = user.secondVipData;
        int gold = user.gold, tickets = user.numOfRaidTickets, wait = 0, quest = user.mainQuestData.currentQuest;
        user.mainQuestData.currentQuest = 1;
        // GetDungeonKey also fills wait through the ref argument. Only the returned key count is
        // kept, so it can be written back later.
        int keys = user.GetDungeonKey(ref wait);
        dungeons.CurrentDungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(1);
        // An empty progress list means the clear count for scenario 1 starts from nothing. An
        // empty EventData does the same for the event clear count.
        map.scenarioProgresses = new ScenarioProgress[0];
        user.eventData = new EventData();
        user.SetRaidTicket(10);
        user.SetDungeonKey(new KeyData { numOfKeys = 40, lastUpdateTimeInSeconds = RotTime.GetCurrentTimeInSeconds().ToString() });
        // The pending request, with 3 as its last argument, matches the three clears, three
        // tickets and metric value of 3 asserted below.
        requests.sendUsingRaidTicketObject = new SendUsingMultipleRaidTicketObject(1, "USE_MULTIPLE_RAID_TICKET", 3);
        RecUsingRaidTicket shown = null;
        System.Action<RecUsingRaidTicket> listen = r => shown = r;
        SessionStateTests.Signal<rot.main.signals.ShowRaidSuccessfulPopupSignal>().AddListener(listen);
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("rewards", new SFSArray());
        reply.PutSFSArray("eventDrops", new SFSArray());
        // Gold arrives as a string, and the user's gold is expected to become 900.
        reply.PutUtfString("currentGold", "900");
        server.Respond("USE_MULTIPLE_RAID_TICKET", reply);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        // FindLast takes the newest metric request, the one this reply caused.
        GameServer.Request metric = server.Requests.FindLast(r => r.Command == "UPDATE_QUEST_METRIC");
        user.mainQuestData.currentQuest = quest;
        SessionStateTests.Signal<rot.main.signals.ShowRaidSuccessfulPopupSignal>().RemoveListener(listen);
        int goldAfter = user.gold, ticketsAfter = user.numOfRaidTickets;
        int keysAfter = user.GetDungeonKey(ref wait);
        ScenarioProgress cleared = map.GetScenarioProgress(1);
        int eventClears = user.eventData.twoOfAKindData.scenarioClear;
        dungeons.CurrentDungeon = dungeon;
        map.scenarioProgresses = progress;
        user.eventData = events;
        user.secondVipData = vip;
        user.gold = gold;
        user.SetRaidTicket(tickets);
        // The saved key count is written back with the current time as its update stamp.
        user.SetDungeonKey(new KeyData { numOfKeys = keys, lastUpdateTimeInSeconds = RotTime.GetCurrentTimeInSeconds().ToString() });
        requests.sendUsingRaidTicketObject = null;
        Assert.NotNull(shown);
        Assert.Equal(900, goldAfter);
        Assert.Equal(7, ticketsAfter);
        // 40 keys less 6 for each of the 3 clears leaves 22.
        Assert.Equal(40 - 3 * 6, keysAfter);
        Assert.Equal(3, cleared.clearCount);
        Assert.Equal(3, eventClears);
        Assert.Equal((int)rot.config.MainQuestMetric.WinASpecificScenario, metric.Params.GetInt("metricId"));
        Assert.Equal(3, metric.Params.GetInt("value"));
    }
}
