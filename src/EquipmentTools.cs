// Equipment stats as the screens list them: one entry a stat the item has, the main stat first.
using System;
using System.Collections.Generic;
using System.Reflection;
using drataTo.Utils.Core;

public static class EquipmentTools
{
	// Each number stat of the source (abilities, a gem's stats) that is not zero.
	public static EquipmentPropertyInfo[] GetPropertiesInfo(object stats)
	{
		List<EquipmentPropertyInfo> infos = new List<EquipmentPropertyInfo>();
		foreach (PropertyInfo property in stats.GetType().GetProperties())
		{
			if (property.PropertyType != typeof(double)) continue;
			double value = (double)property.GetValue(stats);
			if (value == 0) continue;
			EquipmentPropertyInfo info = new EquipmentPropertyInfo();
			info.propertyName = property.Name;
			info.value = (int)Math.Round(value);
			infos.Add(info);
		}
		return infos.ToArray();
	}

	// In the order the item's config lists its bonus stats.
	public static EquipmentPropertyInfo[] SortPropertyInfo(EquipmentPropertyInfo[] infos, string[] order)
	{
		List<EquipmentPropertyInfo> sorted = new List<EquipmentPropertyInfo>(infos);
		sorted.Sort((a, b) => Rank(order, a.propertyName).CompareTo(Rank(order, b.propertyName)));
		return sorted.ToArray();
	}

	static int Rank(string[] order, string name)
	{
		int i = Array.IndexOf(order, name);
		return i < 0 ? int.MaxValue : i;
	}

	// The main stat with what enhancing adds to it.
	static EntityAbilities MainWithEnhance(EquipmentData equipment)
	{
		EntityAbilities main = equipment.GetMainStatConfig();
		EquipmentEnhanceStats enhance = equipment.enhanceLv > 0 ? Service.Get<ConfigManager>().GetEquipmentEnhanceConfig().GetEquipmentEnhanceStats(equipment.enhanceLv, equipment.GetGrade()) : null;
		return enhance == null ? main : main.Scale(1 + enhance.gainStats / 100.0);
	}

	public static double GetBasicStatsWithEnhance(EquipmentData equipment)
	{
		EquipmentPropertyInfo[] main = GetPropertiesInfo(MainWithEnhance(equipment));
		return main.Length == 0 ? 0 : main[0].value;
	}

	// The main stat (its enhance gain as the extra) and then the bonus stats in config order.
	public static EquipmentPropertyInfo[] GetStats(EquipmentData equipment)
	{
		if (equipment == null) return new EquipmentPropertyInfo[0];
		List<EquipmentPropertyInfo> stats = new List<EquipmentPropertyInfo>();
		EquipmentPropertyInfo[] main = GetPropertiesInfo(equipment.GetMainStatConfig());
		if (main.Length > 0)
		{
			main[0].extraValue = (int)GetBasicStatsWithEnhance(equipment) - main[0].value;
			stats.Add(main[0]);
		}
		stats.AddRange(SortPropertyInfo(GetPropertiesInfo(equipment.GetBonusStatConfig()), equipment.GetConfigId().GetBonusStats()));
		return stats.ToArray();
	}

	// One reward a kind, the first of each.
	public static RewardInfo[] CollapseReward(RewardInfo[] rewards)
	{
		List<RewardInfo> collapsed = new List<RewardInfo>();
		HashSet<string> kinds = new HashSet<string>();
		foreach (RewardInfo reward in rewards)
			if (kinds.Add(reward.type)) collapsed.Add(reward);
		return collapsed.ToArray();
	}
}
