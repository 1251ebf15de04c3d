/*
 * Wraps one equipment id. The id is read from the public field when GetParams runs, so a value
 * assigned to it after construction is the one added to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "EQUIPMENT_RANK_UP": collectEquipmentId.
    public class SendEquipmentRankUp : BaseReq
    {
        public int collectEquipmentId;

        public SendEquipmentRankUp(int collectEquipmentId) : base(CmdId.EQUIPMENT_RANK_UP.ToString())
        {
            this.collectEquipmentId = collectEquipmentId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("collectEquipmentId", collectEquipmentId);
            return param;
        }
    }
}
