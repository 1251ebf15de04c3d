using System;
using drataTo.Utils.Core;
using rot.main.login;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using UnityHost;
using Xunit;

// Connecting, logging in and login errors, as the connector's events reach the program.
[Collection("game")]
public class ConnectionTests
{
    readonly GameServer server;

    public ConnectionTests(GameFixture game)
    {
        server = game.server;
    }

    static ErrorPopupParameter NextErrorPopup(Action act)
    {
        ErrorPopupParameter shown = null;
        Action<ErrorPopupParameter> listen = p => shown = p;
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(listen);
        act();
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(listen);
        return shown;
    }

    [Fact]
    public void ReLoginConnectsToTheSelectedServerAndLogsInAgainAsTheGuest()
    {
        int logins = server.Logins.Count;
        Service.Get<SignalManager>().reLoginSignal.Dispatch();
        Assert.True(Host.RunUntil(() => server.Logins.Count > logins, 200));
        Assert.Equal(Host.GuestName, server.Logins[logins].UserName);
        Assert.Equal("Guest", server.Logins[logins].Params.GetUtfString("loginMode"));
    }

    [Fact]
    public void AFailedConnectionShowsCantConnectWithARetryThatLogsInAgain()
    {
        ErrorPopupParameter popup = NextErrorPopup(() => SessionStateTests.Signal<OnConnectionSignal>().Dispatch(false));
        Assert.Equal(LocalizationText.CANT_CONNECT_SERVER, popup.content);
        Assert.Equal(LocalizationText.RETRY, popup.buttonText);
        int logins = server.Logins.Count;
        popup.callback.Execute();
        Assert.True(Host.RunUntil(() => server.Logins.Count > logins, 200));
    }

    [Fact]
    public void ASocialLoginStillToCheckItsDataChecksItOnceInsteadOfLoggingIn()
    {
        LoginTelvoDexager login = Service.Get<LoginTelvoDexager>();
        GameStaticData statics = Service.Get<GameStaticData>();
        int checks = 0, sent = 0;
        Action check = () => checks++;
        Action<ILoginParameter> send = p => sent++;
        Service.Get<SignalManager>().sendCheckUserDataSignal.AddListener(check);
        Service.Get<SignalManager>().sendLoginSignal.AddListener(send);
        ILogin was = login.iLogin;
        login.iLogin = new FaceboookLogin();
        statics.isCheckPrepareDataLogin = true;
        try
        {
            SessionStateTests.Signal<OnConnectionSignal>().Dispatch(true);
            Assert.Equal(1, checks);
            Assert.Equal(0, sent);
            Assert.False(statics.isCheckPrepareDataLogin);
        }
        finally
        {
            login.iLogin = was;
            Service.Get<SignalManager>().sendCheckUserDataSignal.RemoveListener(check);
            Service.Get<SignalManager>().sendLoginSignal.RemoveListener(send);
        }
    }
}
