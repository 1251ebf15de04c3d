/*
 * Sends a whole team's hero ids in one int array, plus the team number as a plain int. The caller
 * picks the CmdId.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A request whose command the caller names: collectedHeroIds, teamToUpdate.
    public class SendHeroUpdateTeam : BaseReq
    {
        public int[] collectedHeroIds;
        public int teamToUpdate;

        public SendHeroUpdateTeam(CmdId cmdId, int[] collectedHeroIds, int teamToUpdate) : base(cmdId.ToString())
        {
            // The array reference is kept, not copied, so the caller's later edits to it show up
            // in GetParams.
            this.collectedHeroIds = collectedHeroIds;
            this.teamToUpdate = teamToUpdate;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutIntArray("collectedHeroIds", collectedHeroIds);
            param.PutInt("teamToUpdate", teamToUpdate);
            return param;
        }
    }
}
