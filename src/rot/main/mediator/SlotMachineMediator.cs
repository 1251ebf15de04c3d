/*
 * Refreshes the slot machine popup whenever a lucky coin purchase succeeds, so the coin total,
 * cost and buttons update. The listener is added on register and removed on remove, and the
 * signal's payload is ignored.
 */
using rot.main.shopsignals;
using Sfs2X.Entities.Data;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class SlotMachineMediator : Mediator
    {
        [Inject]
        public SlotMachinePopup view { get; set; }

        [Inject]
        public OnBuyLuckyCoinSuccessSignal onBuyTokenSignal { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            onBuyTokenSignal.AddListener(Refresh);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            onBuyTokenSignal.RemoveListener(Refresh);
        }

        private void Refresh(ISFSObject o)
        {
            view.Refresh();
        }
    }
}
