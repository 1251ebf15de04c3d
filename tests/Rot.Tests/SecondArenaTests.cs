/*
 * Sends rank pushes from the fake server into fresh arena data, set up in the constructor with
 * season 4, and checks where the client stores them. Each test gets its own arena object because
 * xUnit builds a new instance per test.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The second arena's seasons: the rank and notices the server pushes.
[Collection("game")]
public class SecondArenaTests
{
    readonly GameServer server;
    readonly UserSecondArenaData arena;

    public SecondArenaTests(GameFixture game)
    {
        server = game.server;
        arena = new UserSecondArenaData { currentSeason = new SecondArenaSeason { id = 4 } };
        Service.Get<UserData>().userSecondArenaData = arena;
    }

    void Send(string cmd, int rank)
    {
        SFSObject data = new SFSObject();
        data.PutInt("rank", rank);
        server.Respond(cmd, data);
        // Three frames let the push be handled before the caller asserts.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void AFirstRankStartsALeaderboardEntryForTheSeasonAndALaterOneMovesIt()
    {
        Send("NOTIFY_NEW_RANK", 30);
        Assert.Equal(30, arena.leaderBoardRank.rank);
        // The new entry is tied to the current season, id 4.
        Assert.Equal(4, arena.leaderBoardRank.arenaPoint.seasonId);
        LeaderBoardRank entry = arena.leaderBoardRank;
        Send("NOTIFY_NEW_RANK", 12);
        // The same entry is updated in place rather than replaced.
        Assert.Same(entry, arena.leaderBoardRank);
        Assert.Equal(12, entry.rank);
    }

    [Fact]
    public void ReadingTheDowngradeNoticeMarksTheCurrentSeasonRead()
    {
        // The rank value 0 only fills the payload.
        Send("READ_NEW_SEASON_RANK_DOWN_GRADE_NOTIFICATION", 0);
        Assert.Equal(4, arena.readRankRulingNotificationOfSeason);
    }
}
