// Marks a mine defense record as read on the server.
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class SendMiningReadDefenseRecordCommand : Command
    {
        [Inject]
        public int recordId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendMiningReadDefenseRecordRequest(recordId);
        }
    }
}
