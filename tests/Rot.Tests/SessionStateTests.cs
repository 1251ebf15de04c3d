/*
 * Checks session-level jobs that run on signals. One test covers a scene object that reports
 * itself once it has run a frame and becomes the current scene. Another covers the reset signal
 * clearing the arena cache, battle id, retained commands and monster spawn override. A third
 * covers the retain signal adding and removing keys in the retained command list. Signals bound
 * only in the injector come through Signal, which forwards to the helper in
 * GuildAccountRequestTests.
 */
using drataTo.Utils.Core;
using rot.main;
using rot.main.signals;
using rot.main.telvodexager;
using strange.extensions.context.impl;
using UnityEngine;
using UnityHost;
using Xunit;

// Boot and session jobs: the scene-loaded report and the session statics reset and retained.
[Collection("game")]
public class SessionStateTests
{
    // The signals MainContext binds and no SignalManager member holds come from its injector.
    internal static T Signal<T>()
    {
        return GuildAccountRequestTests.Signal<T>();
    }

    [Fact]
    public void ALoadedSceneReportsItselfAfterItsFirstFrameAndBecomesTheCurrentScene()
    {
        // Starting at LOADING means the wait below ends only when MAIN is actually reported.
        SceneType reported = SceneType.LOADING;
        SceneType before = Service.Get<GameStaticData>().currentScene;
        System.Action<SceneType> listen = s => reported = s;
        Service.Get<SignalManager>().onFinishChangeSceneSignal.AddListener(listen);
        GameObject scene = new GameObject("SceneController");
        // The scene value is set right after AddComponent, in the same frame, so it is in place
        // before the component's first frame runs.
        scene.AddComponent<SceneController>().scene = SceneType.MAIN;
        // Runs engine frames until the report arrives. It returns false if the report does not
        // arrive within its limit.
        Assert.True(Host.RunUntil(() => reported == SceneType.MAIN, 5));
        Assert.Equal(SceneType.MAIN, Service.Get<GameStaticData>().currentScene);
        Service.Get<SignalManager>().onFinishChangeSceneSignal.RemoveListener(listen);
        Object.Destroy(scene);
        // Puts back the previous current scene so later tests see the state they started with.
        Service.Get<GameStaticData>().currentScene = before;
    }

    [Fact]
    public void ResetClearsTheArenaCacheTheBattleSessionAndTheSpawnOverride()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        ArenaCacheData arena = Service.Get<ArenaCacheData>();
        // Fills each area the reset should clear, so every assert below starts from a non-empty
        // value.
        arena.opponents.Add(new ArenaOpponentData("o1", "Foe", null, 1, 1, null, null));
        arena.secondArenaOpponentData = new ArenaOpponentData("o1", "Foe", null, 1, 1, null, null);
        statics.battleID = "b1";
        statics.SetRetainCmd("a0", true);
        ScriptableObjectData.aiEditorTools.overrideMonsterSpawn = true;
        Signal<ResetGameStaticDataSignal>().Dispatch();
        Assert.Empty(arena.opponents);
        Assert.Null(arena.secondArenaOpponentData);
        Assert.Null(statics.battleID);
        Assert.Empty(statics.GetRetainCmdList());
        Assert.False(ScriptableObjectData.aiEditorTools.overrideMonsterSpawn);
    }

    [Fact]
    public void AModelLoadHoldsTheSequenceUnderItsKeyUntilReleased()
    {
        RetainSequenceByLoadModelSignal retain = Service.Get<SignalManager>().retainSequenceByLoadModelSignal;
        retain.Dispatch("a0", true);
        retain.Dispatch("a1", true);
        Assert.True(Service.Get<GameStaticData>().GetRetainCmdList().ContainsKey("a0"));
        // Dispatching false for a key releases only that key. a1 must still be held afterwards.
        retain.Dispatch("a0", false);
        Assert.False(Service.Get<GameStaticData>().GetRetainCmdList().ContainsKey("a0"));
        Assert.True(Service.Get<GameStaticData>().GetRetainCmdList().ContainsKey("a1"));
        // Releases a1 too, so the retained list is left empty for later tests.
        retain.Dispatch("a1", false);
    }
}
