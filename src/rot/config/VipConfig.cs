using System.Collections.Generic;

namespace rot.config
{
    // The "VipConfig" table: each VIP level's privileges and the rewards for reaching it.
    public class VipConfig : IConfig
    {
        public Dictionary<string, VipPrivileges> privileges = new Dictionary<string, VipPrivileges>();
        public Dictionary<string, VipPromotionReward> rewards = new Dictionary<string, VipPromotionReward>();

        public void MapValue()
        {
            foreach (KeyValuePair<string, VipPrivileges> pair in privileges) pair.Value.level = int.Parse(pair.Key);
        }

        /// <summary>A level the table lacks has no privileges.</summary>
        public VipPrivileges GetVipPrivileges(int level)
        {
            VipPrivileges vip;
            return privileges.TryGetValue(level.ToString(), out vip) ? vip : new VipPrivileges { level = level };
        }
    }
}
