/*
 * These tests drive the tower flow end to end against the fixture's game server. Requests the
 * client sends are read from server.Requests, and replies are injected with server.Respond. The
 * constructor captures user, mode, world and dungeon state. Dispose exits any battle still
 * running, destroys the tower and result views, and restores every captured value. Enter replies
 * to a start request and waits for the battle-ready signal. Each test snapshots the request count
 * before an action and uses Skip on that count, so only requests sent after the action are
 * inspected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// The Tower of Devils from its screen to its result: the towers' tabs and a tower's floors, a picked
// floor's monsters and reward, its start, the floor's dungeon in the tower arena, its waves one after
// another, the end request and the tower result.
[Collection("game")]
public class TowerStartTests : IDisposable
{
    /// <summary>
    /// The fixture's server records each sent request and lets a test answer a command as if the
    /// server had replied.
    /// </summary>
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly GameMode mode = Service.Get<GameModeData>().CurrentMode;
    /// <summary>
    /// The world before any battle; Dispose compares against it to tell whether a battle world is
    /// still up.
    /// </summary>
    readonly EntityWorld world = Service.Get<EntityWorld>();
    readonly long exp = Service.Get<UserData>().exp;
    readonly int gold = Service.Get<UserData>().gold;
    readonly TowerData tower = Service.Get<UserData>().towerData;
    readonly DungeonData dungeon = Service.Get<DungeonData>();
    readonly DungeonInfo wasDungeon = Service.Get<DungeonData>().CurrentDungeon;
    readonly SceneInfo[] wasScenes = Service.Get<DungeonData>().scenes;
    readonly DungeonTeamTelvoDexager wasTeam = Service.Get<GameStaticData>().dungeonTeamTelvoDexager;

    public TowerStartTests(GameFixture game)
    {
        server = game.server;
    }

    public void Dispose()
    {
        // A world that is neither null nor the captured one means a battle is still running, so it
        // is exited before state is restored. After the map button the world is null, so the exit
        // is skipped.
        if (Service.Get<EntityWorld>() != null && Service.Get<EntityWorld>() != world) Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
        // The screen goes, so that the next test's opening is a first one.
        foreach (TowerOfDevilUI ui in GameObject.FindObjectsOfType<TowerOfDevilUI>()) UnityEngine.Object.Destroy(ui.gameObject);
        // The battle's result panel, which listens for a result, goes with the battle.
        GameObject hud = GameObject.Find("HUDConfig");
        if (hud != null) foreach (ResultPanelView result in hud.GetComponentsInChildren<ResultPanelView>(true)) UnityEngine.Object.Destroy(result.gameObject);
        Service.Get<GameModeData>().CurrentMode = mode;
        user.exp = exp;
        user.gold = gold;
        user.towerData = tower;
        Service.Get<UserCollectData>().shard.Remove("101");
        Service.Get<UserCollectData>().shard.Remove("102");
        // The cached end request and the battle id are cleared so no test inherits another's
        // pending battle.
        Service.Get<CacheServerRequestData>().towerEndRequest = null;
        Service.Get<GameStaticData>().battleID = null;
        // A lost result marks the challenge failed, which the main screen would tell.
        Service.Get<GameStaticData>().isChallengeFailed = false;
        Service.Get<GameStaticData>().dungeonTeamTelvoDexager = wasTeam;
        dungeon.CurrentDungeon = wasDungeon;
        dungeon.scenes = wasScenes;
        // -1 sits below 0, the first wave's index that the tests read after entering a battle.
        dungeon.CurrentScenes = -1;
        // One frame runs because Unity carries out Object.Destroy only at the end of a frame, so
        // the views are gone before the next test.
        EngineLoop.RunFrame();
    }

    static List<Entity> Monsters()
    {
        // The entities of group "e" with nulls filtered out, so counts and health checks see only
        // real entities.
        return new List<Entity>(Service.Get<EntityWorld>().GroupManager.GetEntities("e")).FindAll(e => e != null);
    }

    // The start reply of the floor asked for; true once its battle is ready.
    bool Enter(string battleId)
    {
        bool ready = false;
        Action onReady = () => ready = true;
        // The listener is added before the reply is injected, so a ready signal raised while the
        // reply is handled is not missed.
        Service.Get<SignalManager>().onBattleReadySignal.AddListener(onReady);
        SFSObject reply = new SFSObject();
        reply.PutUtfString("battleId", battleId);
        // A fixed seed is sent with the battle id in the start reply.
        reply.PutInt("seed", 3);
        server.Respond("TOWER_START_BATTLE", reply);
        Host.RunUntil(() => ready, 300);
        // The listener is removed so a later test's battle cannot set this closure's flag; the
        // method returns false if the wait runs out first.
        Service.Get<SignalManager>().onBattleReadySignal.RemoveListener(onReady);
        return ready;
    }

    [Fact]
    public void APickedFloorStartsFromTheTowerScreenAndItsWavesFollowToTheEndAndTheTowerResult()
    {
        // Tower 1 opens at level 10; its first floor is cleared, so the screen opens on floor 2.
        user.exp = Service.Get<ConfigManager>().GetUserDataConfig().userExp["10"].totalExp;
        user.towerData = new TowerData { floors = "1" };
        Service.Get<SignalManager>().showTowerOfDevilUISignal.Dispatch();
        EngineLoop.RunFrame();
        TowerOfDevilUI screen = GameObject.FindObjectOfType<TowerOfDevilUI>();
        // At level 10 only the first of the three tower tabs shows its title.
        Assert.Equal(new[] { true, false, false }, screen.tabs.Select(t => t.tittle.gameObject.activeSelf).ToArray());
        ToDFloorView[] floors = screen.floorTable.GetComponentsInChildren<ToDFloorView>();
        Assert.Equal(new[] { "1F", "2F", "3F", "4F", "5F" }, floors.Select(f => f.lb_name.text).ToArray());
        // Floor 1 is cleared (floors "1"), so the selection starts on the second row, 2F.
        Assert.Equal(new[] { false, true, false, false, false }, floors.Select(f => f.selected_sprite.gameObject.activeSelf).ToArray());
        // The first opening shows the opening floor's one monster.
        ToDFloorMonsterInfoView monsters = screen.GetComponentInChildren<ToDFloorMonsterInfoView>();
        Assert.Equal(new[] { true, false, false }, monsters.monster_icon.Select(i => i.gameObject.activeSelf).ToArray());

        // Picking the cleared floor 1 selects it and shows its reward text "X100" with the
        // completed marker.
        UICamera.Click(floors[0].gameObject);
        Assert.True(floors[0].selected_sprite.gameObject.activeSelf);
        ToDFloorRewardView reward = screen.GetComponentInChildren<ToDFloorRewardView>();
        Assert.Equal(LocalizationText.X + "100", reward.explain.text);
        Assert.True(reward.completeObj.activeSelf);

        int sent = server.Requests.Count;
        UICamera.Click(screen.btn_start);
        // Single fails if there is no start request after the click, or more than one.
        ISFSObject start = server.Requests.Skip(sent).Single(r => r.Command == "TOWER_START_BATTLE").Params;
        Assert.Equal(1, start.GetInt("tower"));
        Assert.Equal(1, start.GetInt("floor"));

        Assert.True(Enter("t-1"));
        Assert.Equal(GameMode.TOWER, Service.Get<GameModeData>().CurrentMode);
        // Dungeon ids in these tests follow tower × 1000 + floor: 1001 here, 1002 for tower 1
        // floor 2, 2001 for tower 2 floor 1.
        Assert.Equal(1001, dungeon.CurrentDungeon.id);
        Assert.NotNull(MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<InterfaceView>());
        // The panel is searched with inactive children included because it stays hidden until a
        // result arrives.
        ResultPanelView result = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<ResultPanelView>(true);
        Assert.False(result.gameObject.activeSelf);

        // The player's leader, sent by the held attack button, clears one wave, then the next.
        GameObject attack = Service.Get<GameStaticData>().buttonControllerView.atkBtn.gameObject;
        // The press is held until the end request appears, with the wait capped at 3000, and then
        // released.
        attack.SendMessage("OnPress", true);
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "TOWER_END_BATTLE"), 3000));
        attack.SendMessage("OnPress", false);
        // Wave index 1 is the second wave; its two monsters are both at zero health when the end
        // request goes out.
        Assert.Equal(1, dungeon.CurrentScenes);
        Assert.Equal(2, Monsters().Count);
        Assert.All(Monsters(), m => Assert.Equal(0f, m.GetComponent<HealthComponent>().CurHealth));
        ISFSObject end = server.Requests.Skip(sent).Single(r => r.Command == "TOWER_END_BATTLE").Params;
        Assert.True(end.GetBool("result"));
        Assert.Equal("t-1", end.GetUtfString("battleId"));
        // The frame count sent with the end request must equal the rule system's count at that
        // moment.
        Assert.Equal(Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false), end.GetInt("elapsedFrames"));

        // The won floor pays its clear reward; the tower result shows the tower and floor.
        SFSObject endReply = new SFSObject();
        endReply.PutBool("result", true);
        endReply.PutUtfString("floors", "1");
        server.Respond("TOWER_END_BATTLE", endReply);
        // The condition is never true, so this just runs the loop up to its cap of 2 to let the
        // reply be handled.
        Host.RunUntil(() => false, 2);
        Assert.Equal(gold + 200, user.gold);
        Assert.True(result.gameObject.activeSelf);
        // The stage label combines the names of tower 1000 and floor 1001 between the "[i]" and
        // "[-]" markers.
        Assert.Equal("[i]" + Utils.GetTowerName(1000) + " " + Utils.GetFloorName(1001) + "[-]", result.stageLabel.text);

        // Previous has no floor below the first to start; replay starts the floor just played again; the
        // map button leaves the battle and goes back to the tower screen.
        sent = server.Requests.Count;
        UICamera.Click(result.previousBtn.gameObject);
        // The request count staying at sent shows that previous sent nothing.
        Assert.Equal(sent, server.Requests.Count);
        UICamera.Click(result.replayBtn.gameObject);
        ISFSObject again = server.Requests.Skip(sent).Single(r => r.Command == "TOWER_START_BATTLE").Params;
        Assert.Equal(new[] { 1, 1 }, new[] { again.GetInt("tower"), again.GetInt("floor") });
        UICamera.Click(result.mapBtn.gameObject);
        // A null world confirms the battle was left; Dispose then skips its exit signal.
        Assert.Null(Service.Get<EntityWorld>());
        Assert.True(Host.RunUntil(() => Application.loadedLevelName == "Main" && GameObject.FindObjectOfType<TowerOfDevilUI>() != null, 300));
    }

    [Fact]
    public void TheWonSecondFloorsPreviousStartsTheFirstFloor()
    {
        // The floor is started directly through the request signal for tower 1 floor 2, without
        // the screen.
        SessionStateTests.Signal<SendStartTowerOfDevilRequest>().Dispatch(new StartTowerOfDevilParameter(1, 2));
        int sent = server.Requests.Count;
        Assert.True(Enter("t-4"));
        GameObject attack = Service.Get<GameStaticData>().buttonControllerView.atkBtn.gameObject;
        attack.SendMessage("OnPress", true);
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "TOWER_END_BATTLE"), 3000));
        attack.SendMessage("OnPress", false);
        SFSObject endReply = new SFSObject();
        endReply.PutBool("result", true);
        endReply.PutUtfString("floors", "2");
        server.Respond("TOWER_END_BATTLE", endReply);
        Host.RunUntil(() => false, 2);
        // Without includeInactive, this finds the panel only if the result has made it active.
        ResultPanelView result = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<ResultPanelView>();
        sent = server.Requests.Count;
        UICamera.Click(result.previousBtn.gameObject);
        ISFSObject start = server.Requests.Skip(sent).Single(r => r.Command == "TOWER_START_BATTLE").Params;
        // Previous from floor 2 asks for tower 1 floor 1.
        Assert.Equal(new[] { 1, 1 }, new[] { start.GetInt("tower"), start.GetInt("floor") });
    }

    [Fact]
    public void TheFloorIsLostWhenItsMonstersKillTheLeaderAndTheLostResultPaysNothing()
    {
        SessionStateTests.Signal<SendStartTowerOfDevilRequest>().Dispatch(new StartTowerOfDevilParameter(1, 2));
        int sent = server.Requests.Count;
        // No attack is pressed here, so the leader stands idle through the wave.
        Assert.True(Enter("t-2"));
        Assert.Equal(1002, dungeon.CurrentDungeon.id);
        // The wave's monsters strike the idle leader until it dies.
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "TOWER_END_BATTLE"), 6000));
        // The entity tagged "l" ends at zero health.
        Assert.Equal(0f, Service.Get<EntityWorld>().TagManager.GetEntity("l").GetComponent<HealthComponent>().CurHealth);
        ISFSObject end = server.Requests.Skip(sent).Single(r => r.Command == "TOWER_END_BATTLE").Params;
        Assert.False(end.GetBool("result"));
        Assert.Equal("t-2", end.GetUtfString("battleId"));
        // Wave index 0: the floor is lost in its first wave.
        Assert.Equal(0, dungeon.CurrentScenes);

        SFSObject endReply = new SFSObject();
        endReply.PutBool("result", false);
        server.Respond("TOWER_END_BATTLE", endReply);
        Host.RunUntil(() => false, 2);
        Assert.Equal(gold, user.gold);
        // Assert.Same shows the lost result left the very same tower data instance, not a replaced
        // or updated one.
        Assert.Same(tower, user.towerData);
        ResultPanelView result = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<ResultPanelView>();
        Assert.True(result.gameObject.activeSelf);
        UICamera.Click(result.homeBtn.gameObject);
        Assert.True(Host.RunUntil(() => Application.loadedLevelName == "Main", 300));
    }

    [Fact]
    public void ALevel30PlayerOpensTower2AndFightsItsFirstFloorToTheResultWhoseHomeLeavesTheBattle()
    {
        // Level 30 exp and floors "5" (tower 1 cleared to floor 5) make the start button go to
        // tower 2 floor 1, as the request checks below.
        user.exp = Service.Get<ConfigManager>().GetUserDataConfig().userExp["30"].totalExp;
        user.towerData = new TowerData { floors = "5" };
        Service.Get<SignalManager>().showTowerOfDevilUISignal.Dispatch();
        EngineLoop.RunFrame();
        TowerOfDevilUI screen = GameObject.FindObjectOfType<TowerOfDevilUI>();
        Assert.Equal(LocalizationText.X + "100", screen.GetComponentInChildren<ToDFloorRewardView>().explain.text);
        int sent = server.Requests.Count;
        UICamera.Click(screen.btn_start);
        ISFSObject start = server.Requests.Skip(sent).Single(r => r.Command == "TOWER_START_BATTLE").Params;
        Assert.Equal(new[] { 2, 1 }, new[] { start.GetInt("tower"), start.GetInt("floor") });
        Assert.True(Enter("t-3"));
        Assert.Equal(2001, dungeon.CurrentDungeon.id);

        GameObject attack = Service.Get<GameStaticData>().buttonControllerView.atkBtn.gameObject;
        attack.SendMessage("OnPress", true);
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "TOWER_END_BATTLE"), 3000));
        attack.SendMessage("OnPress", false);
        Assert.True(server.Requests.Skip(sent).Single(r => r.Command == "TOWER_END_BATTLE").Params.GetBool("result"));
        SFSObject endReply = new SFSObject();
        endReply.PutBool("result", true);
        // By the two-digits-per-tower reading, "105" gives tower 1 its "05" and tower 2 its "1".
        endReply.PutUtfString("floors", "105");
        server.Respond("TOWER_END_BATTLE", endReply);
        Host.RunUntil(() => false, 2);
        Assert.Equal(gold + 300, user.gold);
        ResultPanelView result = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<ResultPanelView>();
        Assert.Equal("[i]" + Utils.GetTowerName(2000) + " " + Utils.GetFloorName(2001) + "[-]", result.stageLabel.text);

        // Home leaves the battle: a connection lost on Main then gets back to the sign-in screen.
        UICamera.Click(result.homeBtn.gameObject);
        // Main must be loaded with no loading screen left before the connection is dropped.
        Assert.True(Host.RunUntil(() => Application.loadedLevelName == "Main" && GameObject.FindObjectOfType<LoadingScreenView>() == null, 300));
        server.Drop("kick");
        ErrorPopup error = null;
        // The popup is captured inside the wait condition so the same instance can be clicked once
        // it is active.
        Assert.True(Host.RunUntil(() => (error = GameObject.FindObjectOfType<ErrorPopup>()) != null && error.gameObject.activeSelf, 30));
        UICamera.Click(error.btn_ok);
        Assert.True(Host.RunUntil(() => GameObject.FindObjectOfType<SignInScreenView>() != null, 300));
        // The player logs in again (the server answers its config download) and is back on Main.
        int logins = server.Logins.Count;
        sent = server.Requests.Count;
        Service.Get<SignalManager>().reLoginSignal.Dispatch();
        Assert.True(Host.RunUntil(() => server.Logins.Count > logins, 200));
        // Answers the config download among the requests sent after the snapshot, which the
        // re-login waits on.
        Host.AnswerConfigDownload(server, sent);
        Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
        Assert.True(Host.RunUntil(() => GameObject.FindObjectOfType<MainScreenView>() != null && GameObject.FindObjectOfType<LoadingScreenView>() == null, 100));
    }
}
