/*
 * Holds the arena data the screens read between server requests, and each new instance registers
 * itself with Service so the screens reach it from there. The opponent list is replaced whole when
 * new opponents arrive, while battle records grow at the front. Reset empties the lists and drops
 * the second-arena opponent but leaves newRank as it was. The second-arena battle log is not
 * cached here: it is rebuilt from UserData on every call.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;

namespace rot.main.telvodexager
{
    // What the arena screens keep from the server between requests: the opponents offered, the
    // battle record, the leaderboards and the opponent of the second-arena battle.
    public class ArenaCacheData
    {
        public List<ArenaOpponentData> opponents = new List<ArenaOpponentData>();
        public List<WrapContentData> records = new List<WrapContentData>();
        public List<WrapContentData> currentLeaderBoardGlobal = new List<WrapContentData>();
        public List<WrapContentData> currentLeaderBoardFriend = new List<WrapContentData>();
        public ArenaOpponentData secondArenaOpponentData;
        public int newRank;

        public ArenaCacheData()
        {
            Service.Set(this);
        }

        public void Reset()
        {
            opponents.Clear();
            records.Clear();
            currentLeaderBoardGlobal.Clear();
            currentLeaderBoardFriend.Clear();
            // newRank is not cleared and keeps its last value across a reset.
            secondArenaOpponentData = null;
        }

        public void CacheOpponentDatas(List<ArenaOpponentData> datas)
        {
            // The caller's list itself is kept, not a copy, so later changes to that list show
            // here too.
            opponents = datas;
        }

        public List<ArenaOpponentData> GetArenaOpponentDatas()
        {
            return opponents;
        }

        /// <summary>Null when no offered opponent has the id.</summary>
        public ArenaOpponentData GetArenaOpponentData(string opponentId)
        {
            return opponents.Find(o => o.id == opponentId);
        }

        public void AddRecordData(ArenaRecordData record)
        {
            // Putting each new record at index 0 keeps the list ordered newest to oldest.
            records.Insert(0, record);
        }

        public void SetUpdateNewRank(int rank)
        {
            newRank = rank;
        }

        public List<WrapContentData> GetCurrentLeaderBoardGlobal()
        {
            return currentLeaderBoardGlobal;
        }

        public List<WrapContentData> GetCurrentLeaderBoardFriend()
        {
            return currentLeaderBoardFriend;
        }

        /// <summary>The player's second-arena battles, newest first.</summary>
        public List<WrapContentData> GetSecondArenaBattleLogDatas()
        {
            List<WrapContentData> list = new List<WrapContentData>();
            Assets.Scripts.net.model.userdata.BattleLog[] logs = Service.Get<UserData>().userSecondArenaData.battleLogs;
            // Walks the logs from last to first: three logs give indices 2, 1, 0. A null array
            // starts i at -1, so the loop never runs and the list comes back empty.
            for (int i = logs == null ? -1 : logs.Length - 1; i >= 0; i--)
            {
                list.Add(new SecondArenaRecordData(logs[i]));
            }
            return list;
        }

        public ArenaOpponentData GetSecondArenaOpponentData()
        {
            return secondArenaOpponentData;
        }
    }
}
