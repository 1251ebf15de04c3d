/*
 * Sets the scene to MAIN for the test and puts the saved scene back in Dispose, so the change does
 * not carry into other tests of the shared "game" collection. The test advances the engine by hand
 * one frame at a time and counts listener calls, which pins down on which frames the caller's
 * signal fires.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.signal.impl;
using UnityEngine;
using Xunit;

// Going to a game place from a shortcut: input is blocked while the place opens, then the caller's signal runs.
[Collection("game")]
public class TakenPlaceTests : IDisposable
{
    readonly GameStaticData statics = Service.Get<GameStaticData>();
    readonly SceneType savedScene;

    public TakenPlaceTests()
    {
        savedScene = statics.currentScene;
    }

    public void Dispose()
    {
        statics.currentScene = savedScene;
    }

    [Fact]
    public void APlaceInThisSceneBlocksInputForThreeFramesThenRunsTheCallersSignalOnce()
    {
        statics.currentScene = SceneType.MAIN;
        int together = 0;
        Signal signal = new Signal();
        signal.AddListener(() => together++);
        Service.Get<GoToTakenPlaceManager>().OnClick(3, signal);
        BlockInputPopup block = UnityEngine.Object.FindObjectOfType<BlockInputPopup>();
        Assert.True(block.gameObject.activeSelf);
        EngineLoop.RunFrame();
        EngineLoop.RunFrame();
        Assert.Equal(0, together);
        // After two frames the signal has not run. After five frames it has run once, so the call
        // lands on the third, fourth or fifth frame after the click. The block popup is also gone
        // by then.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        Assert.Equal(1, together);
        Assert.False(block.gameObject.activeSelf);
        // Three more frames must leave the count at one, which shows the signal is not dispatched
        // again.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        Assert.Equal(1, together);
    }
}
