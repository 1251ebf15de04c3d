/*
 * Forwards the socket gem removal success signal to the popup's OnRemoveGem. The listener is
 * removed in OnRemove, and again through OnDestroy when the mediator's object is destroyed.
 */
using rot.main.signals;
using UnityEngine;

namespace rot.main.mediator
{
    public class SocketGemAddedInfoPopupMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public SocketGemAddedInfoPopup view { get; set; }

        [Inject]
        public OnRemoveSocketGemSuccessSignal onRemoveSocketGemSuccessSignal { set; get; }

        public override void OnRegister()
        {
            onRemoveSocketGemSuccessSignal.AddListener(RemoveGem);
        }

        public override void OnRemove()
        {
            onRemoveSocketGemSuccessSignal.RemoveListener(RemoveGem);
        }

        private void OnDestroy()
        {
            OnRemove();
        }

        private void RemoveGem()
        {
            view.OnRemoveGem();
        }
    }
}
