// Shows the team of the tab chosen.
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class TeamViewMediator : Mediator
    {
        [Inject]
        public TeamView view { get; set; }

        [Inject]
        public OnChangeTeamTabSignal onChangeTeamTabSignal { get; set; }

        public override void OnRegister()
        {
            // Each tab change dispatched anywhere reaches view.OnChangeTab directly; the mediator
            // adds no check of which tab was chosen.
            onChangeTeamTabSignal.AddListener(view.OnChangeTab);
        }

        public override void OnRemove()
        {
            onChangeTeamTabSignal.RemoveListener(view.OnChangeTab);
        }

        void OnDestroy()
        {
            // Unsubscribing on destroy too keeps the signal from calling into a destroyed team
            // view.
            OnRemove();
        }
    }
}
