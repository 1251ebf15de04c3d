/*
 * Opens the social-data warning through its signal with a guest's prompt data and two counting
 * callbacks. It checks the text built from the level for 0 exp and the guest's name. It then
 * clicks confirm and, after showing the popup again, cancel.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The warning before the social save replaces the guest's: shows the guest's level and name, each button runs its callback and hides.
[Collection("game")]
public class SocialWarningTests
{
    [Fact]
    public void ShowsTheGuestProgressAndEachButtonRunsItsOwnCallback()
    {
        int confirmed = 0, cancelled = 0;
        PromptData guest = new PromptData { displayName = "Ann", exp = 0 };
        ShowSelectSocialDataWarningPopupParameter parameter = new ShowSelectSocialDataWarningPopupParameter(guest,
            new EventDelegate(() => confirmed++), new EventDelegate(() => cancelled++));
        SignalManager signals = Service.Get<SignalManager>();
        signals.showSelectSocialWarningPopupSignal.Dispatch(parameter);
        SelectSocialDataWarningPopup popup = Object.FindObjectOfType<SelectSocialDataWarningPopup>();
        Assert.Equal(string.Format(LocalizationText.CURRENT_PROGRESS, LocalizationText.LV + " " + UserTools.GetLevel(0), "Ann"), popup.lb_text.text);
        UICamera.Click(popup.btn_confirm);
        Assert.Equal(1, confirmed);
        Assert.False(popup.gameObject.activeSelf);
        // Reusing the same parameter shows the popup can open again after hiding. Cancel runs only
        // its own callback and leaves confirmed at 1.
        signals.showSelectSocialWarningPopupSignal.Dispatch(parameter);
        UICamera.Click(popup.btn_cancel);
        Assert.Equal((1, 1), (confirmed, cancelled));
        Assert.False(popup.gameObject.activeSelf);
    }
}
