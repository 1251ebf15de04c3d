/*
 * Selector entry; RewardSelectorConfig.PrepareSelectors fills selectorType from the type string.
 */
namespace rot.config
{
    public class RewardSelectorInfo
    {
        public int id { get; set; }

        public string name { get; set; }

        public string type { get; set; }

        public int rewardGroupId { get; set; }

        public RewardSelectorType selectorType { get; set; }
    }
}
