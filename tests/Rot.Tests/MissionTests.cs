/*
 * Tests how missions behave against the shared game fixture. A reward-claimed signal must turn
 * into an ACHIEVEMENT_CLAIM request, and achievement updates must keep the lifetime tab's list
 * ordered with open missions first. Series lookups must resolve within a serial chain. Mission
 * adds a made-up mission to the shared achievement config, and optionally to the lifetime list,
 * and records it in added. Dispose then removes every recorded mission from both places, so each
 * test starts from the loaded config.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.config;
using rot.main.signals;
using rot.main.telvodexager;
using Sfs2X;
using UnityHost;
using Xunit;

// Missions: the claim sent to the server and the rules that keep each tab's list in order.
[Collection("game")]
public class MissionTests : System.IDisposable
{
    readonly GameServer server;
    /// <summary>
    /// xUnit builds a new instance for each test, so added only ever holds the current test's
    /// missions.
    /// </summary>
    readonly AchievementConfig config = Service.Get<ConfigManager>().GetAchievementConfig();
    readonly List<AchievementStats> added = new List<AchievementStats>();

    public MissionTests(GameFixture game)
    {
        server = game.server;
    }

    // A lifetime mission, shown in its tab's list unless it is completed (Hide).
    AchievementStats Mission(int id, int serial, AchievementState state, bool listed = true)
    {
        AchievementStats stats = new AchievementStats { id = id, serial = serial, name = "M" + id, duration = "Lifetime", localizationName = "M" };
        stats.achievementState = state;
        // Keyed by the id as a string, the same key Dispose removes.
        config.achievements[id.ToString()] = stats;
        if (listed) config.GetLifetimeAchievement().Add(stats);
        added.Add(stats);
        return stats;
    }

    public void Dispose()
    {
        foreach (AchievementStats stats in added)
        {
            config.achievements.Remove(stats.id.ToString());
            config.GetLifetimeAchievement().Remove(stats);
        }
    }

    [Fact]
    public void AClaimedRewardIsSentToTheServer()
    {
        // Requests already logged by earlier tests are skipped by remembering the count, so the
        // claim is read at index sent.
        int sent = server.Requests.Count;
        Service.Get<SignalManager>().achievementRewardReceivedSignal.Dispatch(9001);
        // The request may only go out on a later turn of the host loop, so the loop is pumped
        // until the count grows, within a bound of 10.
        Assert.True(Host.RunUntil(() => server.Requests.Count > sent, 10));
        Assert.Equal("ACHIEVEMENT_CLAIM", server.Requests[sent].Command);
        Assert.Equal(9001, server.Requests[sent].Params.GetInt("achievementId"));
    }

    [Fact]
    public void AClaimedMissionMovesBehindTheOpenOnesAndAReopenedOneGoesBeforeTheCompleted()
    {
        List<AchievementStats> list = config.GetLifetimeAchievement();
        AchievementStats a = Mission(9101, -1, AchievementState.RewardReady);
        AchievementStats b = Mission(9102, -1, AchievementState.InProgress);
        AchievementStats c = Mission(9103, -1, AchievementState.Hide);
        // Claiming 9101 hides it and moves it to the end: the list tail goes from a, b, c to b, c,
        // a.
        config.UpdateAchievementData(new AchievementData(9101, 1, -1));
        Assert.Equal(AchievementState.Hide, a.achievementState);
        Assert.Equal(new[] { b, c, a }, list.GetRange(list.Count - 3, 3));
        // d is known to the config but not listed. An update with 4 achievements reopens it, and
        // it is inserted after b and before the completed c.
        AchievementStats d = Mission(9104, -1, AchievementState.Hide, false);
        config.UpdateAchievementData(new AchievementData(9104, 0, 4));
        Assert.Equal(AchievementState.InProgress, d.achievementState);
        Assert.Equal(4, d.achievedTimes);
        Assert.Equal(new[] { b, d, c, a }, list.GetRange(list.Count - 4, 4));
        // An unknown id must change nothing: b is still fourth from the end, so the count equals
        // b's index plus 4.
        config.UpdateAchievementData(new AchievementData(9999, 1, -1));
        Assert.Equal(4 + list.IndexOf(b), list.Count);
    }

    [Fact]
    public void ACompletedStepOfASeriesShowsOnlyIfNotAboveTheSeriesActiveStep()
    {
        List<AchievementStats> list = config.GetLifetimeAchievement();
        // The series' active step has serial 9902. The step above it (9903) must be refused, and
        // the step below it (9901) accepted once. A second add of the same step is refused as a
        // duplicate.
        Mission(9202, 9902, AchievementState.InProgress);
        AchievementStats above = Mission(9203, 9903, AchievementState.InProgress, false);
        AchievementStats below = Mission(9201, 9901, AchievementState.InProgress, false);
        Assert.False(config.AddHideAKAcompleteAchievement(list, above));
        Assert.True(config.AddHideAKAcompleteAchievement(list, below));
        Assert.False(config.AddHideAKAcompleteAchievement(list, below));
    }

    [Fact]
    public void TheNextAndPreviousGradeAreFoundWithinTheSeries()
    {
        Mission(9301, 9801, AchievementState.InProgress, false);
        Mission(9302, 9802, AchievementState.InProgress, false);
        Mission(9303, -1, AchievementState.InProgress, false);
        // The results seen are: a step's neighbour in its series; -1 for the last step; -2 for a
        // mission with serial -1; and -3 for an id with no mission.
        Assert.Equal(9302, config.FindNextGradeAchievement(9301));
        Assert.Equal(9301, config.FindPreviousGradeAchievement(9302));
        Assert.Equal(-1, config.FindNextGradeAchievement(9302));
        Assert.Equal(-2, config.FindNextGradeAchievement(9303));
        Assert.Equal(-3, config.FindNextGradeAchievement(9399));
    }
}
