// Hands a purchase reply to the reply signal the buyer stored before sending it: each shop has its own reply command.
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnBuyItemCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.BUY_ITEM.ToString(), obj);
            WaitResponseShopData.Instance.signal.Dispatch(obj);
        }
    }
}
