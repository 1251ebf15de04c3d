// Tells the enhance screen of an enhance reply, and refreshes it once the enhance has finished.
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class EquipmentEnhanceMediator : Mediator
    {
        [Inject]
        public EquipmentEnhanceView view { get; set; }

        [Inject]
        public OnEnhanceProgressDoneSignal onEnhanceProgressDoneSignal { get; set; }

        [Inject]
        public OnEnhanceResponseSignal onEnhanceResponseSignal { get; set; }

        public override void OnRegister()
        {
            // The view hears about a finished enhance only from this signal, and refreshes itself
            // then.
            onEnhanceProgressDoneSignal.AddListener(view.OnCompleted);
            // Each enhance reply from the server reaches the view through this signal.
            onEnhanceResponseSignal.AddListener(view.OnEnhanceSuccess);
        }

        public override void OnRemove()
        {
            onEnhanceProgressDoneSignal.RemoveListener(view.OnCompleted);
            onEnhanceResponseSignal.RemoveListener(view.OnEnhanceSuccess);
        }

        void OnDestroy()
        {
            // Drops both listeners on destroy, so neither a late reply nor a late finish calls a
            // view that is gone.
            OnRemove();
        }
    }
}
