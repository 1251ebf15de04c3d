using System.Collections.Generic;
using rot.net.model;

// A second-arena rank and the rewards for reaching it the first time.
public class SecondArenaRewardInitialUserData : WrapContentData
{
    public int rank;
    public string rankicon;
    public string rankcall;
    public int arenapoint;
    public List<ItemInfo> items = new List<ItemInfo>();
}
