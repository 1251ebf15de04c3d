/*
 * Applies a change of guild master. The joined guild's master is switched to the present master's
 * user id from the packet. The player is told by popup in the guild home town or on the main
 * screen, or by a stored action log anywhere else. A signal then reports the promotion.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyGuildMemberPromotionCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public MemberOnPromoteGuildMemberSuccessSignal memberOnPromoteGuildMemberSuccessSignal { get; set; }
        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify guild member promotion", obj);

            int guildId = obj.GetInt("guildId");
            string formerMaster = obj.GetUtfString("formerGuildMasterUserId");
            string currentMaster = obj.GetUtfString("presentGuildMasterUserId");


            ////////////////////////////////
            //////////// EFFECT /////////// 
            ////////////////////////////////
            Service.Get<UserData>().userGuildData.joinedGuild.ChangeGuildMaster(currentMaster);

            // This checks the guild home town, not the whole guild scene as the disband and kick
            // handlers do.
            if (GuildUtils.IsInGuildHomeTown() || GuildUtils.IsInMainScreen())
            {
                // The popup text is formatted with the joined guild's name, and its button uses
                // the upper-case confirm label.
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Format(LocalizationText.GUILD_MEMBER_PROMOTE_LOG, Service.Get<UserData>().userGuildData.joinedGuild.name),
                                                                                                   LocalizationText.CONFIRM_UPCASE,
                                                                                                   ErrorPopupPriority.DEFAULT));
            }
            else
            {
                Service.Get<UserData>().userGuildData.AddNewLog(new GuildMasterPromotionActionLog());
            }
            
            // Dispatched in both branches, after the master has changed.
            memberOnPromoteGuildMemberSuccessSignal.Dispatch();
        }
    }
}
