// The book popup reads the hero book itself; the mediator only binds the view.
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class BookMediator : Mediator
    {
        [Inject]
        public BookPopup view { get; set; }

        public override void OnRegister()
        {
        }
    }
}
