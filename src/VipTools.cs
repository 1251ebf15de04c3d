// The gem shop's VIP bar and the privileges of each VIP level.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;

public static class VipTools
{
	public static bool IsMaxVipLevel(int vipLevel)
	{
		return SecondVipTools.IsMaxVipLevel(vipLevel);
	}

	public static int NextVipLevelExp(int vipLevel)
	{
		return SecondVipTools.NextVipLevelExp(vipLevel);
	}

	// One line a privilege the level has.
	public static string GetVipPrivilegesString(int vipLevel)
	{
		VipPrivileges vip = Service.Get<ConfigManager>().GetVipConfig().GetVipPrivileges(vipLevel);
		// A privilege adds a line only when its value is positive or multiple raid is enabled.
		// Lines come in the fixed order retry, lucky coin, secret shop reset, multiple raid, and a
		// level with none yields an empty string.
		List<string> lines = new List<string>();
		if (vip.maxDungeonRetryTime > 0) lines.Add(string.Format(Localization.Get("VIP_PRIVILEGE_RETRY"), vip.maxDungeonRetryTime));
		if (vip.luckyCoinMaxBuyTimePerDay > 0) lines.Add(string.Format(Localization.Get("VIP_PRIVILEGE_LUCKY_COIN"), vip.luckyCoinMaxBuyTimePerDay));
		if (vip.secretShopResetTime > 0) lines.Add(string.Format(Localization.Get("VIP_PRIVILEGE_SECRET_SHOP_RESET"), vip.secretShopResetTime));
		if (vip.IsEnableMultipleRaid()) lines.Add(Localization.Get("VIP_PRIVILEGE_MULTIPLE_RAID"));
		// Joining puts a newline only between lines, so two privileges give "a\nb" with no
		// trailing newline.
		return string.Join("\n", lines);
	}
}
