// Sends the enhance of the main equipment when its button is clicked.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class EnhanceMediator : Mediator
    {
        [Inject]
        public EnhanceView view { get; set; }

        [Inject]
        public SendEquipmentEnhanceSignal sendEquipmentEnhanceSignal { get; set; }

        public override void OnRegister()
        {
            // Every click goes through Enhance, so the equipment to send is picked at click time,
            // not when the view registers.
            view.clickSignal.AddListener(Enhance);
        }

        public override void OnRemove()
        {
            view.clickSignal.RemoveListener(Enhance);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        private void Enhance()
        {
            // Reads the main equipment from EquipmentTelvoDexager at the moment of the click, so a
            // change of main equipment after the view opened is what gets sent.
            sendEquipmentEnhanceSignal.Dispatch(Service.Get<EquipmentTelvoDexager>().GetEquipmentMain());
        }
    }
}
