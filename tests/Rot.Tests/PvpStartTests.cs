/*
 * Tests a PvP start callback. It must store the start parameter in GameStaticData before the
 * save-finished signal passes on the scene name.
 */
using drataTo.Utils.Core;
using rot.main.parameter;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using UnityEngine;
using Xunit;

[Collection("game")]
public class PvpStartTests
{
    public PvpStartTests(GameFixture game)
    {
    }

    [Fact]
    public void APvpStartIsKeptBeforeTheSceneIsNamed()
    {
        string scene = null;
        StartPvPParameter seen = null;
        FinishSaveStartPvpDataSignal finished = GuildAccountRequestTests.Signal<FinishSaveStartPvpDataSignal>();
        // The stored parameter is read inside the listener, which proves it was set before the
        // scene name was sent.
        System.Action<string> listener = s => { scene = s; seen = Service.Get<GameStaticData>().startPvPParameter; };
        finished.AddListener(listener);
        StartPvPParameter start = new StartPvPParameter(null, null, "Arena");
        GuildAccountRequestTests.Signal<StartPvpRequestCallback>().Dispatch(start);
        finished.RemoveListener(listener);
        // The loading screen opened for the scene goes before it loads it: this start has no teams to fight.
        Object.Destroy(Object.FindObjectOfType<rot.main.view.LoadingScreenView>().gameObject);
        EngineLoop.RunFrame();
        Assert.Equal("Arena", scene);
        Assert.Same(start, seen);
    }
}
