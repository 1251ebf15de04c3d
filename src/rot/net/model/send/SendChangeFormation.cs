/*
 * Tells the server, under UPDATE_FORMATION, which formation a team uses. Both the formation id and
 * the team are sent as ints.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A team's new formation: formationId, teamId.
    public class SendChangeFormation : BaseReq
    {
        public int formationId;
        /// <summary>
        /// The team is named by a Purpose value, not by a plain number.
        /// </summary>
        public Purpose teamId;

        public SendChangeFormation(int formationId, Purpose teamId) : base(CmdId.UPDATE_FORMATION.ToString())
        {
            this.formationId = formationId;
            this.teamId = teamId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("formationId", formationId);
            // Sends Purpose's numeric value, so a Purpose member whose number changed would name a
            // different team to the server.
            param.PutInt("teamId", (int)teamId);
            return param;
        }
    }
}
