/*
 * Sets the player's second arena leaderboard rank from a new-rank notice, then signals that arena
 * data changed.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyNewRankCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateArenaDataSignal updateArenaDataSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify new rank", obj);

            int rank = obj.GetInt("rank");
            GameLog.Log("new rank " + rank);

            UserSecondArenaData userSecondArenaData = Service.Get<UserData>().userSecondArenaData;
            // With no rank yet, a LeaderBoardRank is created from the rank and an ArenaPoint for
            // the current season's id. Otherwise only the rank number is overwritten, and the rest
            // of the existing object stays as it is.
            if (userSecondArenaData.leaderBoardRank == null)
            {
                userSecondArenaData.leaderBoardRank = new LeaderBoardRank(rank, new ArenaPoint(userSecondArenaData.currentSeason.id));
            }
            else
            {
                userSecondArenaData.leaderBoardRank.rank = rank;
            }
            // Dispatched in both cases, after the rank is set.
            updateArenaDataSignal.Dispatch();
        }
    }
}
