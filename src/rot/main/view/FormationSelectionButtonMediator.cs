/*
 * Mediator that refreshes its formation button whenever OnChangeTeamFormationIdSuccess fires, so
 * the button re-checks whether it is selected and updates its level label. The listener is removed
 * in OnRemove, which also runs on destroy.
 */
using rot.main.telvodexager;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
    public class FormationSelectionButtonMediator : Mediator
    {
        [Inject]
        public FormationSelectionButtonView view { set; get; }

        [Inject]
        public OnChangeTeamFormationIdSuccess onChangeTeamFormationIdSuccess { get; set; }

        public override void OnRegister()
        {
            onChangeTeamFormationIdSuccess.AddListener(view.UpdateData);
        }

        public override void OnRemove()
        {
            onChangeTeamFormationIdSuccess.RemoveListener(view.UpdateData);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
