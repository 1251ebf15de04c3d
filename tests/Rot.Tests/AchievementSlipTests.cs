/*
 * Registers three throwaway achievements, two lifetime and one daily, each with requiredTimes 5,
 * and gives each a local progress of 1. It then feeds ACHIEVEMENT_UPDATE_METRIC replies through
 * the fake server. One test checks that a single reply unlocking two lifetime missions sends one
 * MainQuest tracking event per mission, with values 1 and 2. The other checks that a hidden daily
 * mission the server reopens returns to InProgress without being listed twice. Dispose takes the
 * three out of the config and their tab lists and puts the saved achievement data back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drataTo.Utils.Core;
using rot.config;
using rot.main.config;
using rot.net;
using AchievementData = rot.net.AchievementData;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Achievement updates that come in a batch or reopen a mission.
[Collection("game")]
public class AchievementSlipTests : IDisposable
{
    readonly GameServer server;
    readonly AchievementConfig config = Service.Get<ConfigManager>().GetAchievementConfig();
    readonly AchievementData saved = Service.Get<rot.net.UserData>().achievementData;
    readonly string[] ids = { "99101", "99102", "99103" };

    public AchievementSlipTests(GameFixture game)
    {
        server = game.server;
        config.achievements["99101"] = new AchievementStats { id = 99101, serial = -1, name = "A", duration = AchievementStats.lifeDuration, requiredTimes = 5 };
        config.achievements["99102"] = new AchievementStats { id = 99102, serial = -1, name = "B", duration = AchievementStats.lifeDuration, requiredTimes = 5 };
        config.achievements["99103"] = new AchievementStats { id = 99103, serial = -1, name = "C", duration = AchievementStats.dailyDuration, requiredTimes = 5 };
        // Each id gets a local progress entry of 1, so the updates have an entry to overwrite.
        Service.Get<rot.net.UserData>().achievementData = new AchievementData { achievementProgresses = ids.Select(AchievementTests.Progress).ToArray() };
    }

    public void Dispose()
    {
        foreach (string id in ids)
        {
            AchievementStats a = config.achievements[id];
            // RemoveAll, unlike Remove, clears every copy in the tab list, including a doubled
            // entry.
            config.GetAchievementList(a.GetAchievementTabType()).RemoveAll(x => x == a);
            config.achievements.Remove(id);
        }
        Service.Get<rot.net.UserData>().achievementData = saved;
    }

    void Send(ISFSObject data)
    {
        server.Respond("ACHIEVEMENT_UPDATE_METRIC", data);
        // Three frames let the reply be handled before the asserts read its effects.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void OneReplyUnlockingTwoLifetimeMissionsTracksEachNewCountOnce()
    {
        List<rot.net.analytics.TrackingData> sent = SessionStateTests.Signal<AnalyticsWrapper>().sent;
        int before = sent.Count;
        Send(AchievementTests.Update(null, "99101", 5, true, "99102", 5, true));
        // Two events in order, with values 1 then 2: one event per newly unlocked mission, not one
        // per reply.
        Assert.Equal(new long[] { 1, 2 }, sent.Skip(before).Where(t => t.action == "MainQuest").Select(t => t.value).ToArray());
    }

    [Fact]
    public void AMissionTheServerReopensIsListedOnce()
    {
        AchievementStats mission = config.achievements["99103"];
        mission.achievementState = AchievementState.Hide;
        // The mission is already in the daily list while hidden, so reopening it must not add it
        // again.
        config.GetAchievementList(AchievementTabType.Daily).Add(mission);
        // Progress 0 with isUnlocked false is the update that reopens it.
        Send(AchievementTests.Update(null, "99103", 0, false));
        Assert.Equal(AchievementState.InProgress, mission.achievementState);
        Assert.Single(config.GetAchievementList(AchievementTabType.Daily), a => a == mission);
    }
}
