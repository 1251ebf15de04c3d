/*
 * Drives a scenario battle's entry through the game host. A faked server reply or a loading-screen
 * signal starts the battle, and the host is stepped until the new entity world holds an entity
 * tagged "l". Each test then reads the mode, map, positions and groups from shared services. The
 * fields capture the game mode, the entity world and the dungeon key count at construction, so
 * Dispose can undo what a test changed. Tests in the "game" collection run one at a time, because
 * they share this global state.
 */
using System;
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.telvodexager;
using rot.net.model;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// A scenario run's way in: the start reply enters the battle scene, a tower floor spawns its wave.
[Collection("game")]
public class ScenarioEntryTests : IDisposable
{
    /// <summary>
    /// Used to push faked replies, which the client handles as if they came from the server.
    /// </summary>
    readonly GameServer server;
    readonly GameMode mode = Service.Get<GameModeData>().CurrentMode;
    /// <summary>
    /// The world present before the test; Dispose compares against it to tell whether a test
    /// replaced it with a battle world.
    /// </summary>
    readonly EntityWorld world = Service.Get<EntityWorld>();
    /// <summary>
    /// Dispose adds back the difference from this count, so any keys a battle start took are
    /// returned.
    /// </summary>
    readonly int keys = Service.Get<UserData>().dungeonKeys;

    public ScenarioEntryTests(GameFixture game)
    {
        server = game.server;
    }

    public void Dispose()
    {
        // The exit signal is sent only when a different, non-null world is registered, that is,
        // only when the test actually entered a battle.
        if (Service.Get<EntityWorld>() != null && Service.Get<EntityWorld>() != world) Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
        // The battle's result panel, which listens for a result, goes with the battle.
        GameObject hud = GameObject.Find("HUDConfig");
        // Searching with includeInactive true also finds panels that are still hidden, which
        // result panels stay until a result pops up.
        if (hud != null) foreach (rot.main.view.ResultPanelView result in hud.GetComponentsInChildren<rot.main.view.ResultPanelView>(true)) UnityEngine.Object.Destroy(result.gameObject);
        Service.Get<GameModeData>().CurrentMode = mode;
        // Adding the difference restores the saved count. For example, 10 saved and 4 now adds 6;
        // if the count went up, the difference is negative.
        Service.Get<UserData>().AddKeys(UserData.KeyCode.Dungeon, keys - Service.Get<UserData>().dungeonKeys);
        Service.Get<GameStaticData>().battleID = null;
        Time.timeScale = 1f;
        // Unity's Destroy only takes effect at the end of a frame, so one frame is run before the
        // next test sees the scene.
        EngineLoop.RunFrame();
    }

    [Fact]
    public void TheStartReplyEntersTheBattleSceneOnTheFirstScenesMapWithTheLeaderAtTheStart()
    {
        // Loads dungeon 1, which also sets the dungeon team read on the next line.
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        // The team size is taken before the battle, to compare with the group "a" once the battle
        // is built.
        int team = Service.Get<GameStaticData>().dungeonTeamTelvoDexager.GetListMemberData().Count;
        SFSObject reply = new SFSObject();
        // A minimal start reply: a battle id, a seed, a gold-buff time of "0" and an empty chest
        // reward array.
        reply.PutUtfString("battleId", "b-sc-1");
        reply.PutInt("seed", 7);
        reply.PutUtfString("buffGoldEventTimeLeft", "0");
        reply.PutSFSArray("scenarioMysticChestRewards", new SFSArray());
        server.Respond("SCENARIO_START_BATTLE", reply);
        // RunUntil steps frames until the condition holds, with 300 as its limit, and returns
        // whether the condition was met.
        Assert.True(Host.RunUntil(() => Service.Get<EntityWorld>() != null && Service.Get<EntityWorld>().TagManager.GetEntity("l") != null, 300));
        Assert.Equal(GameMode.DUNGEON, Service.Get<GameModeData>().CurrentMode);
        Assert.Equal(0, Service.Get<DungeonData>().CurrentScenes);
        Assert.Equal("Terrain_1", EntitySystem.BlackBoard.GetEntry<MapData>("MapData").mapName);
        Entity leader = Service.Get<EntityWorld>().TagManager.GetEntity("l");
        Assert.Equal(new Vector3(5, 0, 10), leader.GetComponent<TransformComponent>().absolutePos);
        // Null slots in the group list are dropped before counting, so only live entities are
        // compared with the team size.
        Assert.Equal(team, Service.Get<EntityWorld>().GroupManager.GetEntities("a").FindAll(e => e != null).Count);
        bool ready = false;
        Action onReady = () => ready = true;
        // The listener goes on only after entry. Its result is checked after RemoveListener, so a
        // failing assertion leaves no listener behind.
        Service.Get<SignalManager>().onBattleReadySignal.AddListener(onReady);
        Host.RunUntil(() => ready, 30);
        Service.Get<SignalManager>().onBattleReadySignal.RemoveListener(onReady);
        // The start camera played over the leader; the battle camera follows it again.
        Assert.True(ready);
        // A culling mask of 0 would mean the camera draws nothing.
        Assert.NotEqual(0, Camera.main.cullingMask);
        Assert.False(Service.Get<GameStaticData>().isInLoadingScene);
        // A boss spawned in the battle (by the world's "Boss" template) gives its id to the interface.
        int bossId = -1;
        Action<int> onBoss = id => bossId = id;
        // The listener is attached only around the template call, so the id it records must come
        // from this spawn.
        Service.Get<SignalManager>().addBossIDSignal.AddListener(onBoss);
        MonsterData boss = new MonsterData(1001, 1);
        Entity spawned = Service.Get<EntityWorld>().CreateEntityFromTemplate("Boss", new BaseHeroTemplateArgs(boss, boss.GeTotalAbilities(), new Vector3(30, 0, 10), null));
        Service.Get<SignalManager>().addBossIDSignal.RemoveListener(onBoss);
        Assert.Equal(spawned.Id, bossId);
        // The spawned boss is also reachable under the tag "b".
        Assert.Same(spawned, Service.Get<EntityWorld>().TagManager.GetEntity("b"));
    }

    [Fact]
    public void ATowerFloorSpawnsItsWaveOnceTheBattleIsInPlay()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        bool ready = false;
        int mobsAtReady = -1;
        // Counts the live entities of group "e" at the moment the ready signal fires; the test
        // expects 0 then, so the wave must come afterwards.
        Action onReady = () => { ready = true; mobsAtReady = Service.Get<EntityWorld>().GroupManager.GetEntities("e").FindAll(e => e != null).Count; };
        Service.Get<SignalManager>().onBattleReadySignal.AddListener(onReady);
        // The tower battle is entered by opening the "TowerArena" loading screen rather than
        // through a server reply.
        Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch("TowerArena");
        Assert.True(Host.RunUntil(() => Service.Get<EntityWorld>() != null && Service.Get<EntityWorld>().TagManager.GetEntity("l") != null, 300));
        Assert.Equal(GameMode.TOWER, Service.Get<GameModeData>().CurrentMode);
        Host.RunUntil(() => ready, 30);
        Service.Get<SignalManager>().onBattleReadySignal.RemoveListener(onReady);
        Assert.True(ready);
        Assert.Equal(0, mobsAtReady);
        // Waits, with a limit of 30, for the first live entity to appear in group "e".
        Assert.True(Host.RunUntil(() => Service.Get<EntityWorld>().GroupManager.GetEntities("e").Exists(e => e != null), 30));
        // The expected wave is the configured spawn list for the id of the dungeon's first scene.
        List<MobSpawnInfo> wave = Service.Get<ConfigManager>().GetMobSpawnConfig().FindMobSpawnsInScene(Service.Get<DungeonData>().scenes[0].id);
        List<Entity> mobs = Service.Get<EntityWorld>().GroupManager.GetEntities("e").FindAll(e => e != null);
        // Pairs the first spawn entry with the first live entity of the group, allowing a drift of
        // 0.2.
        Assert.Equal(wave.Count, mobs.Count);
        // Spawned at its spawn point, the monster sets off for the leader at once (a step or so).
        Assert.InRange((new Vector3(wave[0].x, 0f, wave[0].z) - mobs[0].GetComponent<TransformComponent>().absolutePos).magnitude, 0f, 0.2f);
    }

}
