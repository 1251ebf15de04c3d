/*
 * Builds the VIP gift button on an inactive object and activates it, for a given VIP level and
 * daily check-in count. The constructor caps daily check-ins at 2 and maps a VIP config with only
 * levels 1 and 3. Dispose restores the switch and the cap, puts back the user's VIP data, and maps
 * the shipped config again from Resources.
 */
using System;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.view;
using UnityEngine;
using Xunit;

// The VIP gift button: badge while today's check-ins remain, countdown once they are used up.
[Collection("game")]
public class VipGiftButtonTests : IDisposable
{
    readonly GameObject root = new GameObject("VipGift");
    readonly ConstantConfig constants = Service.Get<ConfigManager>().GetConstantConfig();
    readonly bool enabled;
    readonly int maxCheckIn;
    readonly SecondVipData vip = Service.Get<UserData>().secondVipData;

    public VipGiftButtonTests(GameFixture game)
    {
        enabled = constants.enableSecondVip;
        maxCheckIn = constants.secondVipMaxDailyCheckIn;
        constants.secondVipMaxDailyCheckIn = 2;
        // Only levels 1 and 3 are configured, so level 4 in the second test falls outside them.
        Service.Get<ConfigManager>().MapValue("SecondVipConfig", "{\"vipLevels\": {\"1\": {\"level\": 1}, \"3\": {\"level\": 3}}}");
    }

    public void Dispose()
    {
        constants.enableSecondVip = enabled;
        constants.secondVipMaxDailyCheckIn = maxCheckIn;
        Service.Get<UserData>().secondVipData = vip;
        Service.Get<ConfigManager>().MapValue("SecondVipConfig", Resources.Load<TextAsset>("Config/SecondVipConfig").text);
        UnityEngine.Object.Destroy(root);
    }

    /// <summary>
    /// The VIP data is set first, and the object stays inactive until the badge and label are
    /// attached, so the button sees all of them on activation.
    /// </summary>
    ButtonVipGift Button(int level, int checkIns)
    {
        Service.Get<UserData>().secondVipData = new SecondVipData { vipLevel = level, dailyCheckInCount = checkIns };
        GameObject go = new GameObject("vipGift");
        go.SetActive(false);
        go.transform.parent = root.transform;
        ButtonVipGift button = go.AddComponent<ButtonVipGift>();
        button.notify = new GameObject("badge");
        button.lbTimeRemain = new GameObject("time").AddComponent<UILabel>();
        go.SetActive(true);
        return button;
    }

    [Fact]
    public void TheBadgeShowsWhileCheckInsRemainAndTheCountdownOnceTheyAreUsedUp()
    {
        constants.enableSecondVip = true;
        // Level 3 with 1 of 2 check-ins used shows the badge and hides the countdown.
        ButtonVipGift open = Button(3, 1);
        Assert.True(open.gameObject.activeSelf);
        Assert.True(open.notify.activeSelf);
        Assert.False(open.lbTimeRemain.gameObject.activeSelf);
        // Level 1 with 2 of 2 used hides the badge and shows a countdown in two-digit pairs.
        ButtonVipGift done = Button(1, 2);
        Assert.False(done.notify.activeSelf);
        Assert.True(done.lbTimeRemain.gameObject.activeSelf);
        Assert.Matches(@"^\d\d:\d\d$", done.lbTimeRemain.text);
    }

    [Fact]
    public void OutsideTheVipLevelsNeitherShowsAndTheFeatureSwitchHidesTheButton()
    {
        constants.enableSecondVip = true;
        // Level 4 is outside the configured levels, so neither the badge nor the countdown shows.
        ButtonVipGift above = Button(4, 0);
        Assert.False(above.notify.activeSelf);
        Assert.False(above.lbTimeRemain.gameObject.activeSelf);
        constants.enableSecondVip = false;
        // With the switch off, the button object itself is inactive.
        Assert.False(Button(2, 0).gameObject.activeSelf);
    }
}
