/*
 * Records that a member left the joined guild. A leave log is built with the member's display
 * name, the member is removed, and the log is added to the guild.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyLeftGuildMemberCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]notify left guild member", obj);

            string leftMemberUserId = obj.GetUtfString("leftMemberUserId");
            BaseActionLog log = new BaseActionLog();
            log.action = Action.Leave;
            // The display name must be looked up before RemoveMember, while the member's data is
            // still in the guild.
            log.subjectExtras = Service.Get<UserData>().userGuildData.joinedGuild.GetMemberData(leftMemberUserId).displayName;
            log.time = RotTime.GetCurrentTimeInSeconds().ToString();

            Service.Get<UserData>().userGuildData.joinedGuild.RemoveMember(leftMemberUserId);
            Service.Get<UserData>().userGuildData.joinedGuild.AddLog(log);
        }
    }
}
