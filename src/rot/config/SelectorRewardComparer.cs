/*
 * Orders selector rewards by convertedId ascending, so 3 comes before 7; null arguments throw
 * NullReferenceException.
 */
using System.Collections.Generic;

namespace rot.config
{
    public class SelectorRewardComparer : IComparer<RewardSelectorRewardInfo>
    {
        public int Compare(RewardSelectorRewardInfo first, RewardSelectorRewardInfo second)
        {
            return first.convertedId.CompareTo(second.convertedId);
        }
    }
}
