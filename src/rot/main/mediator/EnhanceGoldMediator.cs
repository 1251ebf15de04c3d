// Refreshes the enhance cost whenever the enhance view updates, as the rank-up cost does.
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class EnhanceGoldMediator : Mediator
    {
        [Inject]
        public EnhanceGoldView view { get; set; }

        [Inject]
        public UpdateEnhanceViewSignal updateEnhanceViewSignal { get; set; }

        public override void OnRegister()
        {
            updateEnhanceViewSignal.AddListener(view.UpdateData);
        }

        public override void OnRemove()
        {
            updateEnhanceViewSignal.RemoveListener(view.UpdateData);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
