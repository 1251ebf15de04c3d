/*
 * Keeps one board per tab and the refresh time, and works out the user's titles from the user data
 * and the ranking config. It registers itself with Service when made. The boards need refreshing
 * until inited is set, and again once nextUpdateTime has passed. A tribute notice stays held until
 * it is removed, and setting a new one replaces the old.
 */
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;

namespace rot.main.telvodexager
{
    // The ranking boards the server sent last and when it refreshes them (UTC seconds), the
    // player's titles, and a tribute notice waiting to show.
    public class RankingCacheData
    {
        public Dictionary<RankingTabType, RankingBoardData> boards = new Dictionary<RankingTabType, RankingBoardData>();
        public long nextUpdateTime;
        public bool inited;
        private RankingWorshipReceiveParameters worshipReceive;

        public RankingCacheData()
        {
            Service.Set(this);
        }

        public bool IsInited()
        {
            return inited;
        }

        public RankingBoardData GetBoard(RankingTabType tab)
        {
            RankingBoardData board;
            // A tab with no board yet gets an empty one, which is stored. Later calls then return
            // that same instance, and its IsEmpty is true until items are added.
            if (!boards.TryGetValue(tab, out board))
            {
                board = new RankingBoardData();
                boards[tab] = board;
            }
            return board;
        }

        /// <summary>Seconds until the server refreshes the boards (0 when due).</summary>
        public long GetNextUpdate()
        {
            // Example: nextUpdateTime 1000 at time 990 leaves 10; at 1005 it gives -5, which is
            // clamped to 0.
            long left = nextUpdateTime - RotTime.GetCurrentTimeInSeconds();
            return left > 0 ? left : 0;
        }

        public bool IsNeededRefreshData()
        {
            // A refresh is due before the first load, and again whenever the countdown reaches 0.
            return !inited || GetNextUpdate() == 0;
        }

        public RankingTitleData[] GetUserTitles()
        {
            UserData user = Service.Get<UserData>();
            List<RankingTitleData> list = new List<RankingTitleData>();
            foreach (RankingTitleType title in user.userRankingTitleData.GetAvailableTitles())
            {
                list.Add(TitleData(user, (int)title));
            }
            return list.ToArray();
        }

        public RankingTitleData GetUserCurrentTitle()
        {
            UserData user = Service.Get<UserData>();
            return TitleData(user, user.userRankingTitleData.curTitleId);
        }

        private static RankingTitleData TitleData(UserData user, int index)
        {
            rot.config.RankingTitleInfo info = Service.Get<ConfigManager>().GetRankingConfig().GetTitleInfoByIndex(index);
            RankingTitleData data = new RankingTitleData();
            data.userId = user.userId;
            data.typeIndex = index;
            // An index with no config entry still gives a title, with LEVEL as its board and 0 as
            // its rank.
            data.type = info == null ? RankingTabType.LEVEL : info.board;
            data.rank = info == null ? 0 : info.rank;
            // Index 0 skips the lookup of the user's start time and reports 0.
            data.startTime = index == 0 ? 0 : user.userRankingTitleData.GetTitleStartTime((RankingTitleType)index);
            data.canSwap = true;
            return data;
        }

        public void UpdateUserTitle(UserRankingTitleData titles)
        {
            // This replaces the user's whole title record, which GetUserTitles and
            // GetUserCurrentTitle then read.
            Service.Get<UserData>().userRankingTitleData = titles;
        }

        /// <summary>A title works once its holder has kept it for its delay.</summary>
        public static bool IsTitleActivated(RankingTitleData data)
        {
            rot.config.RankingTitleInfo info = Service.Get<ConfigManager>().GetRankingConfig().GetTitleInfoByIndex(data.typeIndex);
            // Example: startTime 100 and delay 60 make it active at 160 but not at 159. An index
            // with no config entry is never active.
            return info != null && RotTime.GetCurrentTimeInSeconds() - data.startTime >= info.delayToActivate;
        }

        public void SetCacheWorshipReceive(RankingWorshipReceiveParameters parameters)
        {
            worshipReceive = parameters;
        }

        public RankingWorshipReceiveParameters GetCacheWorshipReceive()
        {
            return worshipReceive;
        }

        public void RemoveCacheWorshipReceive()
        {
            worshipReceive = null;
        }
    }
}
