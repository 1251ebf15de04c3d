// The expansion popup buys its slots itself; the mediator only binds the view.
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class InventoryExpansionPopupMediator : Mediator
    {
        [Inject]
        public InventoryExpansionPopup view { get; set; }

        public override void OnRegister()
        {
        }
    }
}
