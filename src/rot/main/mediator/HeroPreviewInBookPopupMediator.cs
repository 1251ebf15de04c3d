// Shows the hero preview again when the book asks for it.
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class HeroPreviewInBookPopupMediator : Mediator
    {
        [Inject]
        public HeroPreviewInBookPopup view { get; set; }

        [Inject]
        public ReshowHeroPreviewInBookSignal reshowSignal { get; set; }

        public override void OnRegister()
        {
            // The view's own Reshow is the listener, so each request from the book reaches the
            // preview directly.
            reshowSignal.AddListener(view.Reshow);
        }

        public override void OnRemove()
        {
            reshowSignal.RemoveListener(view.Reshow);
        }

        void OnDestroy()
        {
            // Drops the listener on destroy, so the book cannot ask a destroyed preview to show
            // again.
            OnRemove();
        }
    }
}
