// Shows the auto-skill button on or off whenever auto-skill is switched.
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class AutoSkillButtonMediator : Mediator
    {
        [Inject]
        public AutoSkillButtonView view { get; set; }

        [Inject]
        public ActivateAutoSkillSignal activateAutoSkillSignal { get; set; }

        public override void OnRegister()
        {
            // The view's handler is attached directly, so each dispatch reaches the view with no
            // step from the mediator in between.
            activateAutoSkillSignal.AddListener(view.OnActivateAutoSkill);
        }

        public override void OnRemove()
        {
            activateAutoSkillSignal.RemoveListener(view.OnActivateAutoSkill);
        }

        void OnDestroy()
        {
            // Removing the listener on destroy as well keeps a later auto-skill switch from
            // calling a view that is gone.
            OnRemove();
        }
    }
}
