// A clover reached the friend it was sent to: the friend counts as sent today, and a send to all goes on.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnSendCloverCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.SEND_CLOVER.ToString(), obj);
            Service.Get<FriendTelvoDexager>().OnSendCloverSucces();
        }
    }
}
