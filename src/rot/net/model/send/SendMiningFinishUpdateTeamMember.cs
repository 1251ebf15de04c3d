/*
 * Sends a mine id together with an int array of team member ids. The array reference is stored as
 * given, so edits made to it before GetParams are what get sent.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "MINING_FINISH_UPDATE_TEAM_MEMBER": mineId, teamMembers.
    public class SendMiningFinishUpdateTeamMember : BaseReq
    {
        public int mineId;
        public int[] teamMembers;

        public SendMiningFinishUpdateTeamMember(int mineId, int[] teamMembers) : base(CmdId.MINING_FINISH_UPDATE_TEAM_MEMBER.ToString())
        {
            this.mineId = mineId;
            this.teamMembers = teamMembers;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("mineId", mineId);
            param.PutIntArray("teamMembers", teamMembers);
            return param;
        }
    }
}
