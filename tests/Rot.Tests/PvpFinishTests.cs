/*
 * Tests the end of a second-arena battle. Two finish signals are dispatched, one with session
 * "s-5" and a win, one with no session. Both must disable the AI, but exactly one
 * END_SECOND_ARENA_BATTLE request may be sent, carrying "s-5" and win true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Artemis;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using Xunit;

// The end of an arena battle: the AI stops, and the result goes to the server only for a known session.
[Collection("game")]
public class PvpFinishTests
{
    readonly GameServer server;

    public PvpFinishTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void AFinishedBattleStopsTheAIAndSendsTheResultOfItsSession()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        string kept = statics.sessionId;
        List<bool> disabled = new List<bool>();
        Action<bool> onDisable = d => disabled.Add(d);
        Service.Get<SignalManager>().disableAISignal.AddListener(onDisable);
        // The battle being finished has its world.
        bool added = Service.Get<EntityWorld>() == null;
        if (added) Service.Set(new EntityWorld(false, true, false));
        int sent = server.Requests.Count;
        // A session id is set for the first finish and cleared for the second, which must send
        // nothing.
        statics.sessionId = "s-5";
        GuildAccountRequestTests.Signal<FinishPvpBattleSignal>().Dispatch(true);
        EngineLoop.RunFrame();
        statics.sessionId = null;
        GuildAccountRequestTests.Signal<FinishPvpBattleSignal>().Dispatch(false);
        EngineLoop.RunFrame();
        // The saved session, world and listener are put back before asserting.
        statics.sessionId = kept;
        if (added) Service.Unset<EntityWorld>();
        Service.Get<SignalManager>().disableAISignal.RemoveListener(onDisable);
        Assert.Equal(new[] { true, true }, disabled);
        // Only requests logged after sent are checked, and Assert.Single fails on zero or two
        // matching ones.
        GameServer.Request end = Assert.Single(server.Requests.Skip(sent), r => r.Command == "END_SECOND_ARENA_BATTLE");
        Assert.Equal("s-5", end.Params.GetUtfString("sessionId"));
        Assert.True(end.Params.GetBool("win"));
    }
}
