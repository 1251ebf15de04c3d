/*
 * Drives the bind-to-social flow through the signal manager and checks the BIND_SOCIAL_ACCOUNT
 * request that the fake game server records: the network name taken from the login type, the
 * token, and the network kept in the request cache. Bind dispatches a parameter that asks for no
 * fresh sign-in, runs one engine frame so the request goes out, and returns the newest matching
 * request. The third test instead asks for a sign-in first and runs three frames, once with nobody
 * signed in and once after SignInService has signed someone in. Service state such as the access
 * tokens is saved and put back by hand, because every class in the collection shares one game
 * fixture.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.login;
using rot.main.telvodexager;
using Sfs2X;
using SignIn;
using System;
using UnityEngine;
using Xunit;

// Binding the guest account to a social login: the network named by the login type, with the token.
[Collection("game")]
public class AccountBindingTests
{
    readonly GameServer server;

    public AccountBindingTests(GameFixture game)
    {
        server = game.server;
    }

    GameServer.Request Bind(LoginType type)
    {
        // The second argument decides whether a sign-in comes first: false here binds with the
        // token already held, while the third test passes true. The two nulls are left unset.
        BindGameAccountToSocialParameter parameter = new BindGameAccountToSocialParameter(type, false, null, null);
        Service.Get<SignalManager>().bindGameAccountToSocialSignal.Dispatch(parameter);
        // Assert.Same checks identity: the dispatch must have cached this exact instance before
        // any frame runs.
        Assert.Same(parameter, Service.Get<CacheServerRequestData>().bindGameAccountToSocialParameter);
        // One frame is enough for the request to reach the fake server. Last picks the newest
        // entry, so binds left in the shared log by earlier tests don't match.
        EngineLoop.RunFrame();
        return server.Requests.Last(r => r.Command == "BIND_SOCIAL_ACCOUNT");
    }

    [Fact]
    public void BindingWithoutSigningInAgainSendsTheKnownTokenForTheNetwork()
    {
        string saved = Service.Get<LoginTelvoDexager>().accessToken;
        // The token is put back straight after the bind and before the asserts, so a failing
        // assert cannot leave "tok-9" in place for other tests.
        Service.Get<LoginTelvoDexager>().accessToken = "tok-9";
        GameServer.Request bind = Bind(LoginType.Google);
        Service.Get<LoginTelvoDexager>().accessToken = saved;
        Assert.Equal("GOOGLE", bind.Params.GetUtfString("socialNetwork"));
        Assert.Equal("tok-9", bind.Params.GetUtfString("token"));
        // Besides going into the request, the network name is also stored on the cache's
        // bindingSocialNetwork.
        Assert.Equal("GOOGLE", Service.Get<CacheServerRequestData>().bindingSocialNetwork.socialNetwork);
    }

    [Fact]
    public void LoginTypesOtherThanFacebookAndGoogleBindAsAmazon()
    {
        Assert.Equal("FACEBOOK", Bind(LoginType.Facebook).Params.GetUtfString("socialNetwork"));
        // TelroLios is one of the login types that falls through to the third network name.
        Assert.Equal("AMAZON", Bind(LoginType.TelroLios).Params.GetUtfString("socialNetwork"));
    }

    [Fact]
    public void SigningInFirstBindsWithThePlatformsTokenOnlyWhenSomeoneIsSignedIn()
    {
        LoginTelvoDexager login = Service.Get<LoginTelvoDexager>();
        string savedToken = login.accessToken, savedYoYo = login.accessTokenBeforeLoginYoYo;
        ShowTooltipAtPositionParameter tip = null;
        Action<ShowTooltipAtPositionParameter> listen = p => tip = p;
        Service.Get<SignalManager>().showTooltipAtPositionSignal.AddListener(listen);
        // The count taken before the dispatch lets the check look only at requests this dispatch
        // sent.
        int before = server.Requests.Count;
        Service.Get<SignalManager>().bindGameAccountToSocialSignal.Dispatch(new BindGameAccountToSocialParameter(LoginType.Google, true, null, null));
        // Three frames give the sign-in attempt time to finish before the tooltip and the request
        // log are read.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        Service.Get<SignalManager>().showTooltipAtPositionSignal.RemoveListener(listen);
        // With nobody signed in, the bind stops at this error tooltip and sends no bind request.
        Assert.Equal(Localization.Get("LOGIN_GOOGLE_ERROR"), tip.content);
        Assert.DoesNotContain(server.Requests.Skip(before), r => r.Command == "BIND_SOCIAL_ACCOUNT");

        // After a sign-in, the same dispatch binds with the token SignInService handed out instead
        // of a preset accessToken.
        SignInService.SignIn("Google", "ann", "g-token");
        before = server.Requests.Count;
        Service.Get<SignalManager>().bindGameAccountToSocialSignal.Dispatch(new BindGameAccountToSocialParameter(LoginType.Google, true, null, null));
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        SignInService.SignOut("Google");
        GameServer.Request bind = server.Requests.Skip(before).Single(r => r.Command == "BIND_SOCIAL_ACCOUNT");
        // Both tokens are restored in case the signed-in bind overwrote them.
        login.accessToken = savedToken;
        login.accessTokenBeforeLoginYoYo = savedYoYo;
        Assert.Equal("g-token", bind.Params.GetUtfString("token"));
        Assert.Equal("GOOGLE", bind.Params.GetUtfString("socialNetwork"));
    }
}
