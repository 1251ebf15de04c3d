/*
 * Exercises the first arena popup end to end. A PVP_FIND_OPPONENTS reply fills the opponent rows.
 * The setup button opens the formation popup with no start button until a row's Fight picks an
 * opponent. Start then sends PVP_START_BATTLE naming that opponent. A second test puts one hero
 * into the defence team and checks that the defence tab shows exactly one card, while the attack
 * tab matches the attack team manager's member count. Dispose hides every arena and formation
 * popup and resets ArenaCacheData so that cached opponents do not carry into other tests.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// The first arena's screen: the opponents found, a row's Fight, and the team edit without one.
[Collection("game")]
public class ArenaPopupTests : IDisposable
{
    readonly GameServer server;

    public ArenaPopupTests(GameFixture game)
    {
        server = game.server;
    }

    public void Dispose()
    {
        foreach (BasePopup popup in UnityEngine.Object.FindObjectsOfType<BasePopup>()) if (popup is ArenaPopup || popup is ArenaFormationPopup) NGUITools.SetActive(popup.gameObject, false);
        Service.Get<ArenaCacheData>().Reset();
        EngineLoop.RunFrame();
    }

    /// <summary>
    /// A minimal opponent record holding only id, fullName and a fixed rank of 5.
    /// </summary>
    static SFSObject Opponent(string id, string name)
    {
        SFSObject o = new SFSObject();
        o.PutUtfString("id", id);
        o.PutUtfString("fullName", name);
        o.PutInt("rank", 5);
        return o;
    }

    [Fact]
    public void TheArenaShowsTheOpponentsFoundARowsFightStartsTheBattleAndTheTeamEditHasNoFight()
    {
        SFSArray list = new SFSArray();
        list.AddSFSObject(Opponent("o1", "Ann"));
        list.AddSFSObject(Opponent("o2", "Bo"));
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("opponents", list);
        // The reply is handled and a frame runs before the popup opens, so the rows shown come
        // from what this reply left behind.
        server.Respond("PVP_FIND_OPPONENTS", reply);
        EngineLoop.RunFrame();
        GuildAccountRequestTests.Signal<ShowArenaPopupSignal>().Dispatch();
        EngineLoop.RunFrame();
        ArenaPopup arena = UnityEngine.Object.FindObjectOfType<ArenaPopup>();
        Assert.True(arena.gameObject.activeInHierarchy);
        ArenaOpponentView[] rows = arena.GetComponentsInChildren<ArenaOpponentView>();
        // Rows are expected in the order of the reply: Ann, then Bo.
        Assert.Equal(new[] { "Ann", "Bo" }, rows.Select(r => r.lb_name.text).ToArray());
        UICamera.Click(arena.btn_setup);
        ArenaFormationPopup formation = UnityEngine.Object.FindObjectOfType<ArenaFormationPopup>();
        Assert.True(formation.gameObject.activeInHierarchy);
        // With no opponent chosen, the formation popup only edits the team, so its start button
        // stays hidden.
        Assert.False(formation.btn_start.activeInHierarchy);
        int sent = server.Requests.Count;
        // Clicking the second row picks o2, which must make the start button appear in the
        // formation popup that is already open.
        UICamera.Click(rows[1].btn_fight);
        Assert.True(formation.btn_start.activeInHierarchy);
        UICamera.Click(formation.btn_start);
        // The battle request may go out over several frames, so RunUntil polls with a limit of 10
        // before the test fails.
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "PVP_START_BATTLE"), 10));
        Assert.Equal("o2", server.Requests.Skip(sent).First(r => r.Command == "PVP_START_BATTLE").Params.GetUtfString("opponentId"));
    }

    [Fact]
    public void TheDefenceTabShowsTheDefenceTeam()
    {
        UserTeam teams = Service.Get<UserTeam>();
        // Takes the id of the first owned hero; hero keys are numeric strings.
        int hero = int.Parse(Service.Get<UserCollectData>().hero.Keys.First());
        teams.AddHeroToTeam(Purpose.ARENA_DEFENSE, 0, hero);
        GuildAccountRequestTests.Signal<InitTeamDataSignal>().Dispatch();
        GuildAccountRequestTests.Signal<ShowArenaPopupSignal>().Dispatch();
        ArenaPopup arena = UnityEngine.Object.FindObjectOfType<ArenaPopup>();
        ArenaChangeTeamBtn[] tabs = arena.GetComponentsInChildren<ArenaChangeTeamBtn>();
        UICamera.Click(tabs.Single(t => t.type == ArenaTeamType.DEFENSE).gameObject);
        int defence = arena.GetComponentsInChildren<ArenaCardView>().Length;
        UICamera.Click(tabs.Single(t => t.type == ArenaTeamType.ATTACK).gameObject);
        int attack = arena.GetComponentsInChildren<ArenaCardView>().Length;
        // The hero is removed and team data re-sent before the asserts, so the shared team is
        // restored even if an assert fails.
        teams.DismissHeroInTeam(Purpose.ARENA_DEFENSE, hero);
        GuildAccountRequestTests.Signal<InitTeamDataSignal>().Dispatch();
        Assert.Equal(Service.Get<MyArenaAttackTeamManager>().GetListMemberData().Count, attack);
        // Expects exactly the one hero just added, so the defence team must start out empty.
        Assert.Equal(1, defence);
    }
}
