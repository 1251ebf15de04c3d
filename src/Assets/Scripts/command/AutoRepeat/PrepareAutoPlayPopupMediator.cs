/*
 * Connects the prepare-auto-play popup view to the hide signal. OnRegister subscribes the view's
 * Hide method to the signal, and OnRemove unsubscribes it.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;

namespace Assets.Scripts.command.AutoRepeat
{
    public class PrepareAutoPlayPopupMediator : Mediator
    {
        #region Properties

        [Inject]
        public PrepareAutoPlayPopup view { get; set; }

        [Inject]
        public HidePrepareAutoPlayPopupSignalSignal HidePrepareAutoPlayPopupSignalSignal { get; set; }

        #endregion
        public override void OnRegister()
        {
            HidePrepareAutoPlayPopupSignalSignal.AddListener(view.Hide);
        }

        public override void OnRemove()
        {
            HidePrepareAutoPlayPopupSignalSignal.RemoveListener(view.Hide);
        }

        /// <summary>
        /// Unity calls this when the object is destroyed. Calling OnRemove here drops the listener,
        /// so later dispatches do not reach a destroyed view.
        /// </summary>
        void OnDestroy()
        {
            OnRemove();
        }
    }
}
