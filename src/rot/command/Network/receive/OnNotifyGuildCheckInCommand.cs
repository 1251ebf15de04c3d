/*
 * Applies a guild check-in notice. The packet's check-in day is built into a CheckInDay object and
 * set as the joined guild's current day, then a signal reports a successful check-in.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyGuildCheckInCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public NotifyAllMemberCheckInGuildSuccessSignal notifyAllMemberCheckInGuildSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]notify guild check in", obj);

            int guildId = obj.GetInt("guildId");
            string checkInUserId = obj.GetUtfString("userCheckIn");
            int checkInValue = obj.GetInt("checkInCoinAddedToGuild");
            long curUserGuildCoin = obj.GetLong("currentUserGuildCoin");
            long curGuildCoin = obj.GetLong("currentGuildCoin");
            CheckInDay currentDay = new CheckInDay(obj.GetSFSObject("checkInDay"));

            /////////////////////////////////////////
            ///////////////// EFFECT ///////////////
            ///////////////////////////////////////

            Service.Get<UserData>().userGuildData.joinedGuild.UpdateCurrentCheckInDay(currentDay);

            // Dispatched after the update, so listeners read the new check-in day.
            notifyAllMemberCheckInGuildSuccessSignal.Dispatch();
        }
    }
}
