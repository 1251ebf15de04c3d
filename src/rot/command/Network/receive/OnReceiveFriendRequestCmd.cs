/*
 * Adds a friend request pushed by the server. The whole packet is mapped to a FriendRequest
 * through JSON. FriendTools.ValidateNewFriendRequests receives it together with the stored
 * requests, and its result replaces the request array.
 */
using drataTo.Utils.Core;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnReceiveFriendRequestCmd : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.RECEIVE_FRIEND_REQUEST.ToString(), obj);

            FriendRequest data = LitJson.JsonMapper.ToObject<FriendRequest>(obj.ToJson());

            UserData userData = Service.Get<UserData>();
            userData.friendData.requests = FriendTools.ValidateNewFriendRequests(data, userData.friendData.requests).ToArray();
        }
    }
}
