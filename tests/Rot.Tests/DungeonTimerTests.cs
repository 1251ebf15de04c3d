/*
 * Drives the normal-scene rule system tick by tick and checks what the dungeon time-star view
 * shows: the elapsed time as minutes and seconds, and which star objects stay active. The test
 * loads dungeon 1 and installs its own rule system. The fields snapshot the shared rule system and
 * current dungeon at construction, and Dispose puts them back and destroys the panel.
 */
using System;
using drataTo.Utils.Core;
using rot.main.systems;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The dungeon's play timer and the stars still to be won against the dungeon's time limits.
[Collection("game")]
public class DungeonTimerTests : IDisposable
{
    /// <summary>
    /// Captured before the test replaces it, so Dispose can restore the shared services for later
    /// tests in the collection.
    /// </summary>
    readonly NormalSceneRuleSystem savedRules = Service.Get<GameModeData>().RuleSystem;
    readonly DungeonInfo savedDungeon = Service.Get<DungeonData>().CurrentDungeon;
    GameObject panel;

    public void Dispose()
    {
        UnityEngine.Object.Destroy(panel);
        Service.Get<GameModeData>().RuleSystem = savedRules;
        Service.Get<DungeonData>().CurrentDungeon = savedDungeon;
    }

    [Fact]
    public void TheTimerCountsPlayTimeAndDropsTheThirdStarPastItsLimit()
    {
        // Dungeon 1: two stars under 120 s, three under 60 s.
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        NormalSceneRuleSystem rules = new NormalSceneRuleSystem(true);
        Service.Get<GameModeData>().RuleSystem = rules;
        panel = new GameObject("timer");
        // Unity defers the view's Awake and OnEnable until the object is activated, so the label
        // and stars are assigned before the view first runs.
        panel.SetActive(false);
        DungeonTimeStarView view = panel.AddComponent<DungeonTimeStarView>();
        view.label = panel.AddComponent<UILabel>();
        view.stars = new[] { new GameObject("s1"), new GameObject("s2"), new GameObject("s3") };
        foreach (GameObject star in view.stars) star.transform.parent = panel.transform;
        panel.SetActive(true);
        for (int i = 0; i < 1800; i++) rules.Process(); // 59.4 s
        EngineLoop.RunFrame();
        Assert.Equal("00:59", view.label.text);
        Assert.True(view.stars[2].activeSelf);
        for (int i = 0; i < 20; i++) rules.Process(); // 60.06 s
        EngineLoop.RunFrame();
        // The clock cuts off to whole seconds rather than rounding: 59.4 s reads 00:59 and 60.06 s
        // reads 01:00. That is also the first reading past the 60 s three-star limit, so the third
        // star turns off.
        Assert.Equal("01:00", view.label.text);
        Assert.True(view.stars[0].activeSelf);
        Assert.True(view.stars[1].activeSelf);
        Assert.False(view.stars[2].activeSelf);
    }
}
