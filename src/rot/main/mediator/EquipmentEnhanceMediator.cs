// Refreshes the enhance screen once an enhance has finished.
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

        public override void OnRegister()
        {
            onEnhanceProgressDoneSignal.AddListener(view.OnCompleted);
        }

        public override void OnRemove()
        {
            onEnhanceProgressDoneSignal.RemoveListener(view.OnCompleted);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
