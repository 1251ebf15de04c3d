/*
 * Checks two main-screen buttons by loading the Main scene through the shared game fixture and
 * reading the buttons' state. The two-of-a-kind test loads Main twice. The first load uses an
 * event config whose window has been cut short, and the second uses the shipped config restored,
 * with visibility read from each load. The VIP gift test swaps in VIP data with every daily
 * check-in used and runs frames so the countdown label updates. It restores the saved data before
 * asserting, so a failed assert still leaves the user as found.
 */
using System;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The main screen's two-of-a-kind and VIP gift buttons as the Main level ships them.
[Collection("game")]
public class MainScreenEventButtonsTests
{
    /// <summary>
    /// Taking the fixture makes xUnit supply the shared game of the "game" collection; the
    /// constructor does nothing else with it.
    /// </summary>
    public MainScreenEventButtonsTests(GameFixture game) { }

    static MainScreenView Main()
    {
        // Each call dispatches the load-main-scene signal afresh and returns the MainScreenView
        // that Load finds, so a config mapped in between is in place for the new load.
        return SceneLoadTests.Load<MainScreenView>(() => Service.Get<SignalManager>().loadMainSceneSignal.Dispatch());
    }

    [Fact]
    public void TheTwoOfAKindButtonShowsOnlyWhileItsEventRunsBadgedWhileFlipsRemain()
    {
        string events = Resources.Load<TextAsset>("Config/EventConfig").text;
        // The replacement keeps the event's start but moves its end to one day after it. If the
        // config text lacks this exact substring, Replace changes nothing and the first load would
        // show the button.
        Service.Get<ConfigManager>().MapValue("EventConfig", events.Replace("\"TwoOfAKind\", \"from\": \"2026-01-01 00:00:00\", \"to\": \"2030-12-31 23:59:59\"", "\"TwoOfAKind\", \"from\": \"2026-01-01 00:00:00\", \"to\": \"2026-01-02 00:00:00\""));
        bool ended = Main().btn_TOAK.gameObject.activeSelf;
        // The shipped config is mapped back before the second load, so that load sees the event's
        // full window.
        Service.Get<ConfigManager>().MapValue("EventConfig", events);
        MainScreenView main = Main();
        ButtonTOAK toak = main.btn_TOAK.GetComponent<ButtonTOAK>();
        Assert.False(ended);
        Assert.True(toak.gameObject.activeSelf);
        // The badge must be active exactly when flipChance is above zero, and hidden at zero.
        Assert.Equal(Service.Get<UserData>().eventData.twoOfAKindData.flipChance > 0, toak.notify.activeSelf);
    }

    [Fact]
    public void TheVipGiftButtonCountsDownToTheResetOnceTodaysCheckInsAreUsed()
    {
        UserData user = Service.Get<UserData>();
        SecondVipData saved = user.secondVipData;
        ButtonVipGift button = (UnityEngine.Object.FindObjectOfType<MainScreenView>() ?? Main()).btn_vipGift.GetComponent<ButtonVipGift>();
        // A dailyCheckInCount equal to the configured maximum means today's check-ins are used up.
        user.secondVipData = new SecondVipData { vipLevel = 1, dailyCheckInCount = Service.Get<ConfigManager>().GetConstantConfig().secondVipMaxDailyCheckIn };
        EngineLoop.RunFrame(0.5f);
        bool counting = button.lbTimeRemain.gameObject.activeSelf;
        TimeSpan first = TimeSpan.Parse(button.lbTimeRemain.text);
        // The 60-second frame advances time and a zero-length frame runs before the label is read
        // again. The later reading should be exactly one minute less, e.g. 05:00:00 becoming
        // 04:59:00.
        EngineLoop.RunFrame(60f);
        EngineLoop.RunFrame(0f);
        TimeSpan later = TimeSpan.Parse(button.lbTimeRemain.text);
        user.secondVipData = saved;
        EngineLoop.RunFrame(0.5f);
        Assert.True(counting);
        Assert.False(button.notify.activeSelf);
        Assert.Equal(first - TimeSpan.FromMinutes(1), later);
    }
}
