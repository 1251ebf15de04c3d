/*
 * Carries one equipment id. GetParams takes the parameter object built by BaseReq and adds the id
 * under the literal key "collectEquipmentId", so renaming the field leaves the wire key unchanged.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "EQUIPMENT_ENHANCE": collectEquipmentId.
    public class SendEquipmentEnhance : BaseReq
    {
        public int collectEquipmentId;

        public SendEquipmentEnhance(int collectEquipmentId) : base(CmdId.EQUIPMENT_ENHANCE.ToString())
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
