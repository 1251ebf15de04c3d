using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "TOWER_START_BATTLE"; nothing in this code base builds one with parameters.
    public class SendTowerStart : BaseReq
    {
        public SendTowerStart() : base(CmdId.TOWER_START_BATTLE.ToString())
        {
        }
    }
}
