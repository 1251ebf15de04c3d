// Fills the resources bar when it registers; the view follows UserData itself.
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class UserResourcesMediator : Mediator
    {
        [Inject]
        public UserResourcesView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }
    }
}
