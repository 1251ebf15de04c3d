using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The main screen: each feature button opens its feature.
[Collection("game")]
public class MainScreenTests
{
    [Fact]
    public void TheFeatureButtonsOpenTheirFeatures()
    {
        MainScreenView view = UnityEngine.Object.FindObjectOfType<MainScreenView>() ?? SceneLoadTests.Load<MainScreenView>(() => Service.Get<SignalManager>().loadMainSceneSignal.Dispatch());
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
