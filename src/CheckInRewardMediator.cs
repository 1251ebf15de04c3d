/*
 * Forwards the sign-in gift status signal to its own check-in reward cell, so every cell in the
 * grid rechecks its claimed mark and background after a claim.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals.gameEvent;

public class CheckInRewardMediator : Mediator {
    [Inject]
    public CheckInRewardView view { get; set; }

    [Inject]
    public UpdateSigninGiftStatusSignal onClaimCheckInGiftSignal { get; set; }

    public override void OnRegister() {
        onClaimCheckInGiftSignal.AddListener(OnClaim);
    }

    public override void OnRemove() {
        onClaimCheckInGiftSignal.RemoveListener(OnClaim);
    }

    private void Destroy() {
        OnRemove();
    }

    private void OnClaim() {
        view.OnClaim();
    }
}
