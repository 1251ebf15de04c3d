// Sends a friend request to a player.
using strange.extensions.command.impl;

namespace rot.net.model.send
{
    public class SendFriendRequestCommand : Command
    {
        /// <summary>
        /// Strange fills both properties by injection before it calls Execute.
        /// </summary>
        [Inject]
        public string toUserId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            // Leaves all building and sending of the request to the connector.
            connector.SendFriendRequest(toUserId);
        }
    }
}
