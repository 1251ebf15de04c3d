/*
 * Applies a member's guild coin donation. The guild's coin total is replaced by the server value,
 * and the day's donated total and last donation time are updated. The donor's amount is recorded
 * and a donation log is added. Finally the total coin signal is dispatched.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyNewlyDonatedGuildCoinCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateGuildTotalCoinSignal updateGuildTotalCoinSignal { get; set; }
        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]notify newly donated guild coin", obj);

            string guildMemberUserId = obj.GetUtfString("guildMemberUserId");
            int amount = obj.GetInt("amount");
            long currentGuildCoin = obj.GetLong("currentGuildCoin");

            // adding new info for donation
            Guild joinedGuild = Service.Get<UserData>().userGuildData.joinedGuild;

            joinedGuild.gc = currentGuildCoin;
            // The day's total is stored as a string: the numeric TotalDonatedCoinOfDay plus the
            // amount is written back as text, so 300 plus 50 gives "350".
            joinedGuild.totalDonatedCoinOfDay = (joinedGuild.TotalDonatedCoinOfDay + amount).ToString();
            // This is the local clock time in seconds, stored as a string.
            joinedGuild.lastTimeOfCoinDonationInSeconds = RotTime.GetCurrentTimeInSeconds().ToString();
            joinedGuild.UpdateCoinDonor(guildMemberUserId, amount);

            BaseActionLog log = new BaseActionLog();
            log.action = Action.DonateGuildCoin;
            // The donor must be a member of the joined guild for GetMemberData to supply a display
            // name.
            log.subjectExtras = Service.Get<UserData>().userGuildData.joinedGuild.GetMemberData(guildMemberUserId).displayName;
            log.time = RotTime.GetCurrentTimeInSeconds().ToString();
            log.extras = amount.ToString();
            Service.Get<UserData>().userGuildData.joinedGuild.AddLog(log);

            updateGuildTotalCoinSignal.Dispatch();
        }
    }
}
