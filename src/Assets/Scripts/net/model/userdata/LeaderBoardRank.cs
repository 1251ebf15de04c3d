/*
 * Pairs an ArenaPoint with a leaderboard rank; the default uses -1 placeholders, and the SFS
 * constructor reads the nested "arenaPoint" object.
 */
using rot;
using rot.main;
using rot.main.config;
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    public class LeaderBoardRank
    {
        public ArenaPoint arenaPoint;
        public int rank;

        public LeaderBoardRank()
        {
            arenaPoint = new ArenaPoint();
            rank = -1;
        }

        public LeaderBoardRank(ISFSObject data)
        {
            arenaPoint = new ArenaPoint(data.GetSFSObject("arenaPoint"));
            rank = data.GetInt("rank");
        }

        public LeaderBoardRank(int rank,ArenaPoint ap)
        {
            // Stores the caller's ArenaPoint instance itself, so later changes to that object show
            // here too.
            this.arenaPoint = ap;
            this.rank = rank;
        }
    }
}
