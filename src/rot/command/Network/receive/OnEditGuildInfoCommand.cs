// The guild master's own edit came through: the joined guild takes the new settings, as when another
// member's edit is notified, and the edit popup closes.
using drataTo.Utils.Core;
using rot.main.guild;
using rot.net.model.receive;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnEditGuildInfoCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public GmOnEditGuildInfoSignal gmOnEditGuildInfoSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.EDIT_GUILD_INFO.ToString(), obj);
            RecEditGuildInfo serializedObj = new RecEditGuildInfo(obj);
            Assets.Scripts.net.model.userdata.Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
            guild.levelRequirement = serializedObj.levelRequirement;
            guild.privacy = serializedObj.privacy;
            guild.icon = serializedObj.icon;
            guild.slogan = serializedObj.slogan;
            guild.iconColor = serializedObj.iconColor;
            gmOnEditGuildInfoSignal.Dispatch();
        }
    }
}
