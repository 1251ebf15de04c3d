/*
 * Starts a new second arena season from a server notice. The season and the player's new rank are
 * mapped from nested objects through JSON. The old rank is kept as the previous season's rank, and
 * the new season is applied before arena views are signalled.
 */
using Assets.Scripts.net.model.userdata;
using LitJson;
using drataTo.Utils.Core;
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifySecondArenaNewSeasonStartedCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateArenaDataSignal updateArenaDataSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] notify second arena new season started", obj);

            SecondArenaSeason newSeason = JsonMapper.ToObject<SecondArenaSeason>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("season")));
            LeaderBoardRank newRank = JsonMapper.ToObject<LeaderBoardRank>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("rank")));
            GameLog.Log("new second arena season start", newSeason);

            // The current rank is copied to the previous season slot before it is overwritten,
            // otherwise last season's standing would be lost.
            Service.Get<UserData>().userSecondArenaData.previousSeasonLeaderBoardRank = Service.Get<UserData>().userSecondArenaData.leaderBoardRank;
            Service.Get<UserData>().userSecondArenaData.leaderBoardRank = newRank;

            Service.Get<UserData>().UpdateArenaNewSeason(newSeason);
            updateArenaDataSignal.Dispatch();
        }
    }
}
