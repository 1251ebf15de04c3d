/*
 * Runs story battles end to end against the fixture's game server. Start loads a dungeon, may swap
 * in a team, sends the start reply, and steps frames until the battle is ready and the first
 * scene's monsters exist. Monsters, Leader and Spawns read the entity world and the spawn config,
 * and EndReply builds an end reply. Fall and LostAndShown are shared steps for the leader's death,
 * the revive offer and the losing result, and they are used in that order. The fields take a
 * snapshot of shared services at construction, and Dispose puts them back, leaves any battle still
 * running and removes leftover result panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.signals;
using rot.main.systems;
using rot.main.telvodexager;
using rot.main.view;
using rot.net.model;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// A story battle from the start reply to its result: each scene's monsters spawn and strike the player's
// side, the attack button sends the leader at them, the rules go on to the next scene and end the battle,
// which is reported, and the result panel follows; the skill buttons and the joystick drive the team.
[Collection("game")]
public class StoryBattleTests : IDisposable
{
    readonly GameServer server;
    /// <summary>
    /// xUnit constructs the class once per test, so each of these fields holds the state from just
    /// before that test ran.
    /// </summary>
    readonly GameMode mode = Service.Get<GameModeData>().CurrentMode;
    readonly EntityWorld world = Service.Get<EntityWorld>();
    /// <summary>
    /// Dispose restores keys by adding the difference: 5 saved and 3 left adds 2.
    /// </summary>
    readonly int keys = Service.Get<UserData>().dungeonKeys;
    readonly int gold = Service.Get<UserData>().gold;
    readonly ScenarioProgress[] progresses = Service.Get<WorldMapData>().scenarioProgresses;
    readonly DungeonData dungeon = Service.Get<DungeonData>();
    readonly DungeonInfo wasDungeon = Service.Get<DungeonData>().CurrentDungeon;
    readonly SceneInfo[] wasScenes = Service.Get<DungeonData>().scenes;
    readonly DungeonTeamTelvoDexager wasTeam = Service.Get<GameStaticData>().dungeonTeamTelvoDexager;
    readonly List<HeroData> playerTeam = Service.Get<DungeonTeamTelvoDexager>().GetListMemberData();

    public StoryBattleTests(GameFixture game)
    {
        server = game.server;
    }

    public void Dispose()
    {
        // A world other than the one saved means the test left a battle running, so the exit
        // signal leaves it before the rest is restored.
        if (Service.Get<EntityWorld>() != null && Service.Get<EntityWorld>() != world) Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
        Service.Get<GameModeData>().CurrentMode = mode;
        Service.Get<UserData>().AddKeys(UserData.KeyCode.Dungeon, keys - Service.Get<UserData>().dungeonKeys);
        Service.Get<UserData>().gold = gold;
        Service.Get<WorldMapData>().scenarioProgresses = progresses;
        Service.Get<GameStaticData>().battleID = null;
        Service.Get<GameStaticData>().dungeonTeamTelvoDexager = wasTeam;
        // The team saved at construction goes back in place of any team Start swapped in.
        Service.Get<DungeonTeamTelvoDexager>().ChangeTeam(playerTeam);
        dungeon.CurrentDungeon = wasDungeon;
        dungeon.scenes = wasScenes;
        dungeon.CurrentScenes = -1;
        // Time scale goes back to 1, whatever the battle left it at.
        Time.timeScale = 1f;
        // The battle level's result panel is left behind by the battle: it goes, so that later replies find none.
        foreach (ResultPanelView panel in UnityEngine.Object.FindObjectsOfType<ResultPanelView>()) UnityEngine.Object.Destroy(panel.gameObject);
        // Destroy takes effect at the end of a frame, so one frame is run to clear the panels.
        EngineLoop.RunFrame();
    }

    // The living monsters.
    static List<Entity> Monsters()
    {
        // Takes group "e", drops null slots and keeps only entities with health above zero, so
        // killed monsters fall out of the count.
        return new List<Entity>(Service.Get<EntityWorld>().GroupManager.GetEntities("e")).FindAll(e => e != null && e.GetComponent<HealthComponent>().CurHealth > 0f);
    }

    static Entity Leader()
    {
        return Service.Get<EntityWorld>().TagManager.GetEntity("l");
    }

    // The dungeon's start reply (with the player's team made of the heroes given, if any), until the battle is ready and its first scene's monsters stand.
    void Start(int id, params HeroData[] team)
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(id);
        // A team is swapped in only when heroes are given; otherwise the current team fights.
        if (team.Length > 0) Service.Get<DungeonTeamTelvoDexager>().ChangeTeam(team.ToList());
        // The progress list is replaced by a single entry for this dungeon.
        Service.Get<WorldMapData>().scenarioProgresses = new[] { new ScenarioProgress { scenarioId = id } };
        bool ready = false;
        Action onReady = () => ready = true;
        // The listener is added before the reply is sent, so a ready signal fired in any stepped
        // frame is caught.
        Service.Get<SignalManager>().onBattleReadySignal.AddListener(onReady);
        SFSObject start = new SFSObject();
        start.PutUtfString("battleId", "b-story-1");
        start.PutInt("seed", 5);
        start.PutUtfString("buffGoldEventTimeLeft", "0");
        start.PutSFSArray("scenarioMysticChestRewards", new SFSArray());
        server.Respond("SCENARIO_START_BATTLE", start);
        // RunUntil steps up to 300 frames. Its result is unused here, and the assert on ready
        // reports a timeout.
        Host.RunUntil(() => ready, 300);
        Service.Get<SignalManager>().onBattleReadySignal.RemoveListener(onReady);
        Assert.True(ready);
        // Waits until the living monsters match the spawn entries of scene 0.
        Assert.True(Host.RunUntil(() => Monsters().Count == Spawns(0), 30));
    }

    static int Spawns(int scene)
    {
        // Counts the spawn config entries for the scene at that index of the loaded dungeon's
        // scenes.
        return Service.Get<ConfigManager>().GetMobSpawnConfig().FindMobSpawnsInScene(Service.Get<DungeonData>().scenes[scene].id).Count;
    }

    static SFSObject EndReply(int star)
    {
        SFSObject reply = new SFSObject();
        reply.PutInt("star", star);
        reply.PutInt("battleDuration", 12);
        // Gold and exp echo the user's current values as strings. A test that wants a change
        // overwrites the key, as the win test does with gold + 300.
        reply.PutUtfString("gold", Service.Get<UserData>().gold.ToString());
        reply.PutUtfString("userExp", Service.Get<UserData>().exp.ToString());
        return reply;
    }

    [Fact]
    public void TheLeaderSentByTheAttackButtonClearsBothScenesAndTheWonBattleIsReportedRewardedAndShown()
    {
        // Requests before the battle are skipped through this count, so only those this test
        // causes are searched.
        int sent = server.Requests.Count;
        Start(1, new HeroData(1, 10));
        List<Entity> mobs = Monsters();
        Entity leader = Leader();
        Vector3 at = leader.GetComponent<TransformComponent>().absolutePos;
        // Left alone, the leader stands and the monsters keep their health.
        Host.RunUntil(() => false, 30);
        Assert.Equal(at, leader.GetComponent<TransformComponent>().absolutePos);
        Assert.All(mobs, m => Assert.Equal(m.GetComponent<HealthComponent>().MaxHealth, m.GetComponent<HealthComponent>().CurHealth));

        GameObject attack = Service.Get<GameStaticData>().buttonControllerView.atkBtn.gameObject;
        // OnPress true holds the attack button down until the matching false, keeping the leader
        // attacking through both scenes.
        attack.SendMessage("OnPress", true);
        // The first scene cleared, the scene fades out to the next one, which fades in with its own monsters.
        ChangeSceneMaskView mask = UnityEngine.Object.FindObjectOfType<ChangeSceneMaskView>();
        Assert.True(Host.RunUntil(() => dungeon.CurrentScenes == 1, 3000));
        Assert.True(mask.blackTweener.gameObject.activeSelf);
        // mobs still holds the first scene's entities, so their health can be read after they
        // died.
        Assert.All(mobs, m => Assert.Equal(0f, m.GetComponent<HealthComponent>().CurHealth));
        List<Entity> next = Monsters();
        Assert.Equal(Spawns(1), next.Count);
        // The mask is checked twice: up while the scene changes, then gone within 60 frames.
        Assert.True(Host.RunUntil(() => !mask.blackTweener.gameObject.activeSelf, 60));
        // The button stays held until the client sends its end request, which happens once the
        // second scene is cleared.
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "SCENARIO_END_BATTLE"), 3000));
        attack.SendMessage("OnPress", false);
        Assert.All(next, m => Assert.Equal(0f, m.GetComponent<HealthComponent>().CurHealth));
        ISFSObject end = server.Requests.Skip(sent).Single(r => r.Command == "SCENARIO_END_BATTLE").Params;
        Assert.True(end.GetBool("result"));
        Assert.Equal("b-story-1", end.GetUtfString("battleId"));
        Assert.Equal(3, end.GetInt("score"));
        Assert.Equal(Service.Get<DungeonData>().CurrentDungeon.userExp, end.GetInt("userExp"));
        // The reported frame count must be at least 1 and no more than the rule system's elapsed
        // frames.
        Assert.InRange(end.GetInt("elapsedFrames"), 1, Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false));
        Assert.False(Service.Get<GameModeData>().IsInPlay);

        int[] finished = null;
        // The finish signal's float is cast to int so it can be compared with the 12 sent as
        // battleDuration.
        Action<int, float> onFinish = (s, t) => finished = new[] { s, (int)t };
        SessionStateTests.Signal<FinishBattleSignal>().AddListener(onFinish);
        SFSObject reply = EndReply(3);
        reply.PutUtfString("gold", (gold + 300).ToString());
        SFSObject gem = new SFSObject();
        gem.PutInt("type", (int)ItemInfo.Type.Gem);
        gem.PutInt("quantity", 5);
        SFSArray victory = new SFSArray();
        victory.AddSFSObject(gem);
        reply.PutSFSArray("victoryRewards", victory);
        // The reply carries a 5-gem reward and Dispose restores no gem count, so the count is put
        // back right after the reply is handled.
        int gems = Service.Get<UserData>().gem;
        server.Respond("SCENARIO_END_BATTLE", reply);
        // Two frames let the end reply be handled before the finish listener is removed.
        Host.RunUntil(() => false, 2);
        SessionStateTests.Signal<FinishBattleSignal>().RemoveListener(onFinish);
        Service.Get<UserData>().gem = gems;
        Assert.Equal(new[] { 3, 12 }, finished);
        Assert.Equal(gold + 300, Service.Get<UserData>().gold);
        Assert.Equal(1, Service.Get<WorldMapData>().GetScenarioProgress(1).clearCount);
        ResultPanelView result = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<ResultPanelView>();
        Assert.True(result.victoryFrame.gameObject.activeSelf);
        // One reward card shows, for the single gem entry in victoryRewards.
        Assert.Single(result.victoryFrame.grid.GetComponentsInChildren<RewardCardView>());
        // The first clear unlocked dungeon 2 before the panel showed: it offers the next dungeon.
        Assert.True(result.nextBtn.gameObject.activeSelf);
        Assert.False(result.previousBtn.gameObject.activeSelf);
        // Next goes on to dungeon 2 and starts it.
        sent = server.Requests.Count;
        UICamera.Click(result.nextBtn.gameObject);
        Assert.Equal(2, dungeon.CurrentDungeon.id);
        Assert.Equal(2, server.Requests.Skip(sent).Single(r => r.Command == "SCENARIO_START_BATTLE").Params.GetInt("scenarioId"));
    }

    // The leader's fall: the battle holds (out of play) with the leader at no health and the revive offer shown; nothing is reported yet.
    ReviveSelectionView Fall(int sent)
    {
        ReviveSelectionView offer = null;
        // The assignment inside the condition keeps the found view for the return. Polling goes on
        // for up to 3000 frames.
        Assert.True(Host.RunUntil(() => (offer = UnityEngine.Object.FindObjectOfType<ReviveSelectionView>()) != null && offer.gameObject.activeSelf, 3000));
        Assert.Equal(0f, Leader().GetComponent<HealthComponent>().CurHealth);
        Assert.False(Service.Get<GameModeData>().IsInPlay);
        // The message is QUIT_DUNGEON_NODE filled with the VIP retry limit.
        Assert.Equal(string.Format(LocalizationText.QUIT_DUNGEON_NODE, Service.Get<UserData>().vipPrivileges.maxDungeonRetryTime), offer.messageLb.text);
        // Thirty more frames with the offer up show that no end request goes out while it is
        // shown.
        Host.RunUntil(() => false, 30);
        Assert.DoesNotContain(server.Requests.Skip(sent), r => r.Command == "SCENARIO_END_BATTLE");
        return offer;
    }

    // The lost battle's end request goes; its reply leaves the battle and shows the losing result.
    void LostAndShown(int sent)
    {
        // After giving up, the end request must appear within 30 frames and report a loss.
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "SCENARIO_END_BATTLE"), 30));
        Assert.False(server.Requests.Skip(sent).Single(r => r.Command == "SCENARIO_END_BATTLE").Params.GetBool("result"));
        // Passing true also finds the panel while it is inactive, before the reply shows it.
        ResultPanelView result = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<ResultPanelView>(true);
        server.Respond("SCENARIO_END_BATTLE", EndReply(0));
        Host.RunUntil(() => false, 2);
        // A null entity world means the battle level was left.
        Assert.Null(Service.Get<EntityWorld>());
        Assert.True(result.gameObject.activeSelf);
        Assert.True(result.losingFrame.gameObject.activeSelf);
    }

    [Fact]
    public void MonstersKillAnIdleLeaderTheReviveOfferHoldsTheBattleAndGivingUpShowsTheLostResult()
    {
        int sent = server.Requests.Count;
        // Dungeon 15 runs with the current team and no input is given, so the idle leader falls.
        Start(15);
        ReviveSelectionView offer = Fall(sent);
        UICamera.Click(offer.closeBtn.gameObject);
        Assert.False(offer.gameObject.activeSelf);
        LostAndShown(sent);
    }

    [Fact]
    public void ContinueOnTheReviveOfferSendsTheReviveWhoseReplyBringsTheLeaderBackToFightOnAndWin()
    {
        int sent = server.Requests.Count;
        Start(15);
        ReviveSelectionView offer = Fall(sent);
        UICamera.Click(offer.continueBtn.gameObject);
        Assert.False(offer.gameObject.activeSelf);
        // Single requires exactly one revive request, and it carries the battle's id from the
        // start reply.
        Assert.Equal("b-story-1", server.Requests.Skip(sent).Single(r => r.Command == "SCENARIO_REVIVE").Params.GetUtfString("battleId"));
        // An empty revive reply is enough to bring the leader back at full health and in play.
        server.Respond("SCENARIO_REVIVE", new SFSObject());
        Host.RunUntil(() => false, 2);
        HealthComponent health = Leader().GetComponent<HealthComponent>();
        Assert.Equal(health.MaxHealth, health.CurHealth);
        Assert.True(Service.Get<GameModeData>().IsInPlay);
        GameObject attack = Service.Get<GameStaticData>().buttonControllerView.atkBtn.gameObject;
        attack.SendMessage("OnPress", true);
        // The revived leader holds the attack until the client reports the battle, which must be a
        // win.
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "SCENARIO_END_BATTLE"), 3000));
        attack.SendMessage("OnPress", false);
        Assert.True(server.Requests.Skip(sent).Single(r => r.Command == "SCENARIO_END_BATTLE").Params.GetBool("result"));
    }

    [Fact]
    public void ARefusedReviveShowsItsErrorWhoseButtonShowsTheLostResult()
    {
        int sent = server.Requests.Count;
        Start(15);
        UICamera.Click(Fall(sent).continueBtn.gameObject);
        SFSObject status = new SFSObject();
        status.PutUtfString("cmd", "SCENARIO_REVIVE");
        // A status naming SCENARIO_REVIVE with MAX_DUNGEON_RETRY_REACHED is the refusal. The
        // leader stays at zero health behind the error popup.
        status.PutInt("statusCode", (int)StatusCode.MAX_DUNGEON_RETRY_REACHED);
        server.Respond("NOTIFY_API_STATUS", status);
        Host.RunUntil(() => false, 2);
        ErrorPopup error = UnityEngine.Object.FindObjectOfType<ErrorPopup>();
        Assert.True(error.gameObject.activeSelf);
        Assert.Equal(Localization.Get("MAX_DUNGEON_RETRY_REACHED"), error.lb_content.text);
        Assert.Equal(0f, Leader().GetComponent<HealthComponent>().CurHealth);
        // OK on the error leads to the end request and the losing result that LostAndShown checks.
        UICamera.Click(error.btn_ok);
        LostAndShown(sent);
    }

    [Fact]
    public void TheSkillButtonsCastTheLeadersSkillAndSummonAMemberWhoFightsForItsTime()
    {
        Start(1, new HeroData(1, 1), new HeroData(2, 1));
        // Passing true includes skill buttons that are still inactive.
        SkillButtonView[] buttons = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentsInChildren<SkillButtonView>(true);
        Func<float> health = () => Monsters().Sum(m => m.GetComponent<HealthComponent>().CurHealth);
        float full = health();
        // A click comes after the interface's first frame, when its views have started and met their mediators.
        EngineLoop.RunFrame();
        UICamera.Click(Array.Find(buttons, b => b.slot == 0).gameObject);
        EngineLoop.RunFrame();
        Assert.True(health() < full);
        // After the cast, slot 0's cooldown is running.
        Assert.False(Service.Get<SkillCooldownManager>().IsReady("a", 0));
        // The member is the entity in group "a" with a member AI component. Its game object stays
        // hidden until the summon.
        Entity member = new List<Entity>(Service.Get<EntityWorld>().GroupManager.GetEntities("a")).Find(e => e != null && e.GetComponent<rot.main.ai.MemberAIComponent>() != null);
        Assert.False(member.GetComponent<CharacterMediatorComponent>().GetGameObject().activeSelf);
        // hit records the monsters' health after the leader's skill, so a further drop is measured
        // from there.
        float hit = health();
        UICamera.Click(Array.Find(buttons, b => b.slot == 1).gameObject);
        EngineLoop.RunFrame();
        Assert.True(member.GetComponent<CharacterMediatorComponent>().GetGameObject().activeSelf);
        Assert.False(member.GetComponent<HealthComponent>().Immunity);
        Assert.True(Host.RunUntil(() => health() < hit, 300));
        // Immunity coming back on and the hidden object mark the end of the member's time, within
        // 400 frames.
        Assert.True(Host.RunUntil(() => member.GetComponent<HealthComponent>().Immunity, 400));
        Assert.False(member.GetComponent<CharacterMediatorComponent>().GetGameObject().activeSelf);
    }

    [Fact]
    public void AJoystickDragMovesTheLeaderUntilItIsLetGo()
    {
        Start(1);
        RotJoystick joystick = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<RotJoystick>();
        Vector3 at = Leader().GetComponent<TransformComponent>().absolutePos;
        joystick.SendMessage("OnPress", true);
        // A drag of (0, -30) is held for 30 frames. The leader must move more than one unit toward
        // negative z while its x holds to three decimals.
        joystick.SendMessage("OnDrag", new Vector2(0f, -30f));
        Host.RunUntil(() => false, 30);
        joystick.SendMessage("OnPress", false);
        Vector3 moved = Leader().GetComponent<TransformComponent>().absolutePos;
        Assert.Equal(at.x, moved.x, 3);
        Assert.True(moved.z < at.z - 1f);
        // After release, 10 more frames leave the leader where it stopped.
        Host.RunUntil(() => false, 10);
        Assert.Equal(moved, Leader().GetComponent<TransformComponent>().absolutePos);
    }
}
