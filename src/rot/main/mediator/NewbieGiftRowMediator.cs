// Newbie gift rows are filled by their table; the mediator refreshes a row's claim state when a claim is answered.
using rot.main.signals.gameEvent;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class NewbieGiftRowMediator : Mediator
    {
        [Inject]
        public NewbieGiftRowView view { get; set; }

        [Inject]
        public UpdateNewbieGiftStatusSignal updateNewbieGiftStatusSignal { get; set; }

        public override void OnRegister()
        {
            updateNewbieGiftStatusSignal.AddListener(view.UpdateStatus);
        }

        public override void OnRemove()
        {
            updateNewbieGiftStatusSignal.RemoveListener(view.UpdateStatus);
        }
    }
}
