using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The team the player fights scenarios with: teamId (the command is given last).
    public class SendTeamSelect : BaseReq
    {
        public int teamId;

        public SendTeamSelect(int teamId, string cmd) : base(cmd)
        {
            this.teamId = teamId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("teamId", teamId);
            return param;
        }
    }
}
