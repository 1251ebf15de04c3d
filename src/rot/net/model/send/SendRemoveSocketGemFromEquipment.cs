/*
 * Builds the gem-removal request: the constructor fixes the command, and GetParams adds both ints,
 * equipment id then socket, to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // Taking a gem out of an equipment: equipmentCollectId, socket.
    public class SendRemoveSocketGemFromEquipment : BaseReq
    {
        public int equipmentCollectId;
        public int socket;

        public SendRemoveSocketGemFromEquipment(int equipmentCollectId, int socket) : base(CmdId.REMOVE_SOCKET_GEM_FROM_EQUIPMENT.ToString())
        {
            this.equipmentCollectId = equipmentCollectId;
            this.socket = socket;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("equipmentCollectId", equipmentCollectId);
            // No range check happens here; the socket value is sent as given.
            param.PutInt("socket", socket);
            return param;
        }
    }
}
