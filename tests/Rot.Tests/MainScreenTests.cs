using System;
using System.Reflection;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The main screen: each feature button opens its feature.
[Collection("game")]
public class MainScreenTests : IDisposable
{
    readonly GameObject root = new GameObject("MainScreen");
    readonly MainScreenView view;

    public MainScreenTests()
    {
        root.SetActive(false);
        root.transform.parent = GameObject.Find("MainBoostrap").transform;
        view = root.AddComponent<MainScreenView>();
        foreach (FieldInfo f in typeof(MainScreenView).GetFields())
        {
            if (f.FieldType.IsArray) { f.SetValue(view, Array.CreateInstance(f.FieldType.GetElementType(), 0)); continue; }
            if (f.FieldType != typeof(GameObject) && !typeof(Component).IsAssignableFrom(f.FieldType)) continue;
            GameObject child = new GameObject(f.Name);
            child.transform.parent = root.transform;
            f.SetValue(view, f.FieldType == typeof(GameObject) ? (object)child : child.AddComponent(f.FieldType));
        }
        root.SetActive(true);
        EngineLoop.RunFrame();
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(root);
    }

    [Fact]
    public void TheFeatureButtonsOpenTheirFeatures()
    {
        SignalManager signals = Service.Get<SignalManager>();
        string opened = null;
        Action campaign = () => opened = "campaign";
        Action<int> equipment = id => opened = "equipment " + id;
        signals.showCampaignMenuPopupSignal.AddListener(campaign);
        signals.showEquipmenPopupSignal.AddListener(equipment);
        view.scenarioBtn.OnClick();
        string first = opened;
        view.btn_item.OnClick();
        signals.showCampaignMenuPopupSignal.RemoveListener(campaign);
        signals.showEquipmenPopupSignal.RemoveListener(equipment);
        Assert.Equal(new[] { "campaign", "equipment -1" }, new[] { first, opened });
    }
}
