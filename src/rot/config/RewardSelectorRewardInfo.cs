/*
 * Reward entry; RewardSelectorConfig.PrepareRewards derives itemType from type and convertedId
 * from id.
 */
using rot.net.model;

namespace rot.config
{
    public class RewardSelectorRewardInfo
    {
        public ItemInfo.Type itemType;

        public int convertedId;

        /// <summary>
        /// Group lookups use this value as a key into rewardGroups.
        /// </summary>
        public string id { get; set; }

        public int groupId { get; set; }

        public string type { get; set; }

        public int configId { get; set; }

        public int quantity { get; set; }

        public int heroLevel { get; set; }

        public int heroUpgradeLevel { get; set; }
    }
}
