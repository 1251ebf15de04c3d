/*
 * Sets the shared init config's login modes (guest off, Facebook and the account login on),
 * rebuilds the popup so it reads them, then checks which buttons are shown and that the account
 * button sends the sign-in signal and hides the popup. The three flags and the listener are put
 * back in the finally block, because every test in the collection shares the config and the
 * signals.
 */
using System;
using drataTo.Utils.Core;
using rot.main.login;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The popup where the player picks how to log in: a button for each enabled way.
[Collection("game")]
public class ChoosePlatformTests
{
    [Fact]
    public void EachEnabledWayToLogInHasItsButtonAndTheAccountOneOpensTheSignInPopup()
    {
        SignalManager signals = Service.Get<SignalManager>();
        ConfigManager configs = Service.Get<ConfigManager>();
        GameInitConfig init;
        // A NullReferenceException from the getter counts the same as a null result: either way, a
        // default config bag is loaded below.
        try { init = configs.GetGameInitConfig(); }
        catch (NullReferenceException) { init = null; }
        if (init == null)
        {
            // The app config, as the start fetches it from the server: its defaults.
            configs.LoadGameConstantConfigFromServer(new GameConstantConfigBag());
            init = configs.GetGameInitConfig();
        }
        // Kept so the finally block can restore them for the other tests.
        bool guest = init.enableGuest, facebook = init.enableFacebook, telroLio = init.isLoginWithTelroLio;
        init.enableGuest = false;
        init.enableFacebook = true;
        init.isLoginWithTelroLio = true;
        ShowSignInPoupParamter signIn = null;
        Action<ShowSignInPoupParamter> listen = p => signIn = p;
        signals.showSignInPopupSignal.AddListener(listen);
        try
        {
            // The buttons take the modes when the popup starts: a fresh one, as a level load leaves.
            GameObject earlier = Service.Get<GameStaticData>().GetCachePopup(typeof(ChoosePlatformPopup));
            // The cached popup already read the modes when it started, so it is destroyed and one
            // frame is run before the show signal.
            if (earlier != null) UnityEngine.Object.Destroy(earlier);
            EngineLoop.RunFrame();
            signals.showChoosePlatformPopupSignal.Dispatch();
            // This frame lets the new popup start and read the modes just set.
            EngineLoop.RunFrame();
            GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(ChoosePlatformPopup));
            Assert.False(popup.GetComponentInChildren<GuestLoginButton>(true).gameObject.activeSelf);
            Assert.True(popup.GetComponentInChildren<FacebookLoginButton>(true).gameObject.activeSelf);
            // Google is left as the config has it, so its button only has to match that value,
            // whichever it is.
            Assert.Equal(init.enableGoogle, popup.GetComponentInChildren<GoogleLoginButton>(true).gameObject.activeSelf);
            UICamera.Click(popup.GetComponentInChildren<TelroLioLoginButton>(true).gameObject);
            Assert.NotNull(signIn);
            Assert.False(popup.activeSelf);
        }
        finally
        {
            signals.showSignInPopupSignal.RemoveListener(listen);
            init.enableGuest = guest;
            init.enableFacebook = facebook;
            init.isLoginWithTelroLio = telroLio;
        }
    }
}
