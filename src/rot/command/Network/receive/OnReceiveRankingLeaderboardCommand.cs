// The ranking boards the server sent: each board goes to its tabs in the cache with the time of the
// next refresh, and the open ranking popup redraws.
using System;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using LitJson;
using rot.main.signals;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnReceiveRankingLeaderboardCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnReceiveResponseSignal onReceiveResponseSignal { get; set; }

        [Inject]
        public RefreshRankingSignal refreshRankingSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.RANKING_LEADERBOARD.ToString(), obj);
            RankingCacheData cache = Service.Get<RankingCacheData>();
            ISFSArray leaderboards = obj.GetSFSArray("leaderboards");
            // Each entry of "leaderboards" is one board named by its "type" string, which must
            // spell a RankingLeaderboardType member, or Enum.Parse throws.
            for (int i = 0; i < leaderboards.Count; i++)
            {
                ISFSObject board = leaderboards.GetSFSObject(i);
                RankingLeaderboardType type = (RankingLeaderboardType)Enum.Parse(typeof(RankingLeaderboardType), board.GetUtfString("type"));
                // Several tabs can map to one board type, so one board can fill several tabs; a
                // tab whose type is not in this reply keeps its cached board.
                foreach (RankingTabType tab in Enum.GetValues(typeof(RankingTabType)))
                {
                    if (RankingTools.ConvertToLeaderboardType(tab) != type) continue;
                    // Each tab deserializes its own RankingBoardData, so tagging items with the
                    // tab does not change another tab's items.
                    RankingBoardData data = JsonMapper.ToObject<RankingBoardData>(board.ToJson());
                    data.items.ForEach(item => item.type = tab);
                    cache.boards[tab] = data;
                }
            }
            // One refresh time covers all boards and is stored only after the loop.
            cache.nextUpdateTime = obj.GetLong("nextUpdateTime");
            // Marked as filled only once every board of the reply is in the cache.
            cache.inited = true;
            onReceiveResponseSignal.Dispatch();
            refreshRankingSignal.Dispatch();
        }
    }
}
