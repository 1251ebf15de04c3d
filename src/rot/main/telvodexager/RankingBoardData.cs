using System.Collections.Generic;

namespace rot.main.telvodexager
{
    // One ranking board as the server sent it: its players by place and the top player's guild.
    public class RankingBoardData
    {
        public List<RankingBoardItemData> items = new List<RankingBoardItemData>();
        public string topPlayerGuild = string.Empty;

        public bool IsEmpty()
        {
            return items.Count == 0;
        }

        public RankingBoardItemData GetTopPlayer()
        {
            return items.Count == 0 ? null : items[0];
        }

        public string GetTopPlayerGuild()
        {
            return topPlayerGuild;
        }
    }
}
