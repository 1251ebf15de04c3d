/*
 * Titles are keyed by an index string and boards by the tab's enum name, and MapValue sets ids on
 * titles only. Lookups by board and rank scan every title. A board missing from the table gets an
 * empty info rather than null.
 */
using System.Collections.Generic;
using rot.main.telvodexager;

namespace rot.config
{
    // The "RankingConfig" table: titles by index, boards by tab name, and the constants.
    public class RankingConfig : IConfig
    {
        public Dictionary<string, RankingTitleInfo> titles = new Dictionary<string, RankingTitleInfo>();
        public Dictionary<string, RankingBoardInfo> boards = new Dictionary<string, RankingBoardInfo>();
        public RankingConstants constants = new RankingConstants();

        public void MapValue()
        {
            foreach (KeyValuePair<string, RankingTitleInfo> pair in titles) pair.Value.id = int.Parse(pair.Key);
        }

        public RankingConstants GetRankingConstants()
        {
            return constants;
        }

        public RankingTitleInfo GetTitleInfoByIndex(int index)
        {
            RankingTitleInfo info;
            // The index is the table key, not a rank; an unknown index gives null.
            titles.TryGetValue(index.ToString(), out info);
            return info;
        }

        /// <summary>Null when the board gives no title for the rank.</summary>
        public RankingTitleInfo GetTitleInfo(RankingTabType board, int rank)
        {
            foreach (RankingTitleInfo info in titles.Values)
            {
                // The first match wins, so if two titles share a board and rank, which one comes
                // back depends on dictionary order.
                if (info.board == board && info.rank == rank) return info;
            }
            return null;
        }

        /// <summary>The board's titles, best rank first.</summary>
        public RankingTitleInfo[] GetTitlesOfBoard(RankingTabType board)
        {
            List<RankingTitleInfo> list = new List<RankingTitleInfo>();
            foreach (RankingTitleInfo info in titles.Values) if (info.board == board) list.Add(info);
            // Ascending rank puts rank 1 first; a board with no titles gives an empty array.
            list.Sort((a, b) => a.rank.CompareTo(b.rank));
            return list.ToArray();
        }

        public RankingBoardInfo GetBoardInfo(RankingTabType board)
        {
            RankingBoardInfo info;
            // board.ToString() gives the member name, so the board keys are names, not numbers.
            // The fallback's topTitle is null.
            return boards.TryGetValue(board.ToString(), out info) ? info : new RankingBoardInfo();
        }
    }
}
