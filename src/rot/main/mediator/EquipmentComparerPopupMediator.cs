// Compares again whenever the selected equipment or slot changes.
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class EquipmentComparerPopupMediator : Mediator
    {
        [Inject]
        public EquipmentComparerPopup view { get; set; }

        [Inject]
        public SendChangeEquipmentSelectedSignal selectedSignal { get; set; }

        [Inject]
        public SendChangeEquipmentSlotSelectedSignal slotSignal { get; set; }

        public override void OnRegister()
        {
            // Both signals lead to the same full refresh, so a change of either the equipment or
            // the slot redraws the whole comparison.
            selectedSignal.AddListener(OnSelect);
            slotSignal.AddListener(OnSelectSlot);
        }

        public override void OnRemove()
        {
            selectedSignal.RemoveListener(OnSelect);
            slotSignal.RemoveListener(OnSelectSlot);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        /// <summary>
        /// The collect id is not used; the popup reads the current selection itself in UpdateData.
        /// </summary>
        private void OnSelect(int equipmentCollectID)
        {
            view.UpdateData();
        }

        /// <summary>
        /// The slot is ignored the same way; UpdateData works out what to compare on its own.
        /// </summary>
        private void OnSelectSlot(EquipmentSlot slot)
        {
            view.UpdateData();
        }
    }
}
