/*
 * Runs whole battles through the game. It covers an arena fight started by SendPvpStartSignal and
 * a fake PVP_START_BATTLE reply, a crusade entered from the main screen's go-to and its team pick,
 * a refused crusade start, and a cave battle. Each test waits with Host.RunUntil for the world,
 * scene or request it expects, then checks the end request's battle id and result, team health,
 * and the views that follow. The fields hold the game mode, entity world and pvp data from before
 * the test. Dispose leaves any battle world the test opened and clears the battle id, arena cache,
 * crusade hero and time scale.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;
using rot.main.parameter;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using rot.net.model.receive;
using strange.extensions.signal.impl;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// A battle from its set-up to its result, in the arena, a crusade and a cave: the teams spawn from
// the templates, the world is stepped by the engine's frames, and the side left standing wins.
[Collection("game")]
public class ArenaBattleTests : IDisposable
{
    readonly GameServer server;
    readonly GameMode mode = Service.Get<GameModeData>().CurrentMode;
    readonly EntityWorld world = Service.Get<EntityWorld>();
    readonly PvpData pvp = Service.Get<UserData>().pvpData;

    public ArenaBattleTests(GameFixture game)
    {
        server = game.server;
    }

    public void Dispose()
    {
        // An EntityWorld other than the one held at construction belongs to a battle this test
        // opened, so the exit signal is sent to leave its scene.
        if (Service.Get<EntityWorld>() != null && Service.Get<EntityWorld>() != world) Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
        Service.Get<GameStaticData>().battleID = null;
        Service.Get<ArenaCacheData>().Reset();
        Service.Get<GameModeData>().CurrentMode = mode;
        Service.Get<UserData>().pvpData = pvp;
        // Takes out hero 1, whom OpenCrusadeTeamPick puts in the crusade team.
        Service.Get<UserTeam>().DismissHeroInTeam(Purpose.CRUSADE, 1);
        Time.timeScale = 1f;
        EngineLoop.RunFrame();
    }

    static OpponentHero Hero(int configId, int slot, int order)
    {
        return new OpponentHero { configId = configId, level = 1, slot = slot, skillOrder = order };
    }

    static List<Entity> Team(string group)
    {
        // Entities of the named group, with null entries dropped.
        return new List<Entity>(Service.Get<EntityWorld>().GroupManager.GetEntities(group)).FindAll(e => e != null);
    }

    // The player's two heroes against the opponent's two, each in formation 1.
    void StartArena()
    {
        // Heroes 1 and 2 go to slots 0 and 1 with skill orders 1 and 2, in formation 1.
        Service.Get<MyArenaAttackTeamManager>().ChangeTeam(new List<HeroData> { new HeroData(1, 1, 0), new HeroData(2, 1, 0) }, new List<int> { 0, 1 }, new List<int> { 1, 2 }, 1, 0);
        // Opponent "o1", named "Foe", fields heroes 1 and 2 at slots 0 and 1 with skill orders 1
        // and 2.
        Service.Get<ArenaCacheData>().opponents.Add(new ArenaOpponentData("o1", "Foe", null, 7, 3, new[] { Hero(1, 0, 1), Hero(2, 1, 2) }, new Formation { configId = 1 }));
        GuildAccountRequestTests.Signal<SendPvpStartSignal>().Dispatch("o1");
        SFSObject reply = new SFSObject();
        reply.PutUtfString("battleId", "b-pvp-1");
        reply.PutInt("seed", 9);
        server.Respond("PVP_START_BATTLE", reply);
        // The battle counts as ready once a world exists and group "e" holds two entities, one for
        // each opponent hero.
        Assert.True(Host.RunUntil(() => Service.Get<EntityWorld>() != null && Team("e").Count == 2, 300));
    }

    [Fact]
    public void AnArenaFightFromTheStartReplyToTheResultScreenWhoseMainButtonShowsItsStatistics()
    {
        bool? won = null;
        Action<bool> listen = w => won = w;
        Service.Get<SignalManager>().finishPvpBattleSignal.AddListener(listen);
        int sent = server.Requests.Count;
        StartArena();
        Assert.Contains(server.Requests.Skip(sent), r => r.Command == "PVP_START_BATTLE" && r.Params.GetUtfString("opponentId") == "o1");
        List<Entity> allies = Team("a"), enemies = Team("e");
        Assert.Equal(2, allies.Count);
        // Every entity on both sides starts at full health.
        Assert.All(allies.Concat(enemies), e => Assert.Equal(e.GetComponent<HealthComponent>().MaxHealth, e.GetComponent<HealthComponent>().CurHealth));
        Vector3 start = allies[0].GetComponent<TransformComponent>().absolutePos;
        // The first hero's skill button, clicked once the interface has met its mediators.
        EngineLoop.RunFrame();
        UICamera.Click(Array.Find(MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentsInChildren<SkillButtonView>(true), b => b.slot == 0).gameObject);
        // RunUntil's return value isn't checked here; Assert.False(won) below fails on null as
        // well as on true.
        Host.RunUntil(() => won != null, 3000);
        Service.Get<SignalManager>().finishPvpBattleSignal.RemoveListener(listen);
        // The clicked hero has moved from where it spawned.
        Assert.NotEqual(start, allies[0].GetComponent<TransformComponent>().absolutePos);
        // The opponent's team casts its skills by its order; the player's waits for its buttons, and loses.
        Assert.False(won);
        GameServer.Request endSent = server.Requests.Skip(sent).Last(r => r.Command == "PVP_END_BATTLE");
        Assert.Equal("b-pvp-1", endSent.Params.GetUtfString("battleId"));
        Assert.False(endSent.Params.GetBool("result"));
        Assert.All(allies, e => Assert.Equal(0f, e.GetComponent<HealthComponent>().CurHealth));
        Assert.Contains(enemies, e => e.GetComponent<HealthComponent>().CurHealth > 0f);
        // After the loss, the arena AI system is switched off.
        Assert.False(Service.Get<EntityWorld>().SystemManager.GetSystem<ArenaAISystem>().IsEnabled);
        // A fresh PvpData receives the end reply; Dispose puts the saved one back.
        Service.Get<UserData>().pvpData = new PvpData();
        SFSObject end = new SFSObject();
        end.PutBool("result", false);
        end.PutInt("previousRank", 95);
        end.PutInt("currentRank", 101);
        end.PutUtfString("opponentName", "Foe");
        server.Respond("PVP_END_BATTLE", end);
        PvpResultView result = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<PvpResultView>(true);
        // The result view stays hidden until frames have run after the reply.
        Assert.False(result.gameObject.activeSelf);
        Host.RunUntil(() => result.gameObject.activeSelf, 10);
        Assert.True(result.gameObject.activeSelf);
        // The main button opens the battle's statistics: both heroes fell, the first cast its skill once, and they dealt all the team's damage between them.
        UICamera.Click(result.mainBtn.gameObject);
        StatisticsPopup stats = UnityEngine.Object.FindObjectOfType<StatisticsPopup>();
        Assert.True(stats.gameObject.activeInHierarchy);
        // Both hero rows show the death mark, an empty health bar and some damage.
        Assert.All(stats.rows.Take(2), r => Assert.True(r.death.activeSelf && r.hpBar.value == 0f && r.damageBar.value > 0f));
        // The two damage bars sum to 1 to three decimal places.
        Assert.Equal(1f, stats.rows[0].damageBar.value + stats.rows[1].damageBar.value, 3);
        // The first hero's count is LocalizationText.X followed by 1; the second hero never cast,
        // so its count is empty.
        Assert.Equal(new[] { LocalizationText.X + "1", "" }, new[] { stats.rows[0].skillCount.text, stats.rows[1].skillCount.text });
        // Rows beyond the two heroes are blank, with "_" as the sprite name.
        Assert.All(stats.rows.Skip(2), r => Assert.Equal("_", r.icon.spriteName));
        // What the battle left is kept past its world: the opponent's survivor still has its health.
        Assert.Null(Service.Get<EntityWorld>());
        // Asked per opponent index i with i + 1 and isSelf false: at least one result must be
        // above 0 after the world is gone.
        Assert.Contains(new[] { 0, 1 }, i => Service.Get<PvpDamageManager>().GetHpPercent(i + 1, i, isSelf: false) > 0f);
        UICamera.Click(stats.mainBtn.gameObject);
        // The statistics popup's main button leads back to the Main scene.
        Assert.True(Host.RunUntil(() => Application.loadedLevelName == "Main" && UnityEngine.Object.FindObjectOfType<MainScreenView>() != null, 300));
    }

    [Fact]
    public void TheSkillButtonCastsItsHerosSkillOnTheNearestFoeAndStartsItsCooldown()
    {
        StartArena();
        SkillButtonView button = Array.Find(MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentsInChildren<SkillButtonView>(true), b => b.slot == 0);
        List<Entity> enemies = Team("e");
        // A click comes after the interface's first frame, when its views have started and met their mediators.
        EngineLoop.RunFrame();
        Assert.All(enemies, e => Assert.Equal(e.GetComponent<HealthComponent>().MaxHealth, e.GetComponent<HealthComponent>().CurHealth));
        UICamera.Click(button.gameObject);
        // A condition that is never true simply runs the loop to its limit of 2.
        Host.RunUntil(() => false, 2);
        Assert.Contains(enemies, e => e.GetComponent<HealthComponent>().CurHealth < e.GetComponent<HealthComponent>().MaxHealth);
        // Slot 0's skill is cooling down after the click, while slot 1's is still ready.
        Assert.False(Service.Get<rot.main.systems.SkillCooldownManager>().IsReady("a", 0));
        Assert.True(Service.Get<rot.main.systems.SkillCooldownManager>().IsReady("a", 1));
    }

    // A team of the given heroes in formation 1, the first in its first place.
    static TeamWithFormationBuffTelvoDexager Side(params int[] heroes)
    {
        // Heroes get slots 0, 1, … and skill orders 1, 2, … in argument order. Side(2, 3) gives
        // hero 2 slot 0 and order 1, and hero 3 slot 1 and order 2.
        TeamWithFormationBuffTelvoDexager team = new TeamWithFormationBuffTelvoDexager();
        List<HeroData> members = new List<HeroData>();
        List<int> slots = new List<int>(), orders = new List<int>();
        for (int i = 0; i < heroes.Length; i++)
        {
            members.Add(new HeroData(heroes[i], 1, 0));
            slots.Add(i);
            orders.Add(i + 1);
        }
        team.ChangeTeam(members, slots, orders, 1, 0);
        return team;
    }

    // The crusade go-to from the main screen, with hero 1 put in the crusade team as the team edit puts
    // one: the crusade map loads with the crusade team's pick on it, its buttons labelled.
    CaveTeamFormationPopup OpenCrusadeTeamPick()
    {
        // The same dispatch the team edit makes: hero 1 to position 0 of the crusade team.
        Service.Get<SignalManager>().quickHeroAddToTeamSignal.Dispatch(new SendHeroAddObject { collectedHeroId = 1, positionToAdd = 0, teamToAdd = Purpose.CRUSADE });
        Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.CRUSADE);
        // Waits, up to a limit of 60, for the CrusadeMap scene, the pick popup, and the loading
        // screen to be gone.
        Assert.True(Host.RunUntil(() => Application.loadedLevelName == "CrusadeMap" && UnityEngine.Object.FindObjectOfType<CaveTeamFormationPopup>() != null && UnityEngine.Object.FindObjectOfType<LoadingScreenView>() == null, 60));
        Assert.False(Service.Get<GameStaticData>().isInLoadingScene);
        CaveTeamFormationPopup pick = UnityEngine.Object.FindObjectOfType<CaveTeamFormationPopup>();
        Assert.True(pick.gameObject.activeInHierarchy);
        // The first formation slot holds hero 1.
        Assert.Equal(1, pick.GetComponentInChildren<rot.main.view.TeamFormationEditView>().slot[0].GetComponent<FormationCardWithOutName>().GetCollectID());
        // The go-to passes an empty title: the buttons read the labels' own text.
        Assert.Equal(new[] { "Fight", "Back" }, new[] { pick.lb_confirm.text, pick.lb_back.text });
        return pick;
    }

    [Fact]
    public void TheCrusadeGoToLeadsThroughTheTeamPickAndTheStartReplyToTheBattleAndItsEndReplyToTheResult()
    {
        int sent = server.Requests.Count;
        UICamera.Click(OpenCrusadeTeamPick().btn_confirm);
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "START_CRUSADE"), 10));
        // The start request names node 1.
        Assert.Equal(1, server.Requests.Skip(sent).First(r => r.Command == "START_CRUSADE").Params.GetInt("nodeId"));
        SFSObject hero = new SFSObject();
        hero.PutInt("configId", 3);
        hero.PutInt("level", 1);
        SFSArray heroes = new SFSArray();
        heroes.AddSFSObject(hero);
        SFSObject formation = new SFSObject();
        formation.PutInt("configId", 1);
        SFSObject node = new SFSObject();
        node.PutUtfString("fullName", "Node 1");
        node.PutSFSArray("heroes", heroes);
        node.PutSFSObject("formation", formation);
        SFSObject start = new SFSObject();
        start.PutUtfString("battleId", "b-cru-1");
        start.PutInt("seed", 5);
        // The opponent node carries one hero, config 3 at level 1, in formation 1.
        start.PutSFSObject("opponent", node);
        server.Respond("START_CRUSADE", start);
        // The fight runs on its own until the END_CRUSADE request appears, with a limit of 3000.
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "END_CRUSADE"), 3000));
        Assert.Equal(CrusadeMapTools.CRUSADE_BATTLE_SCENE, Application.loadedLevelName);
        Assert.Equal(GameMode.CRUSADE, Service.Get<GameModeData>().CurrentMode);
        ISFSObject end = server.Requests.Skip(sent).First(r => r.Command == "END_CRUSADE").Params;
        Assert.Equal("b-cru-1", end.GetUtfString("battleId"));
        Assert.True(end.GetInt("elapsedFrames") > 0);
        // The opponent status lists hero 3, the hero from the start reply.
        Assert.Equal(3, end.GetSFSArray("opponentHeroStatus").GetSFSObject(0).GetInt("heroId"));
        PvpResultView result = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<PvpResultView>(true);
        Assert.False(result.gameObject.activeSelf);
        SFSObject reply = new SFSObject();
        // The reply repeats the result the client sent.
        reply.PutBool("result", end.GetBool("result"));
        server.Respond("END_CRUSADE", reply);
        Assert.True(Host.RunUntil(() => result.gameObject.activeSelf, 10));
        Assert.Null(Service.Get<EntityWorld>());
    }

    [Fact]
    public void ARefusedCrusadeStartShowsItsErrorOverTheTeamPick()
    {
        CaveTeamFormationPopup pick = OpenCrusadeTeamPick();
        UICamera.Click(pick.btn_confirm);
        SFSObject status = new SFSObject();
        status.PutUtfString("cmd", "START_CRUSADE");
        // The refusal arrives as NOTIFY_API_STATUS, naming the refused command and the
        // NOT_ENOUGH_KEY status code.
        status.PutInt("statusCode", (int)StatusCode.NOT_ENOUGH_KEY);
        server.Respond("NOTIFY_API_STATUS", status);
        Assert.True(Host.RunUntil(() => UnityEngine.Object.FindObjectOfType<ErrorPopup>()?.gameObject.activeInHierarchy == true, 10));
        Assert.Equal("Not enough keys", UnityEngine.Object.FindObjectOfType<ErrorPopup>().lb_content.text);
        // Both the scene and the team pick stay where they were.
        Assert.Equal("CrusadeMap", Application.loadedLevelName);
        Assert.True(pick.gameObject.activeInHierarchy);
        // The error popup is hidden so later tests in the shared fixture don't find it.
        UnityEngine.Object.FindObjectOfType<ErrorPopup>().gameObject.SetActive(false);
    }

    [Fact]
    public void ACaveBattleIsFoughtToItsFinishAndSendsItsResult()
    {
        // Offline mode is set before the cave battle is dispatched.
        Service.Get<SignalManager>().changeGameModeSignal.Dispatch(GameMode.OFFLINEMODE);
        // A one-hero side against a two-hero side, fought in the PvPArena scene.
        GuildAccountRequestTests.Signal<StartCaveBattleSignal>().Dispatch(new StartPvPParameter(Side(1), Side(2, 3), "PvPArena"));
        // The battle id is set after the dispatch, and the end request is expected to carry it.
        Service.Get<GameStaticData>().battleID = "b-cave-1";
        int sent = server.Requests.Count;
        Assert.True(Host.RunUntil(() => Application.loadedLevelName == "PvPArena" && MonoSingleton<HUDConfigInScene>.instance != null, 30));
        // Entering the arena starts the fight once the HUD exists.
        GuildAccountRequestTests.Signal<EnterCaveBattleArenaSignal>().Dispatch();
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "MINING_END_ATTACK"), 3000));
        ISFSObject end = server.Requests.Skip(sent).First(r => r.Command == "MINING_END_ATTACK").Params;
        Assert.Equal("b-cave-1", end.GetUtfString("battleId"));
        Assert.False(end.GetBool("result"));
        // Every entity in group "a" ends at zero health, matching the false result.
        Assert.All(Team("a"), e => Assert.Equal(0f, e.GetComponent<HealthComponent>().CurHealth));
    }
}
