/*
 * Builds a ChangeSceneMaskView by hand under MainBoostrap, with black and white TweenAlpha
 * children, and checks how the fade and flash signals show and hide them. The constructor wires
 * the tweeners while the object is inactive, then activates it and runs one frame. Dispose
 * destroys the mask, and xUnit makes a new instance for each test, so each test gets its own mask.
 */
using System;
using rot.main.signals;
using rot.main.view;
using UnityEngine;
using Xunit;

// The black fade and white flash over a scene change, driven by the signals MainContext binds.
[Collection("game")]
public class SceneMaskTests : IDisposable
{
    readonly GameObject mask = new GameObject("ChangeSceneMask");
    readonly ChangeSceneMaskView view;

    public SceneMaskTests()
    {
        mask.SetActive(false);
        mask.transform.parent = GameObject.Find("MainBoostrap").transform;
        view = mask.AddComponent<ChangeSceneMaskView>();
        // The tweeners are assigned before SetActive(true), so they are in place when the view
        // first becomes active.
        view.blackTweener = Tween("black");
        view.whiteTweener = Tween("white");
        mask.SetActive(true);
        EngineLoop.RunFrame();
    }

    TweenAlpha Tween(string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = mask.transform;
        go.SetActive(false);
        TweenAlpha tween = go.AddComponent<TweenAlpha>();
        // The short 0.05 duration is chosen so that the ten frames the tests run are expected to
        // cover a whole tween.
        tween.duration = 0.05f;
        return tween;
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(mask);
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void AFadeInShowsTheBlackMaskAndKeepsItUntilAFadeOutEnds()
    {
        FadeSceneSignal fade = SessionStateTests.Signal<FadeSceneSignal>();
        fade.Dispatch(true);
        Frames(10);
        Assert.True(view.blackTweener.gameObject.activeSelf);
        fade.Dispatch(false);
        Frames(10);
        Assert.False(view.blackTweener.gameObject.activeSelf);
    }

    [Fact]
    public void AFlashShowsTheWhiteMaskAndHidesItAtTheEnd()
    {
        SessionStateTests.Signal<FlashScreenSignal>().Dispatch();
        Assert.True(view.whiteTweener.gameObject.activeSelf);
        Frames(10);
        Assert.False(view.whiteTweener.gameObject.activeSelf);
    }

    [Fact]
    public void AFadeInAfterAFadeOutNoLongerHidesTheMaskAtItsEnd()
    {
        FadeSceneSignal fade = SessionStateTests.Signal<FadeSceneSignal>();
        fade.Dispatch(true);
        fade.Dispatch(false);
        // The third dispatch starts a fade-in again before the fade-out's end runs, so the mask
        // must stay shown.
        fade.Dispatch(true);
        Frames(10);
        Assert.True(view.blackTweener.gameObject.activeSelf);
    }
}
