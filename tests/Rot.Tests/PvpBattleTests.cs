/*
 * Tests the first arena's server replies: PVP_START_BATTLE, PVP_END_BATTLE and
 * PVP_ENHANCE_FORMATION. Each test prepares shared user and arena state, has the fake server
 * answer through Send, then restores that state before asserting, so a failed assertion does not
 * leak into the rest of the collection.
 */
using drataTo.Utils.Core;
using rot.main.parameter;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The first arena's battle: its start, its end and a formation's enhancement, as the server answers them.
[Collection("game")]
public class PvpBattleTests
{
    readonly GameServer server;

    public PvpBattleTests(GameFixture game)
    {
        server = game.server;
    }

    /// <summary>
    /// The reply is handled over later frames, so three frames are run before the state is read.
    /// </summary>
    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void AStartedBattleFacesTheOpponentCachedUnderTheStartRequest()
    {
        ArenaCacheData arena = Service.Get<ArenaCacheData>();
        // The cached request names the opponent the start reply is matched to.
        CacheServerRequestData requests = SessionStateTests.Signal<CacheServerRequestData>();
        // Opponent "o1" at level 7, whose name and level must reach the enemy team.
        arena.opponents.Add(new ArenaOpponentData("o1", "Foe", null, 7, 3, null, null));
        requests.startPvpRequest = "o1";
        StartPvPParameter started = null;
        System.Action<StartPvPParameter> listen = p => started = p;
        Service.Get<SignalManager>().startPvpRequestCallback.AddListener(listen);
        SFSObject reply = new SFSObject();
        reply.PutUtfString("battleId", "b42");
        reply.PutInt("seed", 9);
        // The game mode is saved because the start switches into PvP.
        GameMode mode = Service.Get<GameModeData>().CurrentMode;
        Send("PVP_START_BATTLE", reply);
        Service.Get<SignalManager>().startPvpRequestCallback.RemoveListener(listen);
        // The start goes on into the arena (ArenaBattleTests follows that): leave it.
        UnityHost.Host.RunUntil(() => Service.Get<GameModeData>().CurrentMode == GameMode.PVP && Service.Get<Artemis.EntityWorld>() != null, 30);
        Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
        Service.Get<GameModeData>().CurrentMode = mode;
        Time.timeScale = 1f;
        // The battle id is read before it is cleared, then the arena cache and pending request are
        // reset.
        string battle = Service.Get<GameStaticData>().battleID;
        arena.Reset();
        requests.startPvpRequest = null;
        Service.Get<GameStaticData>().battleID = null;
        Assert.Equal("b42", battle);
        Assert.Equal("PvPArena", started.sceneName);
        Assert.Equal("Foe", started.enemyTeamTelvoDexager.name);
        Assert.Equal(7, started.enemyTeamTelvoDexager.level);
        // The attacking side must be the shared arena attack team instance itself.
        Assert.Same(Service.Get<MyArenaAttackTeamManager>(), started.myTeamTelvoDexager);
    }

    [Fact]
    public void AWonBattleSetsTheRankCountsTheWinAndRecordsTheRankChange()
    {
        UserData user = Service.Get<UserData>();
        PvpData before = user.pvpData;
        // A fresh PvpData makes the win and loss counts start from zero.
        user.pvpData = new PvpData();
        ArenaCacheData arena = Service.Get<ArenaCacheData>();
        arena.opponents.Add(new ArenaOpponentData("o1", "Foe", null, 7, 3, null, null));
        SessionStateTests.Signal<CacheServerRequestData>().startPvpRequest = "o1";
        int finished = -1;
        // Keeps the first signal argument, which a win must set to 1.
        System.Action<int, float> listen = (r, d) => finished = r;
        Service.Get<SignalManager>().finishBattleSignal.AddListener(listen);
        SFSObject reply = new SFSObject();
        reply.PutBool("result", true);
        // The recorded change is currentRank minus previousRank: 95 - 120 = -25.
        reply.PutInt("previousRank", 120);
        reply.PutInt("currentRank", 95);
        reply.PutUtfString("opponentName", "Foe");
        Send("PVP_END_BATTLE", reply);
        Service.Get<SignalManager>().finishBattleSignal.RemoveListener(listen);
        PvpData pvp = user.pvpData;
        // The first record must name the cached opponent "o1".
        ArenaRecordData record = (ArenaRecordData)arena.records[0];
        user.pvpData = before;
        arena.Reset();
        SessionStateTests.Signal<CacheServerRequestData>().startPvpRequest = null;
        Assert.Equal(95, pvp.currentRank);
        Assert.Equal(1, pvp.winCount);
        Assert.Equal(0, pvp.loseCount);
        Assert.Equal(-25, record.changeRank);
        Assert.Equal("o1", record.opponentId);
        Assert.Equal(1, finished);
    }

    [Fact]
    public void AnEnhancedFormationTakesItsLevelAndTheGoldLeft()
    {
        UserData user = Service.Get<UserData>();
        Formation[] before = user.formationData.formations;
        int gold = user.gold;
        // The reply names only configId 5, so this other formation must keep level 1.
        Formation other = new Formation { configId = 4, enhanceLevel = 1 };
        Formation formation = new Formation { configId = 5, enhanceLevel = 2 };
        user.formationData.formations = new Formation[] { other, formation };
        SFSObject reply = new SFSObject();
        reply.PutInt("formationConfigId", 5);
        reply.PutInt("enhanceLevel", 5);
        // The gold comes as a long, and 300 must become the user's gold.
        reply.PutLong("currentGold", 300L);
        Send("PVP_ENHANCE_FORMATION", reply);
        int goldLeft = user.gold;
        user.formationData.formations = before;
        user.gold = gold;
        Assert.Equal(5, formation.enhanceLevel);
        Assert.Equal(1, other.enhanceLevel);
        Assert.Equal(300, goldLeft);
    }
}
