/*
 * Copies edited guild settings into the joined guild. The packet is parsed by RecEditGuildInfo,
 * and its level requirement, privacy, icon, slogan and icon colour are written to the local guild.
 * The edit signal is then dispatched.
 */
using drataTo.Utils.Core;
using rot.main.guild;
using rot.net.model.receive;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyNewlyEditedGuildInfoCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public GmOnEditGuildInfoSignal gmOnEditGuildInfoSignal { get; set; }
        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify newly edit guild info", obj);

            RecEditGuildInfo serializedObj = new RecEditGuildInfo(obj);
            // Only these five fields are copied. Other guild data, such as the name and members,
            // is left as it is.
            Service.Get<UserData>().userGuildData.joinedGuild.levelRequirement = serializedObj.levelRequirement;
            Service.Get<UserData>().userGuildData.joinedGuild.privacy = serializedObj.privacy;
            Service.Get<UserData>().userGuildData.joinedGuild.icon = serializedObj.icon;
            Service.Get<UserData>().userGuildData.joinedGuild.slogan = serializedObj.slogan;
            Service.Get<UserData>().userGuildData.joinedGuild.iconColor = serializedObj.iconColor;

            gmOnEditGuildInfoSignal.Dispatch();
        }
    }
}
