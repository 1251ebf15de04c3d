// The player's own guild check-in: today's check-ins, the player's and the guild's coin and the
// guild's check-in day, as another member's check-in notice carries them.
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnCheckInGuildCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public NotifyAllMemberCheckInGuildSuccessSignal notifyAllMemberCheckInGuildSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.CHECK_IN_GUILD.ToString(), obj);
            UserGuildData guildData = Service.Get<UserData>().userGuildData;
            guildData.checkInOfDay++;
            guildData.Coin = obj.GetLong("currentUserGuildCoin");
            guildData.joinedGuild.gc = obj.GetLong("currentGuildCoin");
            guildData.joinedGuild.UpdateCurrentCheckInDay(new CheckInDay(obj.GetSFSObject("checkInDay")));
            notifyAllMemberCheckInGuildSuccessSignal.Dispatch();
        }
    }
}
