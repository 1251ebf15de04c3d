using System.Collections.Generic;

namespace rot.config
{
    // The "SlotMachineConfig" table: rewards by id, and the lucky coins the n-th spin of a session
    // costs (the last fee repeats).
    public class SlotMachineConfig : IConfig
    {
        public Dictionary<string, SlotMachineRewardInfo> rewards = new Dictionary<string, SlotMachineRewardInfo>();
        public int[] spinFees = new int[0];

        public void MapValue()
        {
            foreach (KeyValuePair<string, SlotMachineRewardInfo> pair in rewards) pair.Value.id = int.Parse(pair.Key);
        }

        public SlotMachineRewardInfo GetRewardById(int id)
        {
            SlotMachineRewardInfo info;
            rewards.TryGetValue(id.ToString(), out info);
            return info;
        }

        /// <summary>The period's rewards, by id.</summary>
        public SlotMachineRewardInfo[] GetRewardsByPeriod(int period)
        {
            List<SlotMachineRewardInfo> list = new List<SlotMachineRewardInfo>();
            foreach (SlotMachineRewardInfo info in rewards.Values) if (info.period == period) list.Add(info);
            list.Sort((a, b) => a.id.CompareTo(b.id));
            return list.ToArray();
        }

        public int GetSpinFee(int spin)
        {
            if (spinFees.Length == 0) return 0;
            return spinFees[System.Math.Min(System.Math.Max(spin, 1), spinFees.Length) - 1];
        }
    }
}
