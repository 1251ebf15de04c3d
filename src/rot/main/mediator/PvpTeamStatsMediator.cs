// Reads the team into the pvp stats bar once the battle interface registers.
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class PvpTeamStatsMediator : Mediator
    {
        [Inject]
        public PvpTeamStatsView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
        }
    }
}
