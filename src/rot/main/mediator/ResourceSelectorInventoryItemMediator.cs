// Lets the selector item follow the reward chosen in the selector.
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class ResourceSelectorInventoryItemMediator : Mediator
    {
        [Inject]
        public ResourceSelectorInventoryItemView view { get; set; }

        [Inject]
        public OnChangeRewardInSelectorSignal onChangeRewardInSelectorSignal { get; set; }

        public override void OnRegister()
        {
            // Each change of the chosen reward reaches every registered selector item, and each
            // item refreshes its own selected state.
            onChangeRewardInSelectorSignal.AddListener(view.RefreshSelect);
        }

        public override void OnRemove()
        {
            onChangeRewardInSelectorSignal.RemoveListener(view.RefreshSelect);
        }

        void OnDestroy()
        {
            // Removing the listener on destroy keeps a later reward change from reaching an item
            // that no longer exists.
            OnRemove();
        }
    }
}
