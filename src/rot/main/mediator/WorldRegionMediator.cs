// The world region view loads its own assets; the mediator only binds the view.
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class WorldRegionMediator : Mediator
    {
        [Inject]
        public WorldRegionView view { get; set; }

        public override void OnRegister()
        {
        }
    }
}
