/*
 * Applies a guild leadership change pushed by the server. The joined guild's master is switched to
 * the new user id. If that id matches a member in the cached member list, a popup announces that
 * member's display name as leader. The success signal is dispatched afterwards in every case.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.guild;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnPromoteGuildMemberCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public GmOnPromoteGuildMemberSuccessSignal gmOnPromoteGuildMemberSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("promote guild member", obj);
            int guildId = obj.GetInt("guildId");
            string formerGuildMasterUserId = obj.GetUtfString("formerGuildMasterUserId");
            string presentGuildMasterUserId = obj.GetUtfString("presentGuildMasterUserId");
            UserData userData = Service.Get<UserData>();
            userData.userGuildData.joinedGuild.ChangeGuildMaster(presentGuildMasterUserId);
            string memberName = GetNewMasterName(presentGuildMasterUserId);
            // An id missing from the member list gives an empty name, and then no announcement
            // popup is shown.
            if (!string.IsNullOrEmpty(memberName))
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Format(LocalizationText.IS_THE_LEADER_NOW, memberName), LocalizationText.CONFIRM_UPCASE));
            }
            gmOnPromoteGuildMemberSuccessSignal.Dispatch();
        }

        /// <summary>
        /// Returns the display name of the first member whose userId equals masterId. Returns an
        /// empty string when no member matches or the list is empty.
        /// </summary>
        private string GetNewMasterName(string masterId)
        {
            string masterName = string.Empty;
            GuildMemberData[] memberList = Service.Get<UserData>().userGuildData.joinedGuild.guildMembers;
            for (int i = 0; i < memberList.Length; i++)
            {
                if (memberList[i].userId == masterId)
                {
                    return memberList[i].displayName;
                }
            }
            return string.Empty;
        }
    }
}
