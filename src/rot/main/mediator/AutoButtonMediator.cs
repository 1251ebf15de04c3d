// Shows the auto button on or off whenever auto is switched.
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class AutoButtonMediator : Mediator
    {
        [Inject]
        public AutoButtonView view { get; set; }

        [Inject]
        public ActivateAutoSignal activateAutoSignal { get; set; }

        public override void OnRegister()
        {
            // The view's own method is the listener, so each dispatch goes straight to the view
            // with nothing added in between.
            activateAutoSignal.AddListener(view.OnActivateAuto);
        }

        public override void OnRemove()
        {
            activateAutoSignal.RemoveListener(view.OnActivateAuto);
        }

        void OnDestroy()
        {
            // Drops the listener when the object is destroyed, so a later switch of auto never
            // reaches a destroyed view.
            OnRemove();
        }
    }
}
