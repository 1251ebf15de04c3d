/*
 * Sends a star chest's id as the int "chestId" under CLAIM_SCENARIO_STAR_CHEST.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CLAIM_SCENARIO_STAR_CHEST": chestId.
    public class SendClaimScenarioStarChest : BaseReq
    {
        public int chestId;

        public SendClaimScenarioStarChest(int chestId) : base(CmdId.CLAIM_SCENARIO_STAR_CHEST.ToString())
        {
            this.chestId = chestId;
        }

        /// <summary>
        /// The one key is added to whatever object the base request returns, after anything the
        /// base has already put in.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("chestId", chestId);
            return param;
        }
    }
}
