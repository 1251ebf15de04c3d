// Fills the user badge when it registers.
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class UserInfoMediator : Mediator
    {
        [Inject]
        public UserInfoView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }
    }
}
