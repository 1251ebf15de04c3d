/*
 * Refreshes the check-in popup's claimed-day label whenever the sign-in gift status signal fires,
 * listening from registration until removal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals.gameEvent;

public class CheckInPopupMediator : Mediator {
    [Inject]
    public CheckInPopup view { get; set; }

    [Inject]
    public UpdateSigninGiftStatusSignal OnUpdateSigninGiftStatusSignal { get; set; }

    public override void OnRegister() {
        OnUpdateSigninGiftStatusSignal.AddListener(OnClaimCheckInGift);
    }

    public override void OnRemove() {
        OnUpdateSigninGiftStatusSignal.RemoveListener(OnClaimCheckInGift);
    }

    /// <summary>
    /// Also detaches the listener when the object is destroyed, so the signal stops calling into a
    /// destroyed view.
    /// </summary>
    private void OnDestroy() {
        OnRemove();
    }

    private void OnClaimCheckInGift() {
        view.ShowData();
    }
}
