// Hides the sell mask when multi-sell is cancelled.
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class SellItemMaskPopupMediator : Mediator
    {
        [Inject]
        public SellItemMaskPopup view { get; set; }

        [Inject]
        public CancelMultiSellSignal cancelMultiSellSignal { get; set; }

        public override void OnRegister()
        {
            // view.Hide is subscribed directly, and the same method group is passed to
            // RemoveListener, which matches it as an equal delegate.
            cancelMultiSellSignal.AddListener(view.Hide);
        }

        public override void OnRemove()
        {
            cancelMultiSellSignal.RemoveListener(view.Hide);
        }

        void OnDestroy()
        {
            // Destroying the GameObject also unsubscribes, so the signal stops calling Hide on the
            // destroyed view.
            OnRemove();
        }
    }
}
