/*
 * Covers leaving a battle and the tower result. Leave sets a game mode and a fresh EntityWorld,
 * makes a "BattleCamera" tagged MainCamera, dispatches ExitBattleSceneSignal and runs a frame. It
 * then records the state machine's state and the camera's culling mask. The state, the mode and
 * the previous world are restored before the asserts run, so a failing test does not leave the
 * shared context changed. The tower test dispatches FinishTowerBattleSignal and finds its request
 * among the fixture server's logged requests.
 */
using System;
using System.Linq;
using Artemis;
using drataTo.Utils.Core;
using rot.main.gamestate;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model.send;
using Sfs2X;
using UnityEngine;
using Xunit;

// Leaving a battle and the tower's result report.
[Collection("game")]
public class BattleExitTests
{
    readonly GameServer server;

    public BattleExitTests(GameFixture game)
    {
        server = game.server;
    }

    // Leaves a battle of the mode with a world and the battle scene's camera; returns the camera's culling mask after.
    static int Leave(GameMode mode, out string state)
    {
        // Gets the context's GameStateMachine through another test class's helper.
        GameStateMachine gsm = GuildAccountRequestTests.Signal<GameStateMachine>();
        GameModeData modes = Service.Get<GameModeData>();
        string keptState = gsm.currentState;
        GameMode keptMode = modes.CurrentMode;
        modes.CurrentMode = mode;
        Camera camera = new GameObject("BattleCamera").AddComponent<Camera>();
        camera.tag = "MainCamera";
        EntityWorld kept = Service.Get<EntityWorld>();
        // A fresh world gives the exit something to drop; the exit is expected to leave no world
        // at all.
        Service.Set(new EntityWorld(false, true, false));
        GuildAccountRequestTests.Signal<ExitBattleSceneSignal>().Dispatch();
        EngineLoop.RunFrame();
        state = gsm.currentState;
        // The state and mode are put back before asserting.
        gsm.SetState(keptState);
        modes.CurrentMode = keptMode;
        UnityEngine.Object.Destroy(camera.gameObject);
        EngineLoop.RunFrame();
        // Read after the frame that ran the exit, and after the camera was destroyed.
        EntityWorld left = Service.Get<EntityWorld>();
        if (kept != null) Service.Set(kept);
        Assert.Null(left);
        return camera.cullingMask;
    }

    [Fact]
    public void LeavingABattleDropsItsWorldBlanksTheCameraAndGoesBackToTheTeamEditorState()
    {
        string state;
        // DUNGEON: the camera's mask is set to 0, so it draws no layer.
        Assert.Equal(0, Leave(GameMode.DUNGEON, out state));
        Assert.Equal(GuildAccountRequestTests.Signal<GameStateMachine>().teamEditorState, state);
    }

    [Fact]
    public void LeavingAnArenaBattleKeepsTheCameraAsItIs()
    {
        string state;
        // PVP: the mask stays -1, Unity's default meaning every layer.
        Assert.Equal(-1, Leave(GameMode.PVP, out state));
    }

    [Fact]
    public void ATowerBattleResultIsKeptAndSent()
    {
        // The battle being finished has its world.
        bool added = Service.Get<EntityWorld>() == null;
        // Adds a world only when none is registered, and removes it again at the end.
        if (added) Service.Set(new EntityWorld(false, true, false));
        // Only requests sent after this count are searched, so earlier tests' requests cannot
        // match.
        int sent = server.Requests.Count;
        SendTowerEnd end = new SendTowerEnd(true, "b-3", 120);
        GuildAccountRequestTests.Signal<FinishTowerBattleSignal>().Dispatch(end);
        EngineLoop.RunFrame();
        Assert.Same(end, Service.Get<CacheServerRequestData>().towerEndRequest);
        // Exactly one TOWER_END_BATTLE request must be new; its params carry the three constructor
        // values.
        GameServer.Request request = Assert.Single(server.Requests.Skip(sent), r => r.Command == "TOWER_END_BATTLE");
        Assert.True(request.Params.GetBool("result"));
        Assert.Equal("b-3", request.Params.GetUtfString("battleId"));
        Assert.Equal(120, request.Params.GetInt("elapsedFrames"));
        // Clears the cached request so later tests start without it.
        Service.Get<CacheServerRequestData>().towerEndRequest = null;
        if (added) Service.Unset<EntityWorld>();
    }
}
