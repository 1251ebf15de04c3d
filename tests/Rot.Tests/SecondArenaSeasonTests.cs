/*
 * Covers two parts of second-arena season handling. The NEW_SEASON_STARTED push must move the
 * current season and rank into the previous ones, and the end-season reward and rank-drop popups
 * must show their parameters and hide on accept. The first test swaps in its own arena data and
 * puts the old data back before asserting, so a failing assert still leaves the user data as it
 * was.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The server's notice that a new second-arena season has started, and the season popups.
[Collection("game")]
public class SecondArenaSeasonTests
{
    readonly GameServer server;

    public SecondArenaSeasonTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void ANewSeasonKeepsTheOldRankAndSeasonAsThePreviousOnes()
    {
        UserData user = Service.Get<UserData>();
        UserSecondArenaData before = user.userSecondArenaData;
        SecondArenaSeason old = new SecondArenaSeason { id = 4 };
        LeaderBoardRank oldRank = new LeaderBoardRank { rank = 30 };
        // The handler is expected to change this object in place, and arena keeps it readable
        // after the user data is restored.
        UserSecondArenaData arena = new UserSecondArenaData { currentSeason = old, leaderBoardRank = oldRank };
        user.userSecondArenaData = arena;
        bool updated = false;
        System.Action listen = () => updated = true;
        SessionStateTests.Signal<rot.main.signals.UpdateArenaDataSignal>().AddListener(listen);
        SFSObject season = new SFSObject();
        season.PutInt("id", 5);
        SFSObject rank = new SFSObject();
        rank.PutInt("rank", 7);
        SFSObject data = new SFSObject();
        data.PutSFSObject("season", season);
        data.PutSFSObject("rank", rank);
        server.Respond("NOTIFY_SECOND_ARENA_NEW_SEASON_STARTED", data);
        // Three frames let the pushed command be handled before the checks.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        SessionStateTests.Signal<rot.main.signals.UpdateArenaDataSignal>().RemoveListener(listen);
        user.userSecondArenaData = before;
        Assert.True(updated);
        // Assert.Same requires the old rank and season objects themselves, not copies.
        Assert.Same(oldRank, arena.previousSeasonLeaderBoardRank);
        Assert.Equal(7, arena.leaderBoardRank.rank);
        Assert.Same(old, arena.previousSeason);
        Assert.Equal(5, arena.currentSeason.id);
    }

    [Fact]
    public void TheSeasonRewardAndRankDropPopupsShowWhatTheyAreGiven()
    {
        SecondArenaEndSeasonRewardPopupParameter reward = new SecondArenaEndSeasonRewardPopupParameter { content = "Season over", arenapoint = 1130, rank = 12, str_get_1 = "Gold", get_1 = 300, str_get_2 = "Gem", get_2 = 5 };
        SessionStateTests.Signal<rot.main.signals.ShowSecondArenaEndSeasonRewardSignal>().Dispatch(reward);
        SecondArenaEndSeasonRewardPopup season = Object.FindObjectOfType<SecondArenaEndSeasonRewardPopup>();
        // The texts are captured before accept, because accept hides the popup.
        string[] shown = { season.content.text, season.arenapoint.text, season.get_1.text, season.spr_get_1.spriteName, season.get_2.text };
        UICamera.Click(season.btn_accept);
        // Only the last argument, the description, is checked below.
        SessionStateTests.Signal<rot.main.signals.ShowSecondArenaDownRankSignal>().Dispatch(new SecondArenaDownRankConfirmPopupParameter(1200, 900, 5, 40, "Rank dropped"));
        SecondArenaDownRankPopup down = Object.FindObjectOfType<SecondArenaDownRankPopup>();
        bool downShown = down.gameObject.activeSelf;
        UICamera.Click(down.btn_accept);
        // The sprite name gold follows from str_get_1 Gold.
        Assert.Equal(new[] { "Season over", "1130", "300", "gold", "5" }, shown);
        Assert.False(season.gameObject.activeSelf);
        Assert.True(downShown);
        Assert.Equal("Rank dropped", down.lb_desc.text);
        Assert.False(down.gameObject.activeSelf);
    }
}
