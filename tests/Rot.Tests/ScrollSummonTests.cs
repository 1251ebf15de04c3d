/*
 * Opens the scroll summon confirm popup through its signal and checks the card name, then clicks
 * cancel, reopens, and clicks yes while counting summon signals. The pair (4, 1) shows that yes
 * sent the collect id 4 rather than the scroll ID 1, and one send in total shows that cancel sent
 * nothing.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The scroll summon confirm popup: shows the scroll's card; yes hides and summons by the collect id; cancel only hides.
[Collection("game")]
public class ScrollSummonTests
{
    [Fact]
    public void YesSummonsByTheCollectIdAndCancelSendsNothing()
    {
        SignalManager signals = Service.Get<SignalManager>();
        CombineScrollCollectData scroll = new CombineScrollCollectData { collectID = 4, ID = 1, quantity = 3 };
        int sent = -1, sends = 0;
        Action<int> summon = id => { sent = id; sends++; };
        signals.sendScrollSummoningSignal.AddListener(summon);
        signals.showScrollSummonConfirmPopupSignal.Dispatch(scroll);
        ScrollSummonConfirmPopup popup = UnityEngine.Object.FindObjectOfType<ScrollSummonConfirmPopup>();
        Assert.Equal(Utils.GetScrollFullName(1), popup.GetComponentInChildren<ScrollSummonCardView>().lb_name.text);
        UICamera.Click(popup.btn_cancel);
        Assert.False(popup.gameObject.activeSelf);
        // The popup is not looked up again, so the test relies on the same popup object being
        // shown a second time.
        signals.showScrollSummonConfirmPopupSignal.Dispatch(scroll);
        UICamera.Click(popup.btn_yes);
        signals.sendScrollSummoningSignal.RemoveListener(summon);
        Assert.Equal((4, 1), (sent, sends));
        Assert.False(popup.gameObject.activeSelf);
    }
}
