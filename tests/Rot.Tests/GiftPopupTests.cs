/*
 * Dispatches popup signals and finds the resulting popups by type.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The gift-code error toast and the first top-up offer in the popup queue.
[Collection("game")]
public class GiftPopupTests
{
    static T Find<T>() where T : Object
    {
        return (T)Object.FindObjectOfType(typeof(T));
    }

    [Fact]
    public void AGiftCodeErrorShowsItsTextAndHidesItselfAfterTwoAndAHalfSeconds()
    {
        SessionStateTests.Signal<rot.main.signals.ShowGiftCodeErrorPopupSignal>().Dispatch("Code used");
        GiftCodeErrorPopup popup = Find<GiftCodeErrorPopup>();
        Assert.Equal("Code used", popup.lb_text.text);
        // After two seconds the toast is still up; one more second passes 2.5 seconds and it is
        // hidden.
        EngineLoop.RunFrame(2f);
        Assert.True(popup.gameObject.activeSelf);
        EngineLoop.RunFrame(1f);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void SkippingTheTopupOfferKeepsItAwayUntilTomorrowAndGoesOnWithTheQueue()
    {
        // The skip time is stored per user under this key, and the saved value is written back at
        // the end.
        string key = "skipTopupForADay" + Service.Get<UserData>().userId;
        string saved = PlayerPrefsX.GetString(key, "0");
        bool continued = false, broken = false;
        Service.Get<SignalManager>().showFirstTopupPopupSignal.Dispatch(new ShowPopupNotifyParameter(
            new EventDelegate(() => continued = true), new EventDelegate(() => broken = true)));
        FirstTopupPopup popup = Find<FirstTopupPopup>();
        UICamera.Click(popup.btnSkip);
        // Skipping stores the next day's time as a string, then runs the continue delegate and not
        // the break one.
        Assert.Equal(Utils.GetNextDayTimeToLong().ToString(), PlayerPrefsX.GetString(key, null));
        Assert.True(continued);
        Assert.False(broken);
        Assert.False(popup.gameObject.activeSelf);
        PlayerPrefsX.SetString(key, saved);
    }
}
