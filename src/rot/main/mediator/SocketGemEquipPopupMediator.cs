// The gem equip popup drives itself; the mediator only binds the view.
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class SocketGemEquipPopupMediator : Mediator
    {
        [Inject]
        public SocketGemEquipPopup view { get; set; }

        public override void OnRegister()
        {
        }
    }
}
