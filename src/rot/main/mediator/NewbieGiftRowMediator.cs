// Newbie gift rows are filled by their table; the mediator only binds the view.
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class NewbieGiftRowMediator : Mediator
    {
        [Inject]
        public NewbieGiftRowView view { get; set; }

        public override void OnRegister()
        {
        }
    }
}
