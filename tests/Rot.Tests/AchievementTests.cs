/*
 * Tests how the server's ACHIEVEMENT_CLAIM and ACHIEVEMENT_UPDATE_METRIC replies are handled,
 * using two throwaway achievements: lifetime 99001 and daily 99002, both with requiredTimes 5 and
 * a local progress of 1. The constructor registers them and listens to
 * AchievementServerRespondSignal so each test can read the states it reports. Dispose undoes all
 * three steps. Claim and Update build the reply objects the fake server sends, and Send runs three
 * frames so the reply is handled before the checks. Progress and Update are internal because
 * AchievementSlipTests reuses them.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.hopscotchX;
using AchievementServerRespondSignal = rot.main.signals.AchievementServerRespondSignal;
using PopulateAchievementFromUserDataSignal = rot.main.signals.PopulateAchievementFromUserDataSignal;
using rot.net;
using AchievementData = rot.net.AchievementData;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The server's achievement claims and progress updates, as they reach the user's achievements.
[Collection("game")]
public class AchievementTests : IDisposable
{
    readonly GameServer server;
    readonly AchievementConfig config = Service.Get<ConfigManager>().GetAchievementConfig();
    readonly AchievementData saved = Service.Get<rot.net.UserData>().achievementData;
    readonly List<rot.main.signals.AchievementData> states = new List<rot.main.signals.AchievementData>();
    readonly Action<rot.main.signals.AchievementData> onState;

    public AchievementTests(GameFixture game)
    {
        server = game.server;
        config.achievements["99001"] = new AchievementStats { id = 99001, serial = -1, name = "Slay", duration = AchievementStats.lifeDuration, requiredTimes = 5 };
        config.achievements["99002"] = new AchievementStats { id = 99002, serial = -1, name = "Slay", duration = AchievementStats.dailyDuration, requiredTimes = 5 };
        Service.Get<rot.net.UserData>().achievementData = new AchievementData { achievementProgresses = new[] { Progress("99001"), Progress("99002") } };
        onState = s => states.Add(s);
        // The listener is kept in a field so Dispose can remove the same delegate. Otherwise it
        // would keep filling this list after the test ends.
        SessionStateTests.Signal<AchievementServerRespondSignal>().AddListener(onState);
    }

    public void Dispose()
    {
        SessionStateTests.Signal<AchievementServerRespondSignal>().RemoveListener(onState);
        foreach (string id in new[] { "99001", "99002" })
        {
            AchievementStats a = config.achievements[id];
            // Removing from the tab list covers achievements that a handler listed during a test.
            config.GetAchievementList(a.GetAchievementTabType()).Remove(a);
            config.achievements.Remove(id);
        }
        Service.Get<rot.net.UserData>().achievementData = saved;
    }

    internal static AchievementProgress Progress(string id)
    {
        return new AchievementProgress { achievementId = id, progress = 1 };
    }

    static AchievementProgress Local(string id)
    {
        // Returns null when no progress entry has the id.
        return Array.Find(Service.Get<rot.net.UserData>().achievementData.achievementProgresses, p => p.achievementId == id);
    }

    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    /// <summary>
    /// A claim reply for one id with a single reward of 10 Gem.
    /// </summary>
    static SFSObject Claim(int id)
    {
        SFSObject o = new SFSObject();
        o.PutInt("achievementId", id);
        SFSObject gem = new SFSObject();
        gem.PutUtfString("type", "Gem");
        gem.PutInt("quantity", 10);
        SFSArray rewards = new SFSArray();
        rewards.AddSFSObject(gem);
        o.PutSFSArray("rewards", rewards);
        return o;
    }

    /// <summary>
    /// Arguments come in threes, as id string, progress int and unlocked bool. For example,
    /// ("99001", 5, true, "99002", 5, true) makes two entries. A count that isn't a multiple of
    /// three throws when indexing past the end, and a wrong type throws on the cast. isClaimed is
    /// false in every entry, and eventDrops is an empty array when drops is null.
    /// </summary>
    internal static SFSObject Update(SFSArray drops, params object[] idProgressUnlocked)
    {
        SFSArray updated = new SFSArray();
        for (int i = 0; i < idProgressUnlocked.Length; i += 3)
        {
            SFSObject a = new SFSObject();
            a.PutUtfString("achievementId", (string)idProgressUnlocked[i]);
            a.PutInt("progress", (int)idProgressUnlocked[i + 1]);
            a.PutBool("isUnlocked", (bool)idProgressUnlocked[i + 2]);
            a.PutBool("isClaimed", false);
            updated.AddSFSObject(a);
        }
        SFSObject o = new SFSObject();
        o.PutSFSArray("updatedAchievements", updated);
        o.PutSFSArray("eventDrops", drops ?? new SFSArray());
        return o;
    }

    [Fact]
    public void AClaimMarksTheAchievementClaimedAndHidesItInItsList()
    {
        AchievementData populated = null;
        Action<AchievementData> onPopulate = d => populated = d;
        SessionStateTests.Signal<PopulateAchievementFromUserDataSignal>().AddListener(onPopulate);
        Send("ACHIEVEMENT_CLAIM", Claim(99001));
        SessionStateTests.Signal<PopulateAchievementFromUserDataSignal>().RemoveListener(onPopulate);
        Assert.True(Local("99001").isClaimed);
        Assert.False(Local("99002").isClaimed);
        // Exactly one state is reported, for 99001, and it is Hide.
        Assert.Equal((int)AchievementState.Hide, Assert.Single(states).achievementState);
        Assert.Equal(AchievementState.Hide, config.GetAchievement(99001).achievementState);
        // The list refresh receives the user's own achievement data object; Assert.Same checks
        // identity, so a different instance with equal data would fail.
        Assert.Same(Service.Get<rot.net.UserData>().achievementData, populated);
    }

    [Fact]
    public void AClaimOfAnAchievementWithNoLocalProgressReportsNoStateButStillRefreshesTheList()
    {
        int populated = 0;
        Action<AchievementData> onPopulate = d => populated++;
        SessionStateTests.Signal<PopulateAchievementFromUserDataSignal>().AddListener(onPopulate);
        // 99003 has no local progress entry, so no state is reported, yet the refresh still fires
        // exactly once.
        Send("ACHIEVEMENT_CLAIM", Claim(99003));
        SessionStateTests.Signal<PopulateAchievementFromUserDataSignal>().RemoveListener(onPopulate);
        Assert.Empty(states);
        Assert.Equal(1, populated);
    }

    [Fact]
    public void AProgressUpdateOverwritesTheLocalProgressAndReportsItsState()
    {
        Send("ACHIEVEMENT_UPDATE_METRIC", Update(null, "99001", 3, false));
        Assert.Equal(3, Local("99001").progress);
        Assert.Equal((int)AchievementState.InProgress, states[0].achievementState);
        // cookie carries the new progress, 3.
        Assert.Equal(3, states[0].cookie);
        Assert.Equal(AchievementState.InProgress, config.GetAchievement(99001).achievementState);
        Assert.Equal(3, config.GetAchievement(99001).achievedTimes);
    }

    [Fact]
    public void ReachingTheRequiredCountIsRewardReadyEvenBeforeTheServerUnlocksIt()
    {
        Send("ACHIEVEMENT_UPDATE_METRIC", Update(null, "99001", 5, false));
        // Progress 5 reaches requiredTimes 5, so the state is RewardReady even though isUnlocked
        // is false.
        Assert.Equal((int)AchievementState.RewardReady, states[0].achievementState);
    }

    [Fact]
    public void NewlyUnlockedLifetimeAndDailyAchievementsAreTrackedAsMainAndDailyQuestMissions()
    {
        List<rot.net.analytics.TrackingData> sent = SessionStateTests.Signal<AnalyticsWrapper>().sent;
        int before = sent.Count;
        Send("ACHIEVEMENT_UPDATE_METRIC", Update(null, "99001", 5, true));
        Send("ACHIEVEMENT_UPDATE_METRIC", Update(null, "99002", 5, true));
        // An update that doesn't unlock sends no tracking event, so the three replies produce only
        // two events: MainQuest for the lifetime mission and DailyQuest for the daily one.
        Send("ACHIEVEMENT_UPDATE_METRIC", Update(null, "99002", 4, false));
        Assert.Equal(2, sent.Count - before);
        Assert.Equal("MainQuest", sent[before].action);
        Assert.Equal("DailyQuest", sent[before + 1].action);
    }

    [Fact]
    public void ARollChanceDroppedWithAnUpdateIsADailyQuestChanceAndOtherDropsAreIgnored()
    {
        HopscotchXTelvoDexager hopscotch = Service.Get<HopscotchXTelvoDexager>();
        int chances = hopscotch.remainChances;
        Dictionary<ReceiveRollChanceSource, int> received = Service.Get<HopscotchXReceiveRollChanceCacheData>().received;
        int daily;
        // TryGetValue leaves daily at 0 when there is no DailyQuest entry yet, so the expected
        // count becomes 2.
        received.TryGetValue(ReceiveRollChanceSource.DailyQuest, out daily);
        SFSArray drops = new SFSArray();
        // One drop of each type with quantity 2; only the roll-chance drop changes the counts.
        foreach (string type in new[] { "HopscotchxRollChance", "Gem" })
        {
            SFSObject d = new SFSObject();
            d.PutUtfString("type", type);
            d.PutInt("quantity", 2);
            drops.AddSFSObject(d);
        }
        // With no achievement arguments, updatedAchievements is empty and only the drops are
        // handled.
        Send("ACHIEVEMENT_UPDATE_METRIC", Update(drops));
        Assert.Equal(chances + 2, hopscotch.remainChances);
        Assert.Equal(daily + 2, received[ReceiveRollChanceSource.DailyQuest]);
        // Both counters are set back to the values read at the start.
        hopscotch.remainChances = chances;
        received[ReceiveRollChanceSource.DailyQuest] = daily;
    }
}
