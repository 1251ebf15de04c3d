// The second arena popup drives itself; the mediator only binds the view.
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class SecondArenaPopupMediator : Mediator
    {
        [Inject]
        public SecondArenaPopup view { get; set; }

        public override void OnRegister()
        {
        }
    }
}
