using System;
using System.Collections.Generic;
using System.Linq;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// A story battle from the start reply to the end reply: the scene's monsters spawn, the player's
// attack button sends the leader at them, the rules end the won battle and report it, the rewards follow.
[Collection("game")]
public class StoryBattleTests : IDisposable
{
    readonly GameServer server;
    readonly GameMode mode = Service.Get<GameModeData>().CurrentMode;
    readonly EntityWorld world = Service.Get<EntityWorld>();
    readonly int keys = Service.Get<UserData>().dungeonKeys;
    readonly int gold = Service.Get<UserData>().gold;
    readonly ScenarioProgress[] progresses = Service.Get<WorldMapData>().scenarioProgresses;
    readonly DungeonData dungeon = Service.Get<DungeonData>();
    readonly DungeonInfo wasDungeon = Service.Get<DungeonData>().CurrentDungeon;
    readonly SceneInfo[] wasScenes = Service.Get<DungeonData>().scenes;
    readonly DungeonTeamTelvoDexager wasTeam = Service.Get<GameStaticData>().dungeonTeamTelvoDexager;

    public StoryBattleTests(GameFixture game)
    {
        server = game.server;
    }

    public void Dispose()
    {
        if (Service.Get<EntityWorld>() != null && Service.Get<EntityWorld>() != world) Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
        Service.Get<GameModeData>().CurrentMode = mode;
        Service.Get<UserData>().AddKeys(UserData.KeyCode.Dungeon, keys - Service.Get<UserData>().dungeonKeys);
        Service.Get<UserData>().gold = gold;
        Service.Get<WorldMapData>().scenarioProgresses = progresses;
        Service.Get<GameStaticData>().battleID = null;
        Service.Get<GameStaticData>().dungeonTeamTelvoDexager = wasTeam;
        dungeon.CurrentDungeon = wasDungeon;
        dungeon.scenes = wasScenes;
        dungeon.CurrentScenes = -1;
        Time.timeScale = 1f;
        EngineLoop.RunFrame();
    }

    static List<Entity> Monsters()
    {
        return new List<Entity>(Service.Get<EntityWorld>().GroupManager.GetEntities("e")).FindAll(e => e != null);
    }

    [Fact]
    public void TheLeaderSentByTheAttackButtonKillsTheMonstersAndTheWonBattleIsReportedAndRewarded()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(15);
        Service.Get<WorldMapData>().scenarioProgresses = new[] { new ScenarioProgress { scenarioId = 15 } };
        bool ready = false;
        Action onReady = () => ready = true;
        Service.Get<SignalManager>().onBattleReadySignal.AddListener(onReady);
        int sent = server.Requests.Count;
        SFSObject start = new SFSObject();
        start.PutUtfString("battleId", "b-story-1");
        start.PutInt("seed", 5);
        start.PutUtfString("buffGoldEventTimeLeft", "0");
        start.PutSFSArray("scenarioMysticChestRewards", new SFSArray());
        server.Respond("SCENARIO_START_BATTLE", start);
        Host.RunUntil(() => ready, 300);
        Service.Get<SignalManager>().onBattleReadySignal.RemoveListener(onReady);
        Assert.True(ready);
        List<MobSpawnInfo> spawns = Service.Get<ConfigManager>().GetMobSpawnConfig().FindMobSpawnsInScene(Service.Get<DungeonData>().scenes[0].id);
        Assert.True(Host.RunUntil(() => Monsters().Count == spawns.Count, 30));
        List<Entity> mobs = Monsters();
        Entity leader = Service.Get<EntityWorld>().TagManager.GetEntity("l");
        Vector3 at = leader.GetComponent<TransformComponent>().absolutePos;
        // Left alone, the leader stands and the monsters keep their health.
        Host.RunUntil(() => false, 30);
        Assert.Equal(at, leader.GetComponent<TransformComponent>().absolutePos);
        Assert.All(mobs, m => Assert.Equal(m.GetComponent<HealthComponent>().MaxHealth, m.GetComponent<HealthComponent>().CurHealth));

        GameObject attack = Service.Get<GameStaticData>().buttonControllerView.atkBtn.gameObject;
        attack.SendMessage("OnPress", true);
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "SCENARIO_END_BATTLE"), 3000));
        attack.SendMessage("OnPress", false);
        Assert.All(mobs, m => Assert.Equal(0f, m.GetComponent<HealthComponent>().CurHealth));
        ISFSObject end = server.Requests.Skip(sent).Single(r => r.Command == "SCENARIO_END_BATTLE").Params;
        Assert.True(end.GetBool("result"));
        Assert.Equal("b-story-1", end.GetUtfString("battleId"));
        Assert.Equal(3, end.GetInt("score"));
        Assert.Equal(Service.Get<DungeonData>().CurrentDungeon.userExp, end.GetInt("userExp"));
        Assert.Equal(Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false), end.GetInt("elapsedFrames"));
        Assert.True(end.GetInt("elapsedFrames") > 0);
        Assert.False(Service.Get<GameModeData>().IsInPlay);

        int[] finished = null;
        Action<int, float> onFinish = (s, t) => finished = new[] { s, (int)t };
        SessionStateTests.Signal<FinishBattleSignal>().AddListener(onFinish);
        SFSObject reply = new SFSObject();
        reply.PutInt("star", 3);
        reply.PutInt("battleDuration", 12);
        reply.PutUtfString("gold", (gold + 300).ToString());
        reply.PutUtfString("userExp", Service.Get<UserData>().exp.ToString());
        server.Respond("SCENARIO_END_BATTLE", reply);
        EngineLoop.RunFrame();
        SessionStateTests.Signal<FinishBattleSignal>().RemoveListener(onFinish);
        Assert.Equal(new[] { 3, 12 }, finished);
        Assert.Equal(gold + 300, Service.Get<UserData>().gold);
        Assert.Equal(1, Service.Get<WorldMapData>().GetScenarioProgress(15).clearCount);
    }
}
