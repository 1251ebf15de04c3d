/*
 * Mediator that forwards the daily VIP claim success signal to VIPGiftPopup.OnClaimSuccess. It
 * subscribes in OnRegister and unsubscribes in OnRemove, which OnDestroy also calls.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;

namespace rot.main.mediator {
    public class VIPGiftPopupMediator : Mediator {
        [Inject]
        public VIPGiftPopup view { get; set; }

        [Inject]
        public OnSecondVipClaimDailySuccessSignal onSecondVipClaimDailySuccessSignal { get; set; }

        public override void OnRegister() {
            onSecondVipClaimDailySuccessSignal.AddListener(OnClaim);
        }

        public override void OnRemove() {
            onSecondVipClaimDailySuccessSignal.RemoveListener(OnClaim);
        }

        void OnDestroy() {
            OnRemove();
        }

        void OnClaim() {
            view.OnClaimSuccess();
        }
    }
}
