/*
 * Stores a rank pushed by the server in two places, the player's PvP data and the arena cache, so
 * both hold the same value.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnPvpUpdateRankCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        public override void Execute()
        {
            int newRank = obj.GetInt("newRank");
            Service.Get<UserData>().pvpData.currentRank = newRank;
            Service.Get<ArenaCacheData>().SetUpdateNewRank(newRank);
        }
    }
}
