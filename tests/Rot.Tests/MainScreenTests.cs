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
    // The Main level's main screen, loaded if the game is elsewhere.
    static MainScreenView OnMain()
    {
        return UnityEngine.Object.FindObjectOfType<MainScreenView>() ?? SceneLoadTests.Load<MainScreenView>(() => Service.Get<SignalManager>().loadMainSceneSignal.Dispatch());
    }

    [Fact]
    public void TheFeatureButtonsOpenTheirFeatures()
    {
        MainScreenView view = OnMain();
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

    // The back key pressed for one frame, then let go.
    internal static void PressBack()
    {
        Input.SetKey(KeyCode.Escape, true);
        EngineLoop.RunFrame();
        Input.SetKey(KeyCode.Escape, false);
        EngineLoop.RunFrame();
    }

    // One press of the back key is one back: over a popup that closes, only that popup closes; on Main, the exit confirm opens and stays.
    [Fact]
    public void OneBackKeyPressClosesTheHighestPopupOrAsksToExit()
    {
        OnMain();
        PopupManager popups = Service.Get<PopupManager>();
        int asked = 0;
        Action<ConfirmPopupParameter> listen = p => asked++;
        Service.Get<SignalManager>().showConfirmPopupSignal.AddListener(listen);
        try
        {
            Service.Get<SignalManager>().showVIPGiftPopupSignal.Dispatch();
            GameObject vip = Service.Get<GameStaticData>().cachePopups[typeof(VIPGiftPopup)];
            Assert.True(vip.activeSelf);
            PressBack();
            Assert.False(vip.activeSelf);
            Assert.Equal(0, asked);
            Assert.IsType<MainScreenView>(popups.GetPopupHighest());
            PressBack();
            Assert.Equal(1, asked);
            Assert.True(UnityEngine.Object.FindObjectOfType<ConfirmPopup>().gameObject.activeSelf);
        }
        finally
        {
            Service.Get<SignalManager>().showConfirmPopupSignal.RemoveListener(listen);
            UnityEngine.Object.FindObjectOfType<ConfirmPopup>()?.Hide();
        }
    }
}
