/*
 * Holds the first-clear gift entries of all dungeons and hands out those of one dungeon.
 */
using System.Collections.Generic;

// The "DungeonCompletionGiftConfig" table: first-clear gifts.
public class DungeonCompletionGiftConfig : IConfig
{
    public DungeonCompletionRewardInfo[] rewards = new DungeonCompletionRewardInfo[0];

    public void MapValue()
    {
    }

    public List<DungeonCompletionRewardInfo> GetCompletionRewardInfoByDungeonId(int dungeonId)
    {
        // A new list each call; empty when nothing matches.
        return new List<DungeonCompletionRewardInfo>(System.Array.FindAll(rewards, r => r.dungeonId == dungeonId));
    }
}
