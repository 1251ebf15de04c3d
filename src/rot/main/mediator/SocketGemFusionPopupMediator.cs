// Shows the fusion materials each time they change.
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class SocketGemFusionPopupMediator : Mediator
    {
        [Inject]
        public SocketGemFusionPopup view { get; set; }

        [Inject]
        public UpdateSocketGemFusionMaterialSignal updateSignal { get; set; }

        public override void OnRegister()
        {
            // Each dispatch of the update signal calls UpdateMaterials on the view with no
            // filtering here, so repeated dispatches redraw each time.
            updateSignal.AddListener(view.UpdateMaterials);
        }

        public override void OnRemove()
        {
            updateSignal.RemoveListener(view.UpdateMaterials);
        }

        void OnDestroy()
        {
            // OnDestroy runs the same removal, so a destroyed popup stops receiving material
            // updates.
            OnRemove();
        }
    }
}
