/*
 * Checks what a lost connection shows, depending on the reason and the current scene, and that
 * server-set analytics ids reach their service. Lose listens on three signals and sets the scene
 * and HotTime. It dispatches OnConnectionLostSignal, closes any popups left open and returns what
 * each listener got. A null in the tuple means that signal was not dispatched.
 */
using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using Xunit;

// A dropped connection, and the user variables the server sets.
[Collection("game")]
public class ConnectionLostTests
{
    readonly GameServer server;

    public ConnectionLostTests(GameFixture game)
    {
        server = game.server;
    }

    // Runs act and returns what the error popup, the saved parameter and the countdown popup got.
    static Tuple<ErrorPopupParameter, ErrorPopupParameter, CountdownConfirmParameter> Lose(string reason, SceneType scene)
    {
        SignalManager signals = Service.Get<SignalManager>();
        // Null means the signal never fired.
        ErrorPopupParameter shown = null, saved = null;
        CountdownConfirmParameter countdown = null;
        Action<ErrorPopupParameter> show = p => shown = p, save = p => saved = p;
        Action<CountdownConfirmParameter> count = p => countdown = p;
        signals.showErrorPopupSignal.AddListener(show);
        signals.saveConnectionLostParameterSignal.AddListener(save);
        signals.showCountdownConfirmPopupSignal.AddListener(count);
        GameStaticData statics = Service.Get<GameStaticData>();
        SceneType was = statics.currentScene;
        // Changed only for the dispatch and put back right after, so other tests see the original
        // scene.
        statics.currentScene = scene;
        // Turned on so a kick's switching it off can be seen.
        Service.Get<HotTimeManager>().Enable = true;
        SessionStateTests.Signal<OnConnectionLostSignal>().Dispatch(reason);
        statics.currentScene = was;
        // The lost connection's popups stay over every later one until closed: closed here unanswered.
        UnityEngine.Object.FindObjectOfType<ErrorPopup>()?.gameObject.SetActive(false);
        UnityEngine.Object.FindObjectOfType<CountdownConfirmPopup>()?.gameObject.SetActive(false);
        signals.showErrorPopupSignal.RemoveListener(show);
        signals.saveConnectionLostParameterSignal.RemoveListener(save);
        signals.showCountdownConfirmPopupSignal.RemoveListener(count);
        return Tuple.Create(shown, saved, countdown);
    }

    [Fact]
    public void AKickStopsHotTimeAndShowsAndSavesTheKickPopup()
    {
        // Kick: HotTime stops and the error popup uses the kick text at connection-lost priority.
        // The same parameter is saved, and no countdown is shown.
        var seen = Lose("kick", SceneType.MAIN);
        Assert.False(Service.Get<HotTimeManager>().Enable);
        Assert.Equal(LocalizationText.CONNECTION_LOST_KICK, seen.Item1.content);
        Assert.Equal(ErrorPopupPriority.CONNECTION_LOST, seen.Item1.priority);
        Assert.Same(seen.Item1, seen.Item2);
        Assert.Null(seen.Item3);
    }

    [Fact]
    public void TheReasonPicksTheTextAndUnknownReasonsGetTheGenericOne()
    {
        Assert.Equal(LocalizationText.CONNECTION_LOST_BAN, Lose("ban", SceneType.MAIN).Item1.content);
        // "timeout" matches no known reason, so it gets the generic CONNECTION_LOST text.
        Assert.Equal(LocalizationText.CONNECTION_LOST, Lose("timeout", SceneType.MAIN).Item1.content);
        // Idle outside the main scene is not offered a reconnect.
        Assert.Equal(LocalizationText.CONNECTION_LOST_IDLE, Lose("idle", SceneType.LOADING).Item1.content);
    }

    [Fact]
    public void IdleInTheMainSceneOffersAReconnectCountdownInstead()
    {
        // Idle in the main scene: no error popup, only a reconnect countdown with
        // RECONNECT_PROMPT.
        var seen = Lose("idle", SceneType.MAIN);
        Assert.Null(seen.Item1);
        Assert.Equal(LocalizationText.RECONNECT_PROMPT, seen.Item3.message);
    }

    [Fact]
    public void AManualDisconnectShowsNothing()
    {
        // A manual logout dispatches neither popup.
        var seen = Lose("manual logout", SceneType.MAIN);
        Assert.Null(seen.Item1);
        Assert.Null(seen.Item3);
    }

    [Fact]
    public void AnalyticsIdsSetByTheServerStartTheAnalyticsService()
    {
        AnalyticsInitData got = null;
        Action<AnalyticsInitData> init = d => got = d;
        SessionStateTests.Signal<InitAnalyticsServiceSignal>().AddListener(init);
        // Cleared first so the handler setting it back to true can be seen.
        Service.Get<GameStaticData>().isNewLogin = false;
        SFSObject ids = new SFSObject();
        ids.PutUtfString("gaTrackingId", "UA-1");
        ids.PutUtfString("uaTrackingId", "UA-2");
        ids.PutUtfString("groupName", "B");
        // Pushing the user variable is what dispatches InitAnalyticsServiceSignal, with its three
        // fields.
        server.PushUserVariable("AnalyticsInitData", ids);
        // Runs frames until the data arrives, with a bound of 20.
        UnityHost.Host.RunUntil(() => got != null, 20);
        SessionStateTests.Signal<InitAnalyticsServiceSignal>().RemoveListener(init);
        Assert.Equal("UA-1", got.gaTrackingId);
        Assert.Equal("UA-2", got.uaTrackingId);
        Assert.Equal("B", got.groupName);
        Assert.True(Service.Get<GameStaticData>().isNewLogin);
    }
}
