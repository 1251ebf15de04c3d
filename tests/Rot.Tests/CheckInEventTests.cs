/*
 * Checks that the check-in and free-key signals send their requests through the fixture server.
 * Last runs one frame so the request goes out, then returns the newest logged request with that
 * command, or null.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using Xunit;

// Daily check-in and free-key claims, as the event screens send them.
[Collection("game")]
public class CheckInEventTests
{
    readonly GameServer server;

    public CheckInEventTests(GameFixture game)
    {
        server = game.server;
    }

    GameServer.Request Last(string command)
    {
        // Requests are sent during the frame, not inside the dispatch.
        EngineLoop.RunFrame();
        return server.Requests.LastOrDefault(r => r.Command == command);
    }

    [Fact]
    public void ClaimingACheckInDayCachesTheDayAndSendsIt()
    {
        Service.Get<SignalManager>().sendClaimCheckInGiftSignal.Dispatch(6);
        // The claimed day is cached, so the reply can be matched to it, and is sent as giftId.
        Assert.Equal(6, Service.Get<CacheServerRequestData>().claimCheckInGiftDay);
        Assert.Equal(6, Last("CLAIM_CHECK_IN_GIFT").Params.GetInt("giftId"));
    }

    [Fact]
    public void ClaimingTheFreeKeySendsTheRequest()
    {
        // Counting before and after shows that exactly one new request went out.
        int before = server.Requests.Count(r => r.Command == "CLAIM_FREE_KEY");
        Service.Get<SignalManager>().sendClaimFreeKeySignal.Dispatch();
        Last("CLAIM_FREE_KEY");
        Assert.Equal(before + 1, server.Requests.Count(r => r.Command == "CLAIM_FREE_KEY"));
    }
}
