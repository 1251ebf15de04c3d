using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "INSERT_SOCKET_GEM_TO_EQUIPMENT"; nothing in this code base builds one with parameters.
    public class SendInsertSocketGemToEquipment : BaseReq
    {
        public SendInsertSocketGemToEquipment() : base(CmdId.INSERT_SOCKET_GEM_TO_EQUIPMENT.ToString())
        {
        }
    }
}
