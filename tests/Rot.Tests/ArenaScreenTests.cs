/*
 * Covers the arena team tabs and three popups opened straight from their SignalManager signals.
 * Tab opens the arena popup through its signal and returns that popup's single tab of the wanted
 * type. The tab tests set GameStaticData.arenaTeamType first. One checks that clicking the other
 * tab changes the type and restyles both tabs; the other checks that clicking the selected tab
 * dispatches no change. Dispose puts back the type saved at construction and hides the popup. The
 * last test checks that a leaderboard request carries the season id it was dispatched with.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using UnityEngine;
using Xunit;

// The arena screens: the attack/defence team tabs, an opponent's profile, the rules text and the season leaderboard request.
[Collection("game")]
public class ArenaScreenTests : IDisposable
{
    readonly GameServer server;
    readonly GameStaticData statics = Service.Get<GameStaticData>();
    /// <summary>
    /// The team type in GameStaticData is shared between tests, so it is saved here and restored in
    /// Dispose.
    /// </summary>
    readonly ArenaTeamType savedType;

    public ArenaScreenTests(GameFixture game)
    {
        server = game.server;
        savedType = statics.arenaTeamType;
    }

    public void Dispose()
    {
        ArenaPopup arena = UnityEngine.Object.FindObjectOfType<ArenaPopup>();
        if (arena != null) NGUITools.SetActive(arena.gameObject, false);
        statics.arenaTeamType = savedType;
        EngineLoop.RunFrame();
    }

    // The arena popup's own tab of that type, the popup opened by its signal.
    static ArenaChangeTeamBtn Tab(ArenaTeamType type)
    {
        GuildAccountRequestTests.Signal<ShowArenaPopupSignal>().Dispatch();
        EngineLoop.RunFrame();
        return UnityEngine.Object.FindObjectOfType<ArenaPopup>().GetComponentsInChildren<ArenaChangeTeamBtn>().Single(t => t.type == type);
    }

    [Fact]
    public void ClickingTheOtherTabSelectsItsTeamAndRestylesBothTabs()
    {
        statics.arenaTeamType = ArenaTeamType.ATTACK;
        ArenaChangeTeamBtn attack = Tab(ArenaTeamType.ATTACK);
        ArenaChangeTeamBtn defence = Tab(ArenaTeamType.DEFENSE);
        // With attack selected, the attack tab is expected on its top sprite and the defence tab
        // on its bottom one.
        Assert.Equal("btnAttackTop", attack.sp.spriteName);
        Assert.Equal("btnDefBot", defence.sp.spriteName);

        UICamera.Click(defence.gameObject);
        Assert.Equal(ArenaTeamType.DEFENSE, statics.arenaTeamType);
        Assert.Equal("btnDefTop", attack.sp.spriteName);
        // After the switch, the attack tab sits at depth -8, one below the defence tab's -7.
        Assert.Equal(-8, attack.sp.depth);
        Assert.Equal(attack.color, attack.lb.color);
        Assert.Equal("btnAttackBot", defence.sp.spriteName);
        Assert.Equal(-7, defence.sp.depth);
        Assert.Equal(Color.white, defence.lb.color);
    }

    [Fact]
    public void ClickingTheSelectedTabSendsNoChange()
    {
        statics.arenaTeamType = ArenaTeamType.DEFENSE;
        ArenaChangeTeamBtn defence = Tab(ArenaTeamType.DEFENSE);
        int changes = 0;
        // Counts every dispatch; zero means the click on the already selected tab sent nothing.
        Action<ArenaTeamType> listen = t => changes++;
        Service.Get<SignalManager>().changeArenaTeamSelectSignal.AddListener(listen);
        UICamera.Click(defence.gameObject);
        Service.Get<SignalManager>().changeArenaTeamSelectSignal.RemoveListener(listen);
        Assert.Equal(0, changes);
    }

    [Fact]
    public void AnOpponentsProfileShowsWhoTheyAreAndTheirTeamsPower()
    {
        // Level 12, rank 7 and a win count of 4 are checked as label text. The single hero and the
        // formation must give a team power above zero.
        ArenaOpponentData foe = new ArenaOpponentData("o9", "Foe", null, 12, 7,
            new[] { new rot.net.model.receive.OpponentHero { configId = 1, level = 1, slot = 0 } }, new rot.net.Formation { configId = 1 }) { winCount = 4 };
        Service.Get<SignalManager>().showArenaUserInfoSignal.Dispatch(foe);
        ArenaUserInfoPopup popup = (ArenaUserInfoPopup)UnityEngine.Object.FindObjectOfType(typeof(ArenaUserInfoPopup));
        Assert.Equal("Foe", popup.lb_name.text);
        Assert.Equal("12", popup.lb_level.text);
        Assert.Equal("7", popup.lb_rank.text);
        Assert.Equal("4", popup.lb_wins.text);
        Assert.True(int.Parse(popup.lb_power.text) > 0);
        Assert.Equal(LocalizationText.NOT_IN_ANY_GUILD, popup.lb_uild.text);
        // The popup is deactivated directly so that it does not stay open for later tests.
        popup.gameObject.SetActive(false);
    }

    [Fact]
    public void TheRulesPopupShowsTheRulesText()
    {
        Service.Get<SignalManager>().showArenaRulePopupSignal.Dispatch();
        ArenaRulePopup popup = (ArenaRulePopup)UnityEngine.Object.FindObjectOfType(typeof(ArenaRulePopup));
        Assert.True(popup.gameObject.activeSelf);
        Assert.Equal(LocalizationText.PVP_RULE, popup.lb_rule.text);
        // Also guards against the localised rule text being empty, in which case the equality
        // check above would pass on its own.
        Assert.False(string.IsNullOrEmpty(popup.lb_rule.text));
        popup.gameObject.SetActive(false);
    }

    [Fact]
    public void ALeaderboardIsAskedForBySeason()
    {
        // The season goes in as a SeasonId. Last picks the newest leaderboard request, since
        // earlier tests may have sent others.
        SessionStateTests.Signal<SendCheckOutSecondArenaLeaderBoardSignal>().Dispatch(new SeasonId { id = 3 });
        EngineLoop.RunFrame();
        Assert.Equal(3, server.Requests.Last(r => r.Command == "CHECK_OUT_SECOND_ARENA_LEADER_BOARD").Params.GetInt("seasonId"));
    }
}
