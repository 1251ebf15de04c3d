// Reads a mail message and takes the chosen reward; the message id is kept for the reply.
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class SendReadMessageCommand : Command
    {
        [Inject]
        public SendReadMessage send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData cacheServerRequestData { get; set; }

        public override void Execute()
        {
            cacheServerRequestData.readMessageRequest = send.messageId;
            connector.SendReadMessageRequest(send.messageId, send.chosenRewardId);
        }
    }
}
