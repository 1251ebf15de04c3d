using System.Collections;

// Orders a dungeon's possible rewards by the sortingOrder RewardConfig gives them (heroes, then
// equipment, then the rest).
public class DungeonRewardComparer : IComparer
{
    public int Compare(object x, object y)
    {
        return ((RewardInfo)x).sortingOrder.CompareTo(((RewardInfo)y).sortingOrder);
    }
}
