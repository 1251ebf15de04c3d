/*
 * Each test dispatches a signal taken from the main context's binder and looks for the request
 * that the signal's bound command sent. Last runs one engine frame first, so requests sent during
 * that frame are counted. It then returns the newest request with the given command, or null.
 */
using System.Linq;
using Assets.Scripts.command.Network.send;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.net.model.send;
using Sfs2X;
using strange.extensions.context.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using Xunit;

// Signals that end in one request to the server: the command the program binds sends it.
[Collection("game")]
public class GuildAccountRequestTests
{
    readonly GameServer server;

    public GuildAccountRequestTests(GameFixture game)
    {
        server = game.server;
    }

    // The signal as the main context binds it.
    public static T Signal<T>()
    {
        // Dispatching the instance this binder holds is what reaches the command bound to that
        // signal.
        MVCSContext context = (MVCSContext)GameObject.Find("MainBoostrap").GetComponent<rot.main.MainBoostrap>().context;
        return (T)context.injectionBinder.GetInstance(typeof(T));
    }

    GameServer.Request Last(string command)
    {
        EngineLoop.RunFrame();
        return server.Requests.LastOrDefault(r => r.Command == command);
    }

    [Fact]
    public void GuildRequestsCarryTheirIds()
    {
        int before = server.Requests.Count;
        Signal<SendCheckInGuildSignal>().Dispatch(new SendCheckInGuild());
        Signal<SendCancelGuildJoiningSignal>().Dispatch("req-7");
        Signal<SendCallHeroBackSignal>().Dispatch("paper-3");
        Assert.NotNull(Last("CHECK_IN_GUILD"));
        Assert.Equal("req-7", Last("CANCEL_GUILD_JOINING_REQUEST").Params.GetUtfString("requestId"));
        Assert.Equal("paper-3", Last("CALL_HERO_BACK").Params.GetUtfString("paperId"));
        // Exactly three new requests means each signal sent one and no more.
        Assert.Equal(before + 3, server.Requests.Count);
    }

    [Fact]
    public void ChangingTheRankingTitleSendsItsId()
    {
        Signal<SendChangeRankingTitleSignal>().Dispatch(4);
        Assert.Equal(4, Last("CHANGE_RANKING_TITLE").Params.GetInt("rankingTitleId"));
    }

    [Fact]
    public void ChangingTheDisplayNameCachesItAndSendsIt()
    {
        Signal<SendChangeDisplayNameSignal>().Dispatch("Newname");
        // The new name is kept in CacheServerRequestData as well as sent.
        Assert.Equal("Newname", Service.Get<CacheServerRequestData>().changeDisplayName);
        Assert.Equal("Newname", Last("CHANGE_DISPLAY_NAME").Params.GetUtfString("newName"));
    }

    [Fact]
    public void ClaimingAGemAccumulationRewardSendsItsConfigId()
    {
        Signal<SendClaimGemAccumulationEventRewardSignal>().Dispatch(12);
        Assert.Equal(12, Last("CLAIM_GEM_ACCUMULATION_EVENT_REWARD").Params.GetInt("accumulationConfigId"));
    }
}
