// Sends a clover to a friend.
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class SendCloverCommand : Command
    {
        [Inject]
        public string friendId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        /// <summary>
        /// Nothing local changes here: the friend counts as sent only once OnSendCloverCommand
        /// handles the server's reply.
        /// </summary>
        public override void Execute()
        {
            connector.SendCloverTo(friendId);
        }
    }
}
