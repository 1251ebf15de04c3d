/*
 * The test records the stored acceptance flag first and writes it back at the end. It drives the
 * Terms of Service container by clicking its checkbox and play button. An empty constant config is
 * loaded around the play click and the saved configs are loaded again after it.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The Terms of Service container: the checkbox gates play; play stores the acceptance and moves on.
[Collection("game")]
public class TermOfServiceTests
{
    [Fact]
    public void UncheckingHidesPlayAndPlayingStoresAcceptanceAndGoesOn()
    {
        SignalManager signals = Service.Get<SignalManager>();
        bool accepted = PlayerPrefsX.GetBool(PlayerPrefsX.TERM_OF_SERVICE, false);
        signals.showTermOfServiceContainerSignal.Dispatch();
        TermOfServiceContainer view = UnityEngine.Object.FindObjectOfType<TermOfServiceContainer>();
        Assert.True(view.start.activeSelf);
        Assert.False(view.tipNeedToCheck.activeSelf);
        // The first click unchecks the box, which hides play and shows the hint. The second click
        // checks it again so that play can be clicked.
        UICamera.Click(view.box);
        Assert.False(view.start.activeSelf);
        Assert.True(view.tipNeedToCheck.activeSelf);
        UICamera.Click(view.box);
        // Without server choice in the startup settings, play goes to the platform choice.
        ConfigManager configs = Service.Get<ConfigManager>();
        // The current init and third-party configs are kept in a bag, so they can be loaded again
        // after the empty one.
        GameConstantConfigBag app = new GameConstantConfigBag { constant = configs.GetGameInitConfig(), thirdParty = configs.GetGameThirdPartyConfig() };
        configs.LoadGameConstantConfigFromServer(new GameConstantConfigBag());
        int next = 0;
        Action count = () => next++;
        signals.showChoosePlatformPopupSignal.AddListener(count);
        UICamera.Click(view.start);
        signals.showChoosePlatformPopupSignal.RemoveListener(count);
        configs.LoadGameConstantConfigFromServer(app);
        Assert.Equal(1, next);
        // After play, the container is hidden and the acceptance flag is stored as true.
        Assert.False(view.gameObject.activeSelf);
        Assert.True(PlayerPrefsX.GetBool(PlayerPrefsX.TERM_OF_SERVICE, false));
        // The stored flag is written back, and the platform popup opened by play is hidden for
        // later tests.
        PlayerPrefsX.SetBool(PlayerPrefsX.TERM_OF_SERVICE, accepted);
        signals.hideChoosePlatformPopupSignal.Dispatch();
    }
}
