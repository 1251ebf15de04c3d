using System;
using System.Linq;
using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;
using rot.main.parameter;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using rot.net.model.receive;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// A battle from its set-up to its result, in the arena, a crusade and a cave: the teams spawn from
// the templates, the world is stepped by the engine's frames, and the side left standing wins.
[Collection("game")]
public class ArenaBattleTests : IDisposable
{
    readonly GameServer server;
    readonly GameMode mode = Service.Get<GameModeData>().CurrentMode;
    readonly PvpData pvp = Service.Get<UserData>().pvpData;

    public ArenaBattleTests(GameFixture game)
    {
        server = game.server;
    }

    public void Dispose()
    {
        if (Service.Get<EntityWorld>() != null) Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
        Service.Get<GameStaticData>().battleID = null;
        Service.Get<ArenaCacheData>().Reset();
        Service.Get<GameModeData>().CurrentMode = mode;
        Service.Get<UserData>().pvpData = pvp;
        Time.timeScale = 1f;
        EngineLoop.RunFrame();
    }

    static OpponentHero Hero(int configId, int slot, int order)
    {
        return new OpponentHero { configId = configId, level = 1, slot = slot, skillOrder = order };
    }

    static List<Entity> Team(string group)
    {
        return new List<Entity>(Service.Get<EntityWorld>().GroupManager.GetEntities(group)).FindAll(e => e != null);
    }

    // The player's two heroes against the opponent's two, each in formation 1.
    void StartArena()
    {
        Service.Get<MyArenaAttackTeamManager>().ChangeTeam(new List<HeroData> { new HeroData(1, 1, 0), new HeroData(2, 1, 0) }, new List<int> { 0, 1 }, new List<int> { 1, 2 }, 1, 0);
        Service.Get<ArenaCacheData>().opponents.Add(new ArenaOpponentData("o1", "Foe", null, 7, 3, new[] { Hero(1, 0, 1), Hero(2, 1, 2) }, new Formation { configId = 1 }));
        GuildAccountRequestTests.Signal<SendPvpStartSignal>().Dispatch("o1");
        SFSObject reply = new SFSObject();
        reply.PutUtfString("battleId", "b-pvp-1");
        reply.PutInt("seed", 9);
        server.Respond("PVP_START_BATTLE", reply);
        Assert.True(Host.RunUntil(() => Service.Get<EntityWorld>() != null && Team("e").Count == 2, 300));
    }

    [Fact]
    public void AnArenaFightFromTheStartReplyToTheResultScreen()
    {
        bool? won = null;
        Action<bool> listen = w => won = w;
        Service.Get<SignalManager>().finishPvpBattleSignal.AddListener(listen);
        int sent = server.Requests.Count;
        StartArena();
        Assert.Contains(server.Requests.Skip(sent), r => r.Command == "PVP_START_BATTLE" && r.Params.GetUtfString("opponentId") == "o1");
        List<Entity> allies = Team("a"), enemies = Team("e");
        Assert.Equal(2, allies.Count);
        Assert.All(allies.Concat(enemies), e => Assert.Equal(e.GetComponent<HealthComponent>().MaxHealth, e.GetComponent<HealthComponent>().CurHealth));
        Vector3 start = allies[0].GetComponent<TransformComponent>().absolutePos;
        Host.RunUntil(() => won != null, 3000);
        Service.Get<SignalManager>().finishPvpBattleSignal.RemoveListener(listen);
        Assert.NotEqual(start, allies[0].GetComponent<TransformComponent>().absolutePos);
        // The opponent's team casts its skills by its order; the player's waits for its buttons, and loses.
        Assert.False(won);
        Assert.All(allies, e => Assert.Equal(0f, e.GetComponent<HealthComponent>().CurHealth));
        Assert.Contains(enemies, e => e.GetComponent<HealthComponent>().CurHealth > 0f);
        Assert.False(Service.Get<EntityWorld>().SystemManager.GetSystem<ArenaAISystem>().IsEnabled);
        Service.Get<UserData>().pvpData = new PvpData();
        SFSObject end = new SFSObject();
        end.PutBool("result", false);
        end.PutInt("previousRank", 95);
        end.PutInt("currentRank", 101);
        end.PutUtfString("opponentName", "Foe");
        server.Respond("PVP_END_BATTLE", end);
        PvpResultView result = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<PvpResultView>(true);
        Assert.False(result.gameObject.activeSelf);
        Host.RunUntil(() => result.gameObject.activeSelf, 10);
        Assert.True(result.gameObject.activeSelf);
    }
}
