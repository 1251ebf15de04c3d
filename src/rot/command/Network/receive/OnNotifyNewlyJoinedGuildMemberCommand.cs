/*
 * Replaces the whole joined guild with the copy in a member-joined notice. The new member and all
 * other guild data come from the server instead of being merged into the local guild.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyNewlyJoinedGuildMemberCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] notify newly joined guild member", obj);

            Guild joinedGuild = new Guild(obj.GetSFSObject("joinedGuild"));
            GameLog.Log("[serialized] notify newly joined guild member", joinedGuild);

            Service.Get<UserData>().userGuildData.joinedGuild = joinedGuild;
        }
    }
}
