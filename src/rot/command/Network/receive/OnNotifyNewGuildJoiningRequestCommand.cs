/*
 * Adds an incoming join request to the joined guild's request list. The request and the full
 * requester data sit in a nested object. That object is converted to JSON and mapped by LitJson
 * onto GuildJoiningRequestWithUserData.
 */
using Assets.Scripts.net.model.userdata;
using LitJson;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyNewGuildJoiningRequestCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]notify new guild joining request", obj);

            ISFSObject requestWithFullRequesterSfsObj = obj.GetSFSObject("requestWithFullRequesterData");

            GuildJoiningRequestWithUserData request = JsonMapper.ToObject<GuildJoiningRequestWithUserData>(ISFSObjectSerializer.ToJson(requestWithFullRequesterSfsObj));

            // The player must have a joined guild for the request to be added.
            Service.Get<UserData>().userGuildData.joinedGuild.AddRequest(request);
        }
    }
}
