/*
 * Checks when an UPDATE_QUEST_METRIC request goes out and which achievement metric ids a hero
 * grade raises. Each test counts the requests recorded so far, causes the event, then reads only
 * the requests after that mark through MetricsSince. xUnit builds a new instance for every test,
 * so the constructor saves the formations, current quest and gold of the shared user and Dispose
 * puts them back. The tests in the "game" collection all touch the same user, so anything left
 * changed would leak into the next test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.net;
using rot.utils;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Main-quest and achievement metrics: what a reward reply reports, and when a quest metric goes out.
[Collection("game")]
public class QuestMetricTests : IDisposable
{
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly FormationData savedFormations;
    readonly int savedQuest;
    readonly int gold;

    public QuestMetricTests(GameFixture game)
    {
        server = game.server;
        savedFormations = user.formationData;
        savedQuest = user.mainQuestData.currentQuest;
        gold = user.gold;
    }

    public void Dispose()
    {
        user.formationData = savedFormations;
        user.mainQuestData.currentQuest = savedQuest;
        user.gold = gold;
    }

    /// <summary>
    /// Runs one engine frame before filtering, so a request sent during that frame is counted too.
    /// Requests before index from are skipped and other commands are dropped.
    /// </summary>
    List<GameServer.Request> MetricsSince(int from)
    {
        EngineLoop.RunFrame();
        return server.Requests.Skip(from).Where(r => r.Command == "UPDATE_QUEST_METRIC").ToList();
    }

    [Fact]
    public void AnEnhancedFormationReportsTheMetricOfAQuestTrackedFromTheStart()
    {
        // A single formation at level 1 with config id 2, which the reply below raises to 3.
        user.formationData = new FormationData { formations = new[] { new Formation { configId = 2, enhanceLevel = 1 } } };
        int from = server.Requests.Count;
        SFSObject reply = new SFSObject();
        reply.PutInt("formationConfigId", 2);
        reply.PutInt("enhanceLevel", 3);
        // Reporting the saved gold keeps the user's gold unchanged, so Dispose has nothing extra
        // to undo for it.
        reply.PutLong("currentGold", gold);
        server.Respond("PVP_ENHANCE_FORMATION", reply);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        Assert.Equal(3, user.formationData.formations[0].enhanceLevel);
        // The metric is expected without any current-quest setup, unlike the scenario metric in
        // the next test.
        GameServer.Request sent = Assert.Single(MetricsSince(from));
        Assert.Equal((int)MainQuestMetric.EnhanceAnyFormation, sent.Params.GetInt("metricId"));
    }

    [Fact]
    public void AQuestMetricNotTrackedFromTheStartGoesOutOnlyWhileItsQuestIsCurrent()
    {
        int from = server.Requests.Count;
        // With quest 2 current, nothing is sent. The second check below uses the same start mark,
        // so Single also proves this first call sent nothing later.
        user.mainQuestData.currentQuest = 2;
        AchievementTools.SendMainQuestMetric(MainQuestMetric.WinASpecificScenario, 1, 5);
        Assert.Empty(MetricsSince(from));
        user.mainQuestData.currentQuest = 1;
        AchievementTools.SendMainQuestMetric(MainQuestMetric.WinASpecificScenario, 1, 5);
        GameServer.Request sent = Assert.Single(MetricsSince(from));
        Assert.Equal((int)MainQuestMetric.WinASpecificScenario, sent.Params.GetInt("metricId"));
        // The last argument of the call comes back as the only entry of the "cookies" array.
        Assert.Equal(new[] { 5 }, sent.Params.GetIntArray("cookies"));
    }

    [Fact]
    public void AHeroOfGradeFourToSixCountsForItsGradeAndEveryHeroForMetricTwenty()
    {
        List<int> metrics = new List<int>();
        Action<MetricAchievementSendingData> listen = d => metrics.Add(d.metricId);
        Service.Get<SignalManager>().metricAchievementSignal.AddListener(listen);
        // Grade 5 gives metric 12 and then 20, and grade 3 gives only 20, so the list is 12, 20,
        // 20 in that order.
        AchievementTools.SendGetHeroMetricAchievementSignal(5);
        AchievementTools.SendGetHeroMetricAchievementSignal(3);
        Service.Get<SignalManager>().metricAchievementSignal.RemoveListener(listen);
        Assert.Equal(new[] { 12, 20, 20 }, metrics);
    }
}
