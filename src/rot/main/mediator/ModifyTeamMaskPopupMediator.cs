// Hides the team modify mask once a hero was added or switched.
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class ModifyTeamMaskPopupMediator : Mediator
    {
        [Inject]
        public ModifyTeamMaskPopup view { get; set; }

        [Inject]
        public HideTeamMofifyMaskPopupSignal hideSignal { get; set; }

        public override void OnRegister()
        {
            hideSignal.AddListener(view.Hide);
        }

        public override void OnRemove()
        {
            // The view.Hide method group here makes a delegate equal to the one added, so the
            // removal matches it.
            hideSignal.RemoveListener(view.Hide);
        }

        /// <summary>
        /// Unity calls OnDestroy when the object is destroyed, and it runs OnRemove so hideSignal
        /// drops view.Hide then as well.
        /// </summary>
        void OnDestroy()
        {
            OnRemove();
        }
    }
}
