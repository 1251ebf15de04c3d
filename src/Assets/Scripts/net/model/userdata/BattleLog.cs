/*
 * Records one arena battle read from a server SFS object, keeping the battle time as a decimal
 * string that is parsed to a long on each read.
 */
using System;
using rot.net;
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    public class BattleLog
    {
        public int seasonId;
        public String timeInSeconds;
        public bool win;
        public int attackerPostBattleArenaPoint;
        public int attackerArenaPointAdjustment;
        public String defenderId;
        public String defenderDisplayName;
        public String defenderAvatar;
        public int defenderLevelAtBattleTime;

        public BattleLog()
        {

        }

        public BattleLog(ISFSObject obj)
        {
            seasonId = obj.GetInt("seasonId");
            timeInSeconds = obj.GetUtfString("timeInSeconds");
            win = obj.GetBool("win");
            attackerPostBattleArenaPoint = obj.GetInt("attackerPostBattleArenaPoint");
            attackerArenaPointAdjustment = obj.GetInt("attackerArenaPointAdjustment");
            defenderId = obj.GetUtfString("defenderId");
            defenderDisplayName = obj.GetUtfString("defenderDisplayName");
            defenderAvatar = obj.GetUtfString("defenderAvatar");
            defenderLevelAtBattleTime = obj.GetInt("defenderLevelAtBattleTime");
        }

        /// <summary>
        /// Returns a new log that carries only seasonId, time, win and post-battle points; the
        /// adjustment, the defender fields and the defender level keep their defaults of 0 or null.
        /// </summary>
        public BattleLog Convert()
        {
            return new BattleLog()
            {
                seasonId = seasonId,
                timeInSeconds = timeInSeconds,
                win = win,
                attackerPostBattleArenaPoint = attackerPostBattleArenaPoint,
            };
        }

        public long TimeInSeconds
        {
            get
            {
                // Int64.Parse throws if timeInSeconds is null or is not an integer string, so this
                // works only on logs that were given a time.
                return Int64.Parse(timeInSeconds);
            }
        }
  
        public int arenaPointAdjustment
        {
            get {
                // Same value as attackerArenaPointAdjustment, under a shorter name.
                return attackerArenaPointAdjustment;
            }
        }
    }
}
