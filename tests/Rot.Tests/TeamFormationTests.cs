/*
 * Each test dispatches a team signal through SessionStateTests.Signal and compares server.Requests
 * counts before and after to tell whether a request went out. The tests change the shown team, the
 * dungeon team or a formation id on the shared services and write the old values back at the end.
 * The last test rebuilds the team managers and checks that the new dungeon team tracks later team
 * edits.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using Sfs2X;
using UnityHost;
using Xunit;

// Team editing: the hero-info team tab, the dungeon team and the local formation change.
[Collection("game")]
public class TeamFormationTests
{
    readonly GameServer server;

    public TeamFormationTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void AScenarioTabBecomesTheShownTeamAndTheDungeonTeamAndIsSent()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        UserData user = Service.Get<UserData>();
        Purpose shown = statics.heroInfoTeamID, dungeon = user.dungeonTeamID;
        Purpose told = Purpose.INVALID;
        System.Action<Purpose> listen = p => told = p;
        SessionStateTests.Signal<OnChangeTeamTabSignal>().AddListener(listen);
        int sent = server.Requests.Count;
        SessionStateTests.Signal<ChangeTeamTabSignal>().Dispatch(Purpose.SCENARIO_2);
        SessionStateTests.Signal<OnChangeTeamTabSignal>().RemoveListener(listen);
        Assert.Equal(Purpose.SCENARIO_2, told);
        Assert.Equal(Purpose.SCENARIO_2, statics.heroInfoTeamID);
        Assert.Equal(Purpose.SCENARIO_2, user.dungeonTeamID);
        // Runs the host until a new request appears, giving up at the limit of 10, and fails if
        // none was sent.
        Assert.True(Host.RunUntil(() => server.Requests.Count > sent, 10));
        // The first request after the tab change must be TEAM_SELECT.
        Assert.Equal("TEAM_SELECT", server.Requests[sent].Command);
        statics.heroInfoTeamID = shown;
        user.dungeonTeamID = dungeon;
    }

    [Fact]
    public void AnArenaTabLeavesTheDungeonTeamAndSendsNothing()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        Purpose shown = statics.heroInfoTeamID, dungeon = Service.Get<UserData>().dungeonTeamID;
        int sent = server.Requests.Count;
        SessionStateTests.Signal<ChangeTeamTabSignal>().Dispatch(Purpose.ARENA_DEFENSE);
        // Three frames give any request time to go out, so an unchanged count means nothing was
        // sent.
        for (int i = 0; i < 3; i++) UnityEngine.EngineLoop.RunFrame();
        Assert.Equal(Purpose.ARENA_DEFENSE, statics.heroInfoTeamID);
        Assert.Equal(dungeon, Service.Get<UserData>().dungeonTeamID);
        Assert.Equal(sent, server.Requests.Count);
        statics.heroInfoTeamID = shown;
    }

    [Fact]
    public void ALocalFormationChangeSetsTheTeamAndReportsSuccessWithoutARequest()
    {
        TeamData team = Service.Get<UserTeam>().GetTeamData(Purpose.SCENARIO_1);
        int before = team.formationID;
        bool success = false;
        System.Action listen = () => success = true;
        SessionStateTests.Signal<OnChangeTeamFormationIdSuccess>().AddListener(listen);
        int sent = server.Requests.Count;
        // Formation 4 is set and reported as a success with no request added to the list.
        SessionStateTests.Signal<ChangeTeamFormationIdWithouServerSignal>().Dispatch(Purpose.SCENARIO_1, 4);
        SessionStateTests.Signal<OnChangeTeamFormationIdSuccess>().RemoveListener(listen);
        Assert.True(success);
        Assert.Equal(4, team.formationID);
        Assert.Equal(sent, server.Requests.Count);
        team.formationID = before;
    }

    [Fact]
    public void TheTeamViewShowsTheTeamsHeroesAndHidesEmptySlots()
    {
        UnityEngine.GameObject parent = new UnityEngine.GameObject("TeamParent");
        Service.Get<SignalManager>().instantiateTeamViewSignal.Dispatch(new InstantiateTeamViewParameter(parent, Purpose.SCENARIO_1, TeamViewType.SCENARIO, true));
        TeamView view = parent.GetComponentInChildren<TeamView>();
        // The slot that hero 1 holds in SCENARIO_1 is used to pick the card that must be shown.
        int slot = Service.Get<UserTeam>().GetSlotInTeam(Purpose.SCENARIO_1, 1);
        Assert.True(view.cards[slot].gameObject.activeSelf);
        Assert.Equal(Utils.GetHeroQualityBg(Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(1).grade), view.cards[slot].sp_bg.spriteName);
        // Wraps through the five cards: slot 4 maps to card 0. That card must be hidden, which
        // assumes the team's other slots are empty.
        Assert.False(view.cards[(slot + 1) % 5].gameObject.activeSelf);
        UnityEngine.Object.Destroy(parent);
    }

    [Fact]
    public void TheRebuiltDungeonTeamHoldsTheChosenTeamAndFollowsItsEdits()
    {
        UserTeam teams = Service.Get<UserTeam>();
        int slot = teams.GetSlotInTeam(Purpose.SCENARIO_1, 1);
        DungeonTeamTelvoDexager before = Service.Get<DungeonTeamTelvoDexager>();
        SessionStateTests.Signal<InitTeamDataSignal>().Dispatch();
        DungeonTeamTelvoDexager team = Service.Get<DungeonTeamTelvoDexager>();
        // InitTeamData must register a new DungeonTeamTelvoDexager in place of the old one.
        Assert.NotSame(before, team);
        Assert.Equal(new[] { 1 }, team.GetListId());
        // Dismissing hero 1 and adding it back must show up in the same instance's list, so the
        // dungeon team follows later edits without another rebuild.
        teams.DismissHeroInTeam(Purpose.SCENARIO_1, 1);
        Assert.Empty(team.GetListId());
        teams.AddHeroToTeam(Purpose.SCENARIO_1, slot, 1);
        Assert.Equal(new[] { 1 }, team.GetListId());
    }
}
