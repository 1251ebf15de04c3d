/*
 * Covers getting into and out of a scenario battle. The tests load dungeon data through its
 * signal, answer SCENARIO_START_BATTLE and SCENARIO_END_BATTLE with hand-built replies from the
 * fixture's game server, and check what the game does with them. The constructor saves the current
 * dungeon, its scenes and the static dungeon team. Dispose puts them back and clears the scene
 * index and battle id, since every test here loads a dungeon. End serves both the win and loss
 * tests.
 */
using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Getting into a scenario battle: the dungeon's data loaded, then the server's go-ahead.
[Collection("game")]
public class ScenarioBattleTests : IDisposable
{
    readonly GameServer server;
    /// <summary>
    /// xUnit creates a new instance for each test, so these lookups and the saved values below
    /// belong to one test.
    /// </summary>
    readonly DungeonData dungeon = Service.Get<DungeonData>();
    readonly GameStaticData statics = Service.Get<GameStaticData>();
    readonly DungeonInfo wasDungeon;
    readonly SceneInfo[] wasScenes;
    readonly DungeonTeamTelvoDexager wasTeam;

    public ScenarioBattleTests(GameFixture game)
    {
        server = game.server;
        wasDungeon = dungeon.CurrentDungeon;
        wasScenes = dungeon.scenes;
        wasTeam = statics.dungeonTeamTelvoDexager;
    }

    public void Dispose()
    {
        dungeon.CurrentDungeon = wasDungeon;
        dungeon.scenes = wasScenes;
        // -1 is the scene index a freshly loaded dungeon is expected to have.
        dungeon.CurrentScenes = -1;
        statics.dungeonTeamTelvoDexager = wasTeam;
        statics.battleID = null;
    }

    [Fact]
    public void LoadingADungeonTakesItsConfigScenesAndACopyOfTheTeamWithoutAMate()
    {
        // A mate is picked first so the test can show that loading resets the choice to
        // NOT_USE_MATE.
        Service.Get<SwitchMateTelvoDexager>().SetCurrentSelectMate("m1");
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(2);
        Assert.Equal(2, dungeon.CurrentDungeon.id);
        Assert.Equal(dungeon.CurrentDungeon.maxScene, dungeon.scenes.Length);
        Assert.Equal(-1, dungeon.CurrentScenes);
        // The static team must be a different object with the same member count, meaning a copy
        // and not the shared instance.
        Assert.NotSame(Service.Get<DungeonTeamTelvoDexager>(), statics.dungeonTeamTelvoDexager);
        Assert.Equal(Service.Get<DungeonTeamTelvoDexager>().GetListMemberData().Count, statics.dungeonTeamTelvoDexager.GetListMemberData().Count);
        Assert.Equal("NOT_USE_MATE", Service.Get<SwitchMateTelvoDexager>().GetCurrentSelectMate());
    }

    [Fact]
    public void TheServersGoAheadSeedsTheBattleTakesTheKeysAndOpensTheArena()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        // Set to 2 so the expected 0 afterwards shows the start resets it.
        dungeon.reviveTimes = 2;
        UserData user = Service.Get<UserData>();
        HotTimeManager hot = Service.Get<HotTimeManager>();
        bool wasDouble = hot.IsDoubleResources;
        int keys = user.dungeonKeys;
        string node = null;
        Action<string> onNode = n => node = n;
        Service.Get<SignalManager>().goToNodeSignal.AddListener(onNode);
        SFSObject reply = new SFSObject();
        reply.PutUtfString("battleId", "b9");
        reply.PutInt("seed", 7);
        // With a buff-gold time left in the reply, the hot-time manager is expected to report
        // double resources. Finally puts the flag back and zeroes the end time.
        reply.PutUtfString("buffGoldEventTimeLeft", "30");
        reply.PutSFSArray("scenarioMysticChestRewards", new SFSArray());
        try
        {
            server.Respond("SCENARIO_START_BATTLE", reply);
            EngineLoop.RunFrame();
            Assert.Equal("BattleArena", node);
            Assert.Equal("b9", statics.battleID);
            Assert.Equal(0, dungeon.reviveTimes);
            // The start is expected to take six dungeon keys without going below zero. For
            // example, 10 keys leave 4 and 4 keys leave 0.
            Assert.Equal(Math.Max(0, keys - 6), user.dungeonKeys);
            Assert.True(hot.IsDoubleResources);
            Assert.False(statics.isChallengeFailed);
        }
        finally
        {
            Service.Get<SignalManager>().goToNodeSignal.RemoveListener(onNode);
            // Adding the difference restores the count. If there were 10 keys before and 4 now,
            // this adds 6.
            user.AddKeys(UserData.KeyCode.Dungeon, keys - user.dungeonKeys);
            hot.IsDoubleResources = wasDouble;
            hot.SetEndTimeInSecond(0);
            statics.isInLoadingScene = false;
            // The loading flag is cleared and any loading screens left in the scene are destroyed.
            foreach (rot.main.view.LoadingScreenView screen in GameObject.FindObjectsOfType<rot.main.view.LoadingScreenView>()) GameObject.Destroy(screen.gameObject);
        }
    }

    // Ends a battle of dungeon 1 with the given stars; returns (stars, time) of the finish signal.
    int[] End(int star, Action<ScenarioProgress> check)
    {
        // End swaps in empty event data and a single scenario-1 progress, answers the end request,
        // runs a frame and hands the progress to the caller's checks. Gold, events and progress
        // are restored in finally.
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        UserData user = Service.Get<UserData>();
        WorldMapData map = Service.Get<WorldMapData>();
        int gold = user.gold;
        long exp = user.exp;
        EventData events = user.eventData;
        user.eventData = new EventData();
        ScenarioProgress[] progresses = map.scenarioProgresses;
        map.scenarioProgresses = new[] { new ScenarioProgress { scenarioId = 1 } };
        int[] finished = null;
        // The finish signal's float time is truncated to an int, so 50.0 becomes 50.
        Action<int, float> onFinish = (s, t) => finished = new[] { s, (int)t };
        SessionStateTests.Signal<FinishBattleSignal>().AddListener(onFinish);
        SFSObject reply = new SFSObject();
        reply.PutInt("star", star);
        reply.PutInt("battleDuration", 50);
        // Whatever the earlier balance, gold is expected to become exactly 900, so the reply's
        // value is taken as the new balance.
        reply.PutUtfString("gold", "900");
        reply.PutUtfString("userExp", exp.ToString());
        try
        {
            server.Respond("SCENARIO_END_BATTLE", reply);
            EngineLoop.RunFrame();
            check(map.GetScenarioProgress(1));
            Assert.Equal(900, user.gold);
            // The finally still runs after this return, removing the listener and restoring data
            // before the caller sees the result.
            return finished;
        }
        finally
        {
            SessionStateTests.Signal<FinishBattleSignal>().RemoveListener(onFinish);
            user.gold = gold;
            user.eventData = events;
            map.scenarioProgresses = progresses;
        }
    }

    [Fact]
    public void AWonBattleCountsAClearKeepsTheBestTimeUnlocksTheNextDungeonAndShowsTheRewards()
    {
        int rewards = 0;
        Action onReward = () => rewards++;
        Service.Get<SignalManager>().popupRewardSignal.AddListener(onReward);
        System.Collections.Generic.List<rot.net.analytics.TrackingData> sent = SessionStateTests.Signal<rot.net.AnalyticsWrapper>().sent;
        int before = sent.Count;
        int[] finished = End(3, p =>
        {
            Assert.Equal(1, p.clearCount);
            Assert.Equal(50, p.bestTime);
            Assert.True(Service.Get<WorldMapData>().IsScenarioUnlocked(2));
        });
        Service.Get<SignalManager>().popupRewardSignal.RemoveListener(onReward);
        Assert.Equal(new[] { 3, 50 }, finished);
        Assert.Equal(1, rewards);
        // GetRange limits the search to analytics events sent during this battle.
        Assert.Contains(sent.GetRange(before, sent.Count - before), t => t.action == "Complete" && t.label == "1");
    }

    [Fact]
    public void ALostBattleCountsNoClearLeavesTheBattleAndStopsAutoRepeat()
    {
        int exits = 0, results = 0;
        Action onExit = () => exits++, onResult = () => results++;
        Service.Get<SignalManager>().exitBattleSceneSignal.AddListener(onExit);
        Service.Get<SignalManager>().popupResultSignal.AddListener(onResult);
        // Auto-repeat is turned on first so the loss can be seen to stop it.
        Service.Get<SignalManager>().startAutoRepeatSignal.Dispatch();
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        System.Collections.Generic.List<int> metrics = new System.Collections.Generic.List<int>();
        Action<MetricAchievementSendingData> onMetric = d => metrics.Add(d.metricId);
        Service.Get<SignalManager>().metricAchievementSignal.AddListener(onMetric);
        // A lost battle is answered with zero stars and is expected to leave the clear count at 0.
        int[] finished = End(0, p => Assert.Equal(0, p.clearCount));
        Service.Get<SignalManager>().metricAchievementSignal.RemoveListener(onMetric);
        GameObject.Destroy(camera);
        Service.Get<SignalManager>().exitBattleSceneSignal.RemoveListener(onExit);
        Service.Get<SignalManager>().popupResultSignal.RemoveListener(onResult);
        Assert.Equal(0, finished[0]);
        Assert.Equal(1, exits);
        Assert.Equal(1, results);
        Assert.False(Service.Get<rot.main.autoRepeat.AutoRepeatManager>().IsAutoRepeat);
        Assert.False(Service.Get<WorldMapData>().IsScenarioUnlocked(2));
        // The loss is expected to send no scenario-win metric, though other metrics may be
        // recorded.
        Assert.DoesNotContain((int)rot.config.MetricAchievementID.ScenarioWin, metrics);
    }
}
