using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;

namespace rot.net.model
{
    // The reply to a scenario end: stars and time, what was won (victory rewards, mystic chests,
    // the first-clear gift, the item picked up, event drops), the gold and exp totals (text), each
    // hero's new [level, exp] by collect id, the star chests received and the VIP state.
    public class RecUserScenarioEndBattle : BaseRecModel
    {
        public int star;
        public float battleDuration;
        public ItemInfo pickupReward;
        public ItemInfo[] victoryRewards;
        public ItemInfo[] mysticChestRewards;
        public ItemInfo[] dungeonCompletionGiftRewards;
        public ItemInfo[] eventDrops;
        public string gold = "0";
        public string userExp = "0";
        public Dictionary<string, int[]> heroExp = new Dictionary<string, int[]>();
        public int[] receivedScenarioStarChests = new int[0];
        public SecondVipData secondVipData;
        public SecondVipPromotionRewardsByLevel[] secondVipPromotionRewards = new SecondVipPromotionRewardsByLevel[0];

        private static ItemInfo[] OrEmpty(ItemInfo[] items)
        {
            return items ?? new ItemInfo[0];
        }

        public ItemInfo[] VictoryRewards() { return OrEmpty(victoryRewards); }
        public ItemInfo[] MysticChestRewards() { return OrEmpty(mysticChestRewards); }
        public ItemInfo[] DungeonCompletionGiftRewards() { return OrEmpty(dungeonCompletionGiftRewards); }
        public ItemInfo[] EventDrops() { return OrEmpty(eventDrops); }

        public long getGold() { return long.Parse(gold); }
        public long getUserExp() { return long.Parse(userExp); }
    }
}
