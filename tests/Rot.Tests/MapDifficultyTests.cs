/*
 * Builds a DifficultSelectionView by hand under the MainBoostrap object: a label, an arrow, and
 * three option children labelled D1 to D3, after dispatching the load of dungeon 1. The root stays
 * inactive while the view is wired and is activated afterwards. Frames then run so the view can
 * read the current dungeon. Dispose destroys the root and puts back the current dungeon and the
 * highest playable difficulty captured by the field initialisers, since both live in shared
 * services.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The world map's difficulty dropdown: it shows the current dungeon's difficulty, and a pick above the
// highest playable one is refused and replaced by that one.
[Collection("game")]
public class MapDifficultyTests : IDisposable
{
    readonly GameObject root = new GameObject("DifficultSelection");
    readonly DifficultSelectionView view;
    /// <summary>
    /// Field initialisers run before the constructor body dispatches loadDungeonDataSignal, so
    /// these hold the values from before the test touched anything.
    /// </summary>
    readonly DungeonInfo savedDungeon = Service.Get<DungeonData>().CurrentDungeon;
    readonly int savedHighest = Service.Get<ConfigManager>().GetConstantConfig().highestPlayableDifficult;

    public MapDifficultyTests()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        // The root is kept inactive while components and references are added, and is activated
        // only after every field of the view is set.
        root.SetActive(false);
        root.transform.parent = GameObject.Find("MainBoostrap").transform;
        view = root.AddComponent<DifficultSelectionView>();
        view.label = root.AddComponent<UILabel>();
        view.arrow = new GameObject("arrow").AddComponent<UISprite>();
        view.options = new DifficultOptionView[3];
        // Option i gets the label text "D" + (i + 1) and the option value i + 1, so options[0] is
        // D1 for difficulty 1 and options[2] is D3 for difficulty 3.
        for (int i = 0; i < 3; i++)
        {
            GameObject go = new GameObject("option" + (i + 1));
            go.transform.parent = root.transform;
            go.AddComponent<UILabel>().text = "D" + (i + 1);
            go.AddComponent<UIToggle>();
            view.options[i] = go.AddComponent<DifficultOptionView>();
            view.options[i].option = (DifficultOptionView.DifficultOption)(i + 1);
        }
        root.SetActive(true);
        for (int i = 0; i < 5; i++) EngineLoop.RunFrame();
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(root);
        Service.Get<DungeonData>().CurrentDungeon = savedDungeon;
        Service.Get<ConfigManager>().GetConstantConfig().highestPlayableDifficult = savedHighest;
    }

    [Fact]
    public void TheDropdownShowsTheCurrentDungeonsDifficulty()
    {
        Assert.Equal("D1", view.label.text);
        Assert.True(view.options[0].GetComponent<UIToggle>().value);
    }

    [Fact]
    public void APickAboveTheHighestPlayableIsRefusedAndTheHighestIsPicked()
    {
        // With the cap lowered to 2, clicking options[2], difficulty 3, is a pick above it.
        Service.Get<ConfigManager>().GetConstantConfig().highestPlayableDifficult = 2;
        List<int> picked = new List<int>();
        Action<int> onPick = d => picked.Add(d);
        view.selectSignal.AddListener(onPick);
        List<ErrorPopupParameter> errors = new List<ErrorPopupParameter>();
        Action<ErrorPopupParameter> onError = e => errors.Add(e);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onError);
        UICamera.Click(view.options[2].gameObject);
        for (int i = 0; i < 5; i++) EngineLoop.RunFrame();
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onError);
        view.selectSignal.RemoveListener(onPick);
        // Exactly one error popup with the locked text is expected. The select signal carries 2
        // rather than the clicked 3, and the label matches with D2.
        Assert.Equal(LocalizationText.DIFFICULT_LOCKED, Assert.Single(errors).content);
        Assert.Equal(new[] { 2 }, picked);
        Assert.Equal("D2", view.label.text);
    }
}
