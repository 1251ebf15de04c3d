/*
 * Replaces the game constant config with an empty bag and selects a server whose status is Full.
 * It then opens the start container by signal and clicks its second start button. Listeners on the
 * error popup and platform choice signals record what the click asks for: the full server warning,
 * no platform popup, and a container that stays up. The finally block removes the listeners, hides
 * the container and restores the selected server and the saved config, so later tests in the
 * shared collection start from the earlier state.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using UnityEngine;
using Xunit;

// The start screen: shows the chosen server; start on a server that has since become full only warns.
[Collection("game")]
public class StartGameContainerTests
{
    [Fact]
    public void StartingOnAFullServerWarnsInsteadOfConnecting()
    {
        SignalManager signals = Service.Get<SignalManager>();
        LoginTelvoDexager login = Service.Get<LoginTelvoDexager>();
        SocketData before = login.GetCurrentSelectServer();
        ConfigManager configs = Service.Get<ConfigManager>();
        // The current configs are bundled before being replaced, so the finally block can load
        // them back.
        GameConstantConfigBag app = new GameConstantConfigBag { constant = configs.GetGameInitConfig(), thirdParty = configs.GetGameThirdPartyConfig() };
        configs.LoadGameConstantConfigFromServer(new GameConstantConfigBag());
        login.SetCurrentSelectServer(new SocketData { id = "s9", name = "S9", ip = "10.9", status = "Full" });
        string error = null;
        int platforms = 0;
        Action<ErrorPopupParameter> warn = p => error = p.content;
        Action choose = () => platforms++;
        signals.showErrorPopupSignal.AddListener(warn);
        signals.showChoosePlatformPopupSignal.AddListener(choose);
        try
        {
            signals.showStartGameContainerSignal.Dispatch();
            StartGameContainer view = UnityEngine.Object.FindObjectOfType<StartGameContainer>();
            Assert.Equal(Localization.Get("S9"), view.currentSelectedServer.lb_name.text);
            // In this setup the first start button is hidden, which leaves btn_start2 as the one
            // to press.
            Assert.False(view.btn_start.activeSelf);
            UICamera.Click(view.btn_start2);
            // Comparing a tuple checks the warning text and the zero platform count in one assert.
            Assert.Equal((LocalizationText.SERVER_FULL_WARNING, 0), (error, platforms));
            Assert.True(view.gameObject.activeSelf);
        }
        finally
        {
            signals.showErrorPopupSignal.RemoveListener(warn);
            signals.showChoosePlatformPopupSignal.RemoveListener(choose);
            UnityEngine.Object.FindObjectOfType<StartGameContainer>()?.Hide();
            login.SetCurrentSelectServer(before);
            configs.LoadGameConstantConfigFromServer(app);
        }
    }
}
