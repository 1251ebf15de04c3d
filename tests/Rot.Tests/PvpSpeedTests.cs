/*
 * Tests the PvP speed button. With the kept choice set to fast, a click must drop to a 0.7 time
 * scale and store slow. A refresh signal must set the toggle from the kept fast choice and run at
 * a time scale of 1. Dispose restores the kept choice and normal time and destroys the button.
 */
using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

// The PvP speed button: a click swaps normal and slow speed; a refresh shows the kept choice.
[Collection("game")]
public class PvpSpeedTests : IDisposable
{
    readonly GameObject button = new GameObject("PvpSpeedBtn");
    readonly bool savedFast = Service.Get<GameStaticData>().isPvpFastSpeed;

    public PvpSpeedTests()
    {
        // The button is parented under MainBoostrap so the view it will carry lives in the running
        // scene.
        button.transform.parent = GameObject.Find("MainBoostrap").transform;
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(button);
        Service.Get<GameStaticData>().isPvpFastSpeed = savedFast;
        Time.timeScale = 1f;
    }

    [Fact]
    public void AClickSwapsTheSpeedAndARefreshShowsTheKeptChoice()
    {
        PvpSpeedBtnView view = button.AddComponent<PvpSpeedBtnView>();
        view.toggle = button.AddComponent<UIToggle>();
        // One frame lets the added view start before it is clicked.
        EngineLoop.RunFrame();
        Service.Get<GameStaticData>().isPvpFastSpeed = true;
        view.OnClick();
        Assert.Equal(0.7f, Time.timeScale);
        Assert.False(Service.Get<GameStaticData>().isPvpFastSpeed);

        Service.Get<GameStaticData>().isPvpFastSpeed = true;
        ContextView context = GameObject.Find("MainBoostrap").GetComponent<ContextView>();
        ((MVCSContext)context.context).injectionBinder.GetInstance<RefreshPvpGameSpeedSignal>().Dispatch();
        Assert.True(view.toggle.value);
        Assert.Equal(1f, Time.timeScale);
    }
}
