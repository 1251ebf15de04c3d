/*
 * Tests a world map dungeon node built fresh for each test. The constructor puts an inactive node
 * under "MainBoostrap", adds the view, activates it, runs a frame, then calls Init and Show.
 * Dispose destroys the objects, clears the view's static container and restores the current
 * dungeon captured when the class was created. The tests cover the order of signals on a tap,
 * hiding on a region change, and the daily entry limit in the info popup.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The world map's dungeon nodes: a tap loads the node's dungeon and opens its info; a region change hides them.
[Collection("game")]
public class WorldMapTests : IDisposable
{
    /// <summary>
    /// Created with each test instance and destroyed in Dispose along with the node.
    /// </summary>
    readonly GameObject container = new GameObject("ModelContainerRoot");
    readonly GameObject node = new GameObject("DungeonNode");
    readonly DungeonNodeView view;
    /// <summary>
    /// Field initializers run before the constructor, so this holds the dungeon as it was before
    /// any tap in the test changes it.
    /// </summary>
    readonly DungeonInfo savedDungeon = Service.Get<DungeonData>().CurrentDungeon;

    public WorldMapTests()
    {
        // The node is kept inactive while the view is added, so Unity defers the view's Awake
        // until the node is activated, after its parent is set.
        node.SetActive(false);
        node.transform.parent = GameObject.Find("MainBoostrap").transform;
        view = node.AddComponent<DungeonNodeView>();
        node.SetActive(true);
        EngineLoop.RunFrame();
        view.Init(2, 1, 2);
        view.Show();
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(node);
        UnityEngine.Object.Destroy(container);
        // The static container is cleared, so the next test instance does not see an object
        // destroyed here.
        DungeonNodeView.modelContainer = null;
        Service.Get<DungeonData>().CurrentDungeon = savedDungeon;
    }

    [Fact]
    public void ATapLoadsTheNodesDungeonBeforeItsInfoOpens()
    {
        List<string> seen = new List<string>();
        Action<int> onLoad = id => seen.Add("load " + id);
        // CurrentDungeon is read when the info signal fires, so "info 2" after "load 2" shows that
        // dungeon 2 was already loaded when the info opened.
        Action onInfo = () => seen.Add("info " + Service.Get<DungeonData>().CurrentDungeon.id);
        SignalManager signals = Service.Get<SignalManager>();
        signals.loadDungeonDataSignal.AddListener(onLoad);
        signals.showDungeonInfoPopupSignal.AddListener(onInfo);
        UICamera.Click(node);
        signals.loadDungeonDataSignal.RemoveListener(onLoad);
        signals.showDungeonInfoPopupSignal.RemoveListener(onInfo);
        Assert.Equal(new[] { "load 2", "info 2" }, seen);
    }

    [Fact]
    public void ARegionChangeHidesTheNode()
    {
        // The signal instance is fetched through the helper defined in SessionStateTests.
        SessionStateTests.Signal<WorldMapChangeRegionSignal>().Dispatch();
        Assert.False(node.activeSelf);
    }

    [Fact]
    public void EnteringADungeonWithNoEntriesLeftHidesTheInfoAndSaysTheDaysLimitIsReached()
    {
        WorldMapData map = Service.Get<WorldMapData>();
        ScenarioProgress[] saved = map.scenarioProgresses;
        int max = WorldMapTools.GetClearDungeonMax(DungeonMode.NORMAL);
        // Scenario 1's entry count is set to the daily maximum, so no entries remain; for example,
        // a maximum of 3 makes the title end in "(0/3)".
        map.scenarioProgresses = new[] { new ScenarioProgress { scenarioId = 1, enterCount = max } };
        GameObject popup = new GameObject("DungeonInfoView");
        // The popup stays inactive until its button, table and label fields are assigned and
        // dungeon 1 is loaded; it is activated only after that.
        popup.SetActive(false);
        popup.transform.parent = node.transform.parent;
        DungeonInfoView info = popup.AddComponent<DungeonInfoView>();
        info.enterDungeonBtn = new GameObject("enter").AddComponent<ButtonView>();
        info.closeBtn = new GameObject("close").AddComponent<ButtonView>();
        info.monsterRoot = new GameObject("monsters").AddComponent<UITable>();
        info.rewardRoot = new GameObject("rewards").AddComponent<UITable>();
        info.lb_tittle = popup.AddComponent<UILabel>();
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        popup.SetActive(true);
        EngineLoop.RunFrame();
        List<ErrorPopupParameter> errors = new List<ErrorPopupParameter>();
        Action<ErrorPopupParameter> onError = e => errors.Add(e);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onError);
        info.enterDungeonBtn.OnClick();
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onError);
        UnityEngine.Object.Destroy(popup);
        // The saved progress is restored before the asserts, so a failed assert does not leave the
        // limit reached for other tests.
        map.scenarioProgresses = saved;
        Assert.EndsWith("(0/" + max + ")", info.lb_tittle.text);
        // Object.Destroy is deferred to the end of the frame, so the destroyed popup's activeSelf
        // can still be read here.
        Assert.False(popup.activeSelf);
        Assert.Equal(Localization.Get("MAX_DAILY_ENTER_DUNGEON_REACHED"), Assert.Single(errors).content);
    }
}
