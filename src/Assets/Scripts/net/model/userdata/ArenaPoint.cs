/*
 * Holds a player's arena standing (points, season, match count, wins and win streak), built as an
 * all -1 placeholder, read from a server SFS object, or created fresh for a given season with the
 * configured starting points.
 */
using rot.config;
using rot.main.config;
using Sfs2X.Entities.Data;
using drataTo.Utils.Core;

namespace Assets.Scripts.net.model.userdata
{
    public class ArenaPoint
    {
        public int point;
        public int seasonId;
        public int matchCount;
        public int winCount;
        public int winStreak;

        public ArenaPoint()
        {
            // A -1 in every field marks a record that holds no data yet; LeaderBoardRank's default
            // constructor builds its ArenaPoint this way.
            point = -1;
            seasonId = -1;
            matchCount = -1;
            winCount = -1;
            winStreak = -1;
        }

        public ArenaPoint(ISFSObject data)
        {
            point = data.GetInt("point");
            seasonId = data.GetInt("seasonId");
            matchCount = data.GetInt("matchCount");
            winCount = data.GetInt("winCount");
            winStreak = data.GetInt("winStreak");
        }

        public ArenaPoint(int curSeasonId)
        {
            point = Service.Get<ConfigManager>().GetConstantConfig().secondArenaUnlockInitPoint;
            seasonId = curSeasonId;
            matchCount = 0;
            winCount = 0;
            winStreak = 0;
        }

    }
}
