/*
 * Feeds server commands into the running game with Send, then reads the results from
 * ArenaCacheData, UserData or the recorded requests. Send hands the data to the fixture's
 * GameServer and runs three frames so the handlers can finish. The tests cover opponents found, a
 * pushed rank update, a formation change dispatched through the context's injection binder, and an
 * API status error turned into an error popup.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model.send;
using Sfs2X;
using Sfs2X.Entities.Data;
using strange.extensions.context.impl;
using UnityEngine;
using UnityHost;
using Xunit;

// The first arena: opponents, rank and formation, as the server stand-in answers them.
[Collection("game")]
public class ArenaTests
{
    readonly GameServer server;

    public ArenaTests(GameFixture game)
    {
        server = game.server;
    }

    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        // The frame count is fixed at three rather than polled, so a handler that takes longer
        // would not be seen.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    static SFSObject Opponent(string id, string name)
    {
        SFSObject o = new SFSObject();
        o.PutUtfString("id", id);
        o.PutUtfString("fullName", name);
        o.PutInt("rank", 5);
        o.PutInt("winCount", 2);
        return o;
    }

    [Fact]
    public void FoundOpponentsAreCachedWithoutMe()
    {
        SFSArray list = new SFSArray();
        list.AddSFSObject(Opponent("guest-1", "Guest"));
        list.AddSFSObject(Opponent("u9", "Zed"));
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("opponents", list);
        // Two opponents go in, but only u9 must come out of the cache, carrying its win count of
        // 2.
        Send("PVP_FIND_OPPONENTS", reply);
        ArenaOpponentData only = Assert.Single(Service.Get<ArenaCacheData>().GetArenaOpponentDatas());
        Assert.Equal("u9", only.id);
        Assert.Equal(2, only.winCount);
    }

    [Fact]
    public void ARankFromTheServerIsMyRankAndTheCachedNewRank()
    {
        // pvpData may be null in the shared user data, so a fresh one is created to give the rank
        // update somewhere to land.
        if (Service.Get<UserData>().pvpData == null) Service.Get<UserData>().pvpData = new rot.net.PvpData();
        SFSObject push = new SFSObject();
        push.PutInt("newRank", 42);
        Send("PVP_UPDATE_RANK", push);
        Assert.Equal(42, Service.Get<UserData>().pvpData.currentRank);
        Assert.Equal(42, Service.Get<ArenaCacheData>().newRank);
    }

    [Fact]
    public void ChangingTheTeamFormationSendsTheRequest()
    {
        int sent = server.Requests.Count;
        // Gets the signal from the injection binder of the context on MainBoostrap, so the
        // dispatch reaches whatever that context has bound to it.
        MVCSContext context = (MVCSContext)GameObject.Find("MainBoostrap").GetComponent<MainBoostrap>().context;
        context.injectionBinder.GetInstance<SendChangeTeamFormationIDSignal>().Dispatch(new SendChangeFormation(3, Purpose.SCENARIO_1));
        // The request can go out after a delay, so RunUntil waits with a limit of 10 before the
        // test fails.
        Assert.True(Host.RunUntil(() => server.Requests.Count > sent, 10));
        // The first request after the count taken beforehand is the one checked.
        GameServer.Request request = server.Requests[sent];
        Assert.Equal("UPDATE_FORMATION", request.Command);
        Assert.Equal(3, request.Params.GetInt("formationId"));
        // teamId carries the integer value of the Purpose enum.
        Assert.Equal((int)Purpose.SCENARIO_1, request.Params.GetInt("teamId"));
    }

    [Fact]
    public void AFailedUserDetailReadShowsTheTextOfItsStatusCode()
    {
        List<ErrorPopupParameter> popups = new List<ErrorPopupParameter>();
        Action<ErrorPopupParameter> onPopup = p => popups.Add(p);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onPopup);
        SFSObject status = new SFSObject();
        status.PutUtfString("cmd", "READ_USER_DETAIL_INFO");
        // A status for READ_USER_DETAIL_INFO with this code must raise exactly one error popup,
        // whose text is the localised string stored under the code's own name.
        status.PutInt("statusCode", (int)StatusCode.NO_USER_PROPERTY_FOUND);
        Send("NOTIFY_API_STATUS", status);
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onPopup);
        Assert.Equal(Localization.Get("NO_USER_PROPERTY_FOUND"), Assert.Single(popups).content);
    }
}
