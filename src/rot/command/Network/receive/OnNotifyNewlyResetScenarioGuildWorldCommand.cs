/*
 * Resets the joined guild's scenario world. The new world and the coin total from the packet are
 * applied to the local guild, and the guild map is told to refresh.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyNewlyResetScenarioGuildWorldCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public RefreshGuildMapSignal refreshSignal { get; set; }
        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] notify newly reset scenario guild world", obj);

            int guildId = obj.GetInt("guildId");
            long currentGuildCoin = obj.GetLong("currentGuildCoin");
            World newWorld = new World(obj.GetSFSObject("newWorld"));
            GameLog.Log("new world ", newWorld);

            Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;

            // The coin total and the world are both set before the refresh signal, so the redrawn
            // map sees the new state.
            guild.gc = currentGuildCoin;
            guild.SetWorld(newWorld);

            refreshSignal.Dispatch();
        }
    }
}
