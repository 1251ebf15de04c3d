using System.Collections.Generic;
using rot.net.model;

// A second-arena rank, the leaderboard places it spans, and the rewards it gives at season end.
public class SecondArenaRewardSeasonalUserData : WrapContentData
{
    public string rankicon;
    public string rankcall;
    public int arenapoint;
    public int[] leaderBoardRank;
    public List<ItemInfo> items = new List<ItemInfo>();

    /// <summary>Orders the rewards by item type.</summary>
    public void sortItems()
    {
        items.Sort((a, b) => a.type.CompareTo(b.type));
    }

    public void DebugLogItems()
    {
        for (int i = 0; i < items.Count; i++)
        {
            UnityEngine.DLog.Log(rankcall + " reward " + items[i].type + " x" + items[i].quantity);
        }
    }
}
