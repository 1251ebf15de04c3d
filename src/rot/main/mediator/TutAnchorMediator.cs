// Tutorial anchors only mark an object for the tutorial steps, which are not in this code base.
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class TutAnchorMediator : Mediator
    {
        [Inject]
        public TutAnchorView view { get; set; }

        public override void OnRegister()
        {
        }
    }
}
