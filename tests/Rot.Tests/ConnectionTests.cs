/*
 * Xunit tests that act on the running game through its signals and the shared fake GameServer,
 * then check what comes back: logins the server recorded, error popups, and further signals.
 * NextErrorPopup and Next catch the value a signal carries during one action by adding a listener,
 * running the action and removing the listener again. The tests share one fixture through the
 * "game" collection, so the server's login list keeps growing from test to test. Each test
 * therefore reads its length first and looks only at entries added after that point.
 */
using System;
using drataTo.Utils.Core;
using rot.main.login;
using rot.main.telvodexager;
using rot.net;
using rot.main.signals;
using Sfs2X;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using UnityHost;
using UnityEngine;
using Xunit;

// Connecting, logging in and login errors, as the connector's events reach the program.
[Collection("game")]
public class ConnectionTests
{
    /// <summary>
    /// The fixture's fake server is shared by every test in the collection, so its Logins and
    /// Requests lists hold entries from earlier tests too.
    /// </summary>
    readonly GameServer server;

    public ConnectionTests(GameFixture game)
    {
        server = game.server;
    }

    /// <summary>
    /// Returns the last error popup parameter shown while act runs, or null if no popup was shown
    /// during it.
    /// </summary>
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
        // The login this test causes will sit at index logins, however many earlier tests logged
        // in.
        int logins = server.Logins.Count;
        Service.Get<SignalManager>().reLoginSignal.Dispatch();
        // Re-login does not finish at once, so the host is run until the server has one more
        // login; the second argument limits the wait.
        Assert.True(Host.RunUntil(() => server.Logins.Count > logins, 200));
        Assert.Equal(Host.GuestName, server.Logins[logins].UserName);
        Assert.Equal("Guest", server.Logins[logins].Params.GetUtfString("loginMode"));
    }

    [Fact]
    public void AFailedConnectionShowsCantConnectWithARetryThatLogsInAgain()
    {
        // Dispatching false to OnConnectionSignal reports a failed connection, which must show the
        // Retry popup.
        ErrorPopupParameter popup = NextErrorPopup(() => SessionStateTests.Signal<OnConnectionSignal>().Dispatch(false));
        Assert.Equal("Cannot connect to the server", popup.content);
        Assert.Equal("Retry", popup.buttonText);
        int logins = server.Logins.Count;
        // Running the popup's callback does what the Retry button would do; a fresh login must
        // then reach the server.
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
        // The login strategy is swapped for a FaceboookLogin and the check flag is set; the
        // finally block puts the old strategy back, and the code under test must clear the flag
        // itself.
        ILogin was = login.iLogin;
        login.iLogin = new FaceboookLogin();
        statics.isCheckPrepareDataLogin = true;
        try
        {
            // With these settings a successful connection must fire the check signal once, send no
            // login and reset isCheckPrepareDataLogin to false.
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

    [Fact]
    public void AnAcceptedLoginHidesTheLoginPopupsAndAsksForTheConfigAndTheRooms()
    {
        int hidden = 0, rooms = 0, configs = 0;
        ShowSignInPoupParamter signIn = null;
        Action hide = () => hidden++, room = () => rooms++, config = () => configs++;
        Action<ShowSignInPoupParamter> show = p => signIn = p;
        SignalManager signals = Service.Get<SignalManager>();
        signals.hideChoosePlatformPopupSignal.AddListener(hide);
        signals.showSignInPopupSignal.AddListener(show);
        SessionStateTests.Signal<SendRoomListSignal>().AddListener(room);
        SessionStateTests.Signal<CheckCacheOrDownloadConfigSignal>().AddListener(config);
        int logins = server.Logins.Count;
        // Waits until the room list is requested; the result of the wait is not asserted, and the
        // counts below show whether the whole chain ran.
        signals.reLoginSignal.Dispatch();
        Host.RunUntil(() => rooms > 0, 200);
        signals.hideChoosePlatformPopupSignal.RemoveListener(hide);
        signals.showSignInPopupSignal.RemoveListener(show);
        SessionStateTests.Signal<SendRoomListSignal>().RemoveListener(room);
        SessionStateTests.Signal<CheckCacheOrDownloadConfigSignal>().RemoveListener(config);
        Assert.Equal(1, hidden);
        // The sign-in popup signal must have fired with show set to false, which hides that popup.
        Assert.False(signIn.show);
        Assert.Equal(1, rooms);
        Assert.Equal(1, configs);
    }

    /// <summary>
    /// Generic form of NextErrorPopup for any single-value signal: returns the last value
    /// dispatched during act, or null.
    /// </summary>
    static T Next<T>(Signal<T> signal, Action act) where T : class
    {
        T got = null;
        Action<T> listen = v => got = v;
        signal.AddListener(listen);
        act();
        signal.RemoveListener(listen);
        return got;
    }

    [Fact]
    public void AnOutdatedClientIsSentToTheDownloadPageWithoutAnErrorPopup()
    {
        int opened = 0;
        Action open = () => opened++;
        Service.Get<SignalManager>().openUrlDownloadAppSignal.AddListener(open);
        // A pending save selection is set so the test can see the outdated-client path reset it to
        // null.
        Service.Get<LoginTelvoDexager>().selectUserDataSource = new SaveSelectUserDataSource(default(SocialNetwork), default(LoginMode), true, UserDataSource.Guest);
        ErrorPopupParameter popup = NextErrorPopup(() => SessionStateTests.Signal<OnLoginErrorSignal>().Dispatch((int)ErrorCode.INVALID_CLIENT_VERSION, "old"));
        Service.Get<SignalManager>().openUrlDownloadAppSignal.RemoveListener(open);
        Assert.Equal(1, opened);
        Assert.Null(popup);
        Assert.Null(Service.Get<LoginTelvoDexager>().selectUserDataSource);
    }

    [Fact]
    public void TwoSavesToChooseFromAreReadFromTheJsonAfterTheCode()
    {
        // The message holds a JSON array in single quotes after the code name; its two entries
        // become two PromptData, and the second has no displayName or source.
        PromptData[] saves = Next(Service.Get<SignalManager>().showUserDataSelectionPopupSignal, () =>
            SessionStateTests.Signal<OnLoginErrorSignal>().Dispatch((int)ErrorCode.USERDATA_SELECTION,
                "USERDATA_SELECTION: '[{\"userName\":\"g1\",\"displayName\":\"Gina\",\"exp\":40,\"source\":\"Guest\"},{\"userName\":\"f1\",\"exp\":90}]'"));
        Assert.Equal(2, saves.Length);
        Assert.Equal("g1", saves[0].userName);
        Assert.Equal(90, saves[1].exp);
        // A save without a source field reads as Undefined.
        Assert.Equal(UserDataSource.Undefined, saves[1].Source);
        UserDataSelectionPopup popup = GameObject.FindObjectOfType<UserDataSelectionPopup>();
        // The selection popup's label starts with the level text and a dot, and contains the first
        // save's display name after a space.
        Assert.StartsWith(LocalizationText.LV + ".", popup.guest_lv_name.text);
        Assert.Contains(" Gina", popup.guest_lv_name.text);
    }

    [Fact]
    public void SavesReadOutOfGameAreAllMarkedAsTheSocialNetworksAndGoToTheWaitingCheck()
    {
        PromptData[] saves = null;
        // On this path the parsed saves go to the callback on CacheServerRequestData, which the
        // test replaces to catch them.
        SessionStateTests.Signal<CacheServerRequestData>().checkUserDataCallBack = d => saves = d;
        SessionStateTests.Signal<OnLoginErrorSignal>().Dispatch((int)ErrorCode.USERDATA_READ, "USERDATA_READ: '[{\"userName\":\"g1\",\"source\":\"Guest\"}]'");
        Assert.Equal("g1", saves[0].userName);
        // Even an entry marked Guest in the JSON comes back as SocialNetwork here.
        Assert.Equal(UserDataSource.SocialNetwork, saves[0].Source);
    }

    [Fact]
    public void AnyOtherLoginErrorShowsItsLocalizedCodeAndOkGoesBackToThePlatforms()
    {
        // For a code with no branch of its own, the popup shows Localization.Get of the code's
        // decimal string, "28" here, with an OK button.
        ErrorPopupParameter popup = NextErrorPopup(() => SessionStateTests.Signal<OnLoginErrorSignal>().Dispatch(28, "Invalid password"));
        Assert.Equal(Localization.Get("28"), popup.content);
        Assert.Equal(LocalizationText.OK, popup.buttonText);
        int platforms = 0;
        Action choose = () => platforms++;
        Service.Get<SignalManager>().showChoosePlatformPopupSignal.AddListener(choose);
        // Pressing OK must ask once for the platform chooser.
        popup.callback.Execute();
        Service.Get<SignalManager>().showChoosePlatformPopupSignal.RemoveListener(choose);
        Assert.Equal(1, platforms);
    }
}
