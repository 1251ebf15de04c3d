/*
 * Holds the player's second-arena state: battle history, the current and previous seasons with
 * their leaderboard ranks, and the claimed end-of-season rewards. HavingEndSeasonReward combines
 * these with the arena rank config to decide whether a previous-season reward is still unclaimed.
 */
using rot.net.model.receive;
using UnityEngine;
using drataTo.Utils.Core;
using rot.config;
using Sfs2X.Entities.Data;
using rot.main.config;
using rot.main.telvodexager;
using rot.net;
using rot.net.model.send;
using rot.net.model;

namespace Assets.Scripts.net.model.userdata
{
    public class UserSecondArenaData
    {
        public int highestRank;
        public BattleLog[] battleLogs;
        public int readRankRulingNotificationOfSeason;
        public LeaderBoardRank previousSeasonLeaderBoardRank;
        public LeaderBoardRank leaderBoardRank;
        public ClaimedEndSeasonReward[] claimedEndSeasonRewards;
        public SecondArenaSeason previousSeason;
        public SecondArenaSeason currentSeason;
        public bool havingEndSeasonReward;
        public bool upRank;

        public UserSecondArenaData()
        {

        }

        public void AddBattleLog(BattleLog battleLog)
        {
            // Builds an array one slot longer, copies the old logs and puts the new log last;
            // battleLogs must be non-null.
            int currentCount = battleLogs.Length;
            var tempArray = new BattleLog[currentCount + 1];
            for (int i = 0; i < battleLogs.Length; ++i)
                tempArray[i] = battleLogs[i];
            tempArray[battleLogs.Length] = battleLog;

            battleLogs = new BattleLog[currentCount + 1];
            battleLogs = tempArray;
        }

        public bool HavingEndSeasonReward()
        {
            if (previousSeason != null && previousSeasonLeaderBoardRank != null)
            {
                bool result = true;
                // Looks up the configured rank entry near the previous season's rank and points.
                SecondArenaConfigRanksItem rankConfig =
                    Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(previousSeasonLeaderBoardRank.rank,
                        previousSeasonLeaderBoardRank.arenaPoint.point);
                // A config rank of 11 or higher gives no reward.
                if (rankConfig.rank >= 11)
                {
                    result = false;
                }
                for (int i = 0; i < claimedEndSeasonRewards.Length; i++)
                {
                    // Any claimed entry for the previous season's id also makes the result false;
                    // for example, config rank 3 with no claim for that season returns true.
                    if (claimedEndSeasonRewards[i].seasonId == previousSeason.id)
                    {
                        result = false;
                    }
                }
                return result;
            }
            return false;
        }
    }
}
