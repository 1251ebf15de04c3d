// The server took the formation change: the team gets the formation the cached request asked for.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnChangeFormationCommand : Command
    {
        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        [Inject]
        public OnChangeTeamFormationIdSuccess onChangeTeamFormationIdSuccess { get; set; }

        public override void Execute()
        {
            SendChangeFormation send = cacheServerRequestData.updateFormationRequest;
            Service.Get<UserTeam>().ChangeTeamFormation(send.teamId, send.formationId);
            onChangeTeamFormationIdSuccess.Dispatch();
        }
    }
}
