using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The server's notice that a new second-arena season has started.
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
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        SessionStateTests.Signal<rot.main.signals.UpdateArenaDataSignal>().RemoveListener(listen);
        user.userSecondArenaData = before;
        Assert.True(updated);
        Assert.Same(oldRank, arena.previousSeasonLeaderBoardRank);
        Assert.Equal(7, arena.leaderBoardRank.rank);
        Assert.Same(old, arena.previousSeason);
        Assert.Equal(5, arena.currentSeason.id);
    }
}
