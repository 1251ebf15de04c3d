// The skill button is driven by its button controller; the mediator only binds the view.
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class SkillButtonMediator : Mediator
    {
        [Inject]
        public SkillButtonView view { get; set; }

        public override void OnRegister()
        {
        }
    }
}
