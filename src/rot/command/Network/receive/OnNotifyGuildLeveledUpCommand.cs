/*
 * Updates the joined guild after a level-up notice. The level and guild coin total from the packet
 * overwrite the local guild's values. Signals then refresh the coin total and announce the
 * level-up to members.
 */
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyGuildLeveledUpCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public MemberOnGuildLevelUpSignal memberOnGuildLevelUpSignal { get; set; }

        [Inject]
        public UpdateGuildTotalCoinSignal updateGuildTotalCoinSignal { get; set; }
        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw]notify guild leveled up", obj);

            int guildId = obj.GetInt("guildId");
            int currentGuildLevel = obj.GetInt("currentGuildLevel");
            long currentGuildCoin = obj.GetLong("currentGuildCoin");


            //////////////////////////
            //////// EFFECT /////////
            /////////////////////////
            Service.Get<UserData>().userGuildData.joinedGuild.level = currentGuildLevel;

            // The coin total is set before the coin signal is dispatched, so its listeners read
            // the new value.
            Service.Get<UserData>().userGuildData.joinedGuild.gc = currentGuildCoin;
            updateGuildTotalCoinSignal.Dispatch();

            memberOnGuildLevelUpSignal.Dispatch();
        }
    }
}
