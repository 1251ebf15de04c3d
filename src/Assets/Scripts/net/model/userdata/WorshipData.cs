/*
 * Stores the last worship time for each leaderboard, indexed by the RankingLeaderboardType value,
 * and prints the entries by enum name.
 */
using UnityEngine;

namespace Assets.Scripts.net.model.userdata
{
    public class WorshipData
    {
        public int[] lastWorshipTime;

        public WorshipData()
        {
            
        }

        public int GetLastWorshipTimeInSecond(RankingLeaderboardType leaderboardType)
        {
            // The array needs an entry at the enum's integer value, or the indexing throws.
            return lastWorshipTime[(int)leaderboardType];
        }

        public override string ToString()
        {
            string result = "{";
            for(int i= 0; i < lastWorshipTime.Length; i++)
            {
                result += (RankingLeaderboardType)i + ": " + lastWorshipTime[i] + "\n";
            }
            result += "}";
            return result;
        }
    }
}
