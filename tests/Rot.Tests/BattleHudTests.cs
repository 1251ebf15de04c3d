/*
 * Tests the battle HUD views by building each one on a fresh inactive GameObject under
 * MainBoostrap. View assigns the view's fields while the object is inactive, then activates it and
 * runs a frame so the view starts with those fields set. It records every object it makes so
 * Dispose can destroy them. The tests then dispatch signals and read the views' widgets.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The battle's on-screen warnings and the dungeon panel: the boss warning, the stage, the gold picked up.
[Collection("game")]
public class BattleHudTests : IDisposable
{
    /// <summary>
    /// Every object made here, destroyed in Dispose whether or not the test passed.
    /// </summary>
    readonly List<GameObject> made = new List<GameObject>();

    // A view on an inactive object under the context, woken once its fields are set.
    T View<T>(Action<T> fill) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        made.Add(go);
        // Inactive while fill runs so the view does not start with unset fields.
        go.SetActive(false);
        go.transform.parent = GameObject.Find("MainBoostrap").transform;
        T view = go.AddComponent<T>();
        fill(view);
        go.SetActive(true);
        // The frame lets the newly active view start before it is returned.
        EngineLoop.RunFrame();
        return view;
    }

    public void Dispose()
    {
        foreach (GameObject go in made) UnityEngine.Object.Destroy(go);
    }

    [Fact]
    public void TheBossWarningShowsOnceAndALaterTriggerLeavesItHidden()
    {
        GameObject container = new GameObject("warning");
        made.Add(container);
        // The warning container starts hidden; the first trigger is expected to show it.
        container.SetActive(false);
        View<BossWarningView>(v => v.container = container);
        UITriggerBossEffectSignal trigger = SessionStateTests.Signal<UITriggerBossEffectSignal>();
        trigger.Dispatch();
        Assert.True(container.activeSelf);
        // Hidden again by hand; a second trigger must not show it, so the warning shows only once.
        container.SetActive(false);
        trigger.Dispatch();
        Assert.False(container.activeSelf);
    }

    [Fact]
    public void TheDungeonPanelNamesTheStageAddsUpPickedGoldAndShowsTheMysticChestNotice()
    {
        GameModeData modes = Service.Get<GameModeData>();
        GameMode savedMode = modes.CurrentMode;
        DungeonInfo savedDungeon = Service.Get<DungeonData>().CurrentDungeon;
        // The mode and dungeon 1 are set before the panel starts so it reads them then; they are
        // restored right after, since the panel already holds its text.
        modes.CurrentMode = GameMode.DAILY;
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        DungeonInterfaceView panel = View<DungeonInterfaceView>(v =>
        {
            v.stageLb = v.gameObject.AddComponent<UILabel>();
            v.goldLb = new GameObject("gold").AddComponent<UILabel>();
            v.mysticLabel = new GameObject("mystic").AddComponent<UILabel>();
        });
        modes.CurrentMode = savedMode;
        Service.Get<DungeonData>().CurrentDungeon = savedDungeon;
        // Picked gold adds up across dispatches: 5 + 7 gives "12" on the gold label.
        SessionStateTests.Signal<ConsumeCoinSignal>().Dispatch(5);
        SessionStateTests.Signal<ConsumeCoinSignal>().Dispatch(7);
        SessionStateTests.Signal<ShowMysticChestSignal>().Dispatch(true);
        // Stage label: the localized area name and the localized "Dungeon 1", separated by a space
        // and wrapped in [i]…[-].
        Assert.Equal("[i]" + Localization.Get("SILENTFOREST") + " " + Localization.Get("Dungeon 1") + "[-]", panel.stageLb.text);
        Assert.Equal("12", panel.goldLb.text);
        Assert.True(panel.mysticLabel.gameObject.activeSelf);
        Assert.Equal(LocalizationText.SCENARIO_MYSTIC_CHEST_NOTI, panel.mysticLabel.text);
    }
}
