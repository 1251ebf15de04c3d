/*
 * Sends a batch of equipment ids as a single int array under "collectedEquipmentIds". The array
 * reference is stored, not copied, so changing its elements before GetParams changes what is
 * added.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "EQUIPMENT_SELL": collectedEquipmentIds.
    public class SendEquipmentSell : BaseReq
    {
        public int[] collectedEquipmentIds;

        public SendEquipmentSell(int[] collectedEquipmentIds) : base(CmdId.EQUIPMENT_SELL.ToString())
        {
            this.collectedEquipmentIds = collectedEquipmentIds;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutIntArray("collectedEquipmentIds", collectedEquipmentIds);
            return param;
        }
    }
}
