/*
 * Removes a kicked member from the joined guild and reacts according to who was kicked. If it is
 * the local player, the guild is cleared. The player is then told by popup, or by a personal
 * action log outside the guild scene and main screen. In the guild scene, the popup also returns
 * the player to the main scene. If it is another member, a kick log is added to the guild and
 * listeners are signalled.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyKickedGuildMemberCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public MemberOnNotifyKickedGuildMemberSignal memberOnNotifyKickedGuildMemberSignal { get; set; }
        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify kick guild member", obj);

            int guildId = obj.GetInt("guildId");
            string kickedMemberId = obj.GetUtfString("kickedMemberId");
            string kickedMemberDisplayName = obj.GetUtfString("kickedMemberDisplayName");

            Service.Get<UserData>().userGuildData.joinedGuild.RemoveMember(kickedMemberId);

            // Comparing the kicked id with the local user id decides between losing one's own
            // guild and seeing another member go.
            if (kickedMemberId == Service.Get<UserData>().userId)
            {
                // The guild name is read and the message formatted before joinedGuild is set to
                // null, because the name cannot be read after that.
                string guildName = Service.Get<UserData>().userGuildData.joinedGuild.name;

                // guild kick out action log
                string kickOutActionLogStr = string.Format(LocalizationText.GUILD_KICK_OUT_ACTION_LOG, guildName);

                Service.Get<UserData>().userGuildData.joinedGuild = null;

                if (GuildUtils.IsInGuildScene())
                {
                    // In the guild scene, pressing OK loads the main scene.
                    EventDelegate kickOutActionLogCallback = new EventDelegate(() =>
                    {
                        Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
                    });
                    Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(kickOutActionLogStr, LocalizationText.OK, kickOutActionLogCallback, ErrorPopupPriority.GUILD_KICK));
                }
                else if (GuildUtils.IsInMainScreen())
                {
                    Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(kickOutActionLogStr, LocalizationText.OK, ErrorPopupPriority.GUILD_KICK));
                }
                else
                {
                    // The log goes into the user's own guild data, not the guild, because
                    // joinedGuild is already null. It holds the kicked player's display name and
                    // the guild name.
                    BaseActionLog log = new BaseActionLog();
                    log.action = Action.Kick;
                    log.objectExtras = kickedMemberDisplayName;
                    log.extras = guildName;
                    log.time = RotTime.GetCurrentTimeInSeconds().ToString();
                    Service.Get<UserData>().userGuildData.AddNewLog(log);
                }
            }
            else
            {
                // Add kick action log
                BaseActionLog log = new KickActionLog();
                // The kick log records the removed member's display name and the current time in
                // seconds, as text.
                log.action = Action.Kick;
                log.objectExtras = kickedMemberDisplayName;
                log.time = RotTime.GetCurrentTimeInSeconds().ToString();
                Service.Get<UserData>().userGuildData.joinedGuild.AddLog(log);
                Service.Get<UserData>().userGuildData.joinedGuild.RemoveMember(kickedMemberId);

                memberOnNotifyKickedGuildMemberSignal.Dispatch();
            }
        }
    }
}
