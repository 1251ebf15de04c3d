/*
 * Replaces the joined guild's notice text with the one in the packet, then dispatches the
 * notice-changed signal.
 */
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyNewGuildNoticeCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnChangeGuildNoticeSignal onChangeGuildNoticeSignal { get; set; }
        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify new guild notice", obj);

            int guildId = obj.GetInt("guildId");
            string notice = obj.GetUtfString("notice");

            // The notice is written before the signal is dispatched, so listeners read the new
            // text.
            Service.Get<UserData>().userGuildData.joinedGuild.notice = notice;
            onChangeGuildNoticeSignal.Dispatch();
        }
    }
}
