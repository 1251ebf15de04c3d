/*
 * Builds a mission in the config and pushes a progress update, then checks that the move to
 * RewardReady opens the achievement notice with the mission's localized name and the bracketed
 * type label. Mission registers the stats, lists them under their duration's tab only when asked,
 * and records them so Dispose can remove them from both places.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.config;
using rot.main.signals;
using UnityEngine;
using Xunit;

// The state machine of one mission: the notice when it becomes claimable.
[Collection("game")]
public class AchievementStateTests : IDisposable
{
    readonly AchievementConfig config = Service.Get<ConfigManager>().GetAchievementConfig();
    readonly List<AchievementStats> added = new List<AchievementStats>();

    AchievementStats Mission(int id, string duration, AchievementState state, bool listed)
    {
        AchievementStats stats = new AchievementStats { id = id, serial = -1, name = "M" + id, duration = duration, localizationName = "M" + id };
        stats.achievementState = state;
        config.achievements[id.ToString()] = stats;
        // Only listed missions go into the tab list. Dispose still calls Remove on the list, which
        // changes nothing for a mission that was never added.
        if (listed) config.GetAchievementList(duration).Add(stats);
        added.Add(stats);
        return stats;
    }

    public void Dispose()
    {
        foreach (AchievementStats stats in added)
        {
            config.achievements.Remove(stats.id.ToString());
            config.GetAchievementList(stats.duration).Remove(stats);
        }
    }

    [Fact]
    public void AMissionThatBecomesClaimableShowsANotice()
    {
        AchievementStats m = Mission(9401, "Lifetime", AchievementState.InProgress, true);
        config.UpdateAchievementData(new AchievementData(9401, 2, -1));
        // The notice is looked up after a single frame, so the update has to open it within that
        // frame.
        EngineLoop.RunFrame();
        AchievementNotiController notice = UnityEngine.Object.FindObjectOfType<AchievementNotiController>();
        Assert.Equal(AchievementState.RewardReady, m.achievementState);
        Assert.Equal(Localization.Get("M9401"), notice.title.text);
        Assert.Equal("[" + Localization.Get("ACHIEVEMENT_UPCASE") + "]", notice.achievementType.text);
    }
}
