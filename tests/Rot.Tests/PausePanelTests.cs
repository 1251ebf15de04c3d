/*
 * Tests the battle pause panel. A pause signal must zero Time.timeScale and show the cached panel,
 * its continue button must hide it and restore a time scale of 1, and its settings button must
 * raise the settings-popup signal.
 */
using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The battle's pause panel: a pause stops game time and opens it; continue closes it and lets time run.
[Collection("game")]
public class PausePanelTests : IDisposable
{
    public void Dispose()
    {
        // Restores normal time even when an assertion fails mid-pause, so later tests in the
        // collection do not run frozen.
        Time.timeScale = 1f;
    }

    [Fact]
    public void APauseStopsTimeAndOpensThePanelAndContinueClosesItAndRunsTimeAgain()
    {
        SessionStateTests.Signal<PopupPauseSignal>().Dispatch();
        PausePanelView panel = Service.Get<GameStaticData>().cachePopups[typeof(PausePanelView)].GetComponent<PausePanelView>();
        // The pause only takes effect after a frame has run.
        EngineLoop.RunFrame();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(panel.gameObject.activeSelf);
        panel.continueBtn.OnClick();
        Assert.False(panel.gameObject.activeSelf);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TheSettingsButtonOpensTheSettings()
    {
        SessionStateTests.Signal<PopupPauseSignal>().Dispatch();
        PausePanelView panel = Service.Get<GameStaticData>().cachePopups[typeof(PausePanelView)].GetComponent<PausePanelView>();
        EngineLoop.RunFrame();
        bool opened = false;
        Action listen = () => opened = true;
        Service.Get<SignalManager>().showSettingPopupSignal.AddListener(listen);
        panel.settingBtn.OnClick();
        // The listener is removed and the panel continued before asserting, so the panel is closed
        // and time runs again even if the assertion fails.
        Service.Get<SignalManager>().showSettingPopupSignal.RemoveListener(listen);
        panel.continueBtn.OnClick();
        Assert.True(opened);
    }
}
