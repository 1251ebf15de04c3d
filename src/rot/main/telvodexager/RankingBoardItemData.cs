using drataTo.Utils.Core;

namespace rot.main.telvodexager
{
    // A player on a ranking board: who, their place and value, and the title they wear.
    public class RankingBoardItemData : WrapContentData
    {
        public RankingTabType type;
        public string userId;
        public string displayName;
        public string avatar;
        public int userLevel;
        public int rank;
        public long value;
        public int titleIndex;
        public long titleStartTime;

        /// <summary>Null when the player wears no title.</summary>
        public RankingTitleData GetCurrentTitleData()
        {
            rot.config.RankingTitleInfo info = Service.Get<ConfigManager>().GetRankingConfig().GetTitleInfoByIndex(titleIndex);
            if (info == null) return null;
            RankingTitleData title = new RankingTitleData();
            title.userId = userId;
            title.type = info.board;
            title.rank = info.rank;
            title.typeIndex = titleIndex;
            title.startTime = titleStartTime;
            title.canSwap = true;
            return title;
        }
    }
}
