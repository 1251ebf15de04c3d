// VIP levels by the points they take (cumulative, as the VIP config gives them).
using drataTo.Utils.Core;
using rot.config;

public static class SecondVipTools
{
	static SecondVipConfig Config()
	{
		return Service.Get<ConfigManager>().GetSecondVipConfig();
	}

	public static int GetVipLevelExp(int vipLevel)
	{
		return Config().GetRequiredVipPoint(vipLevel);
	}

	public static int NextVipLevelExp(int vipLevel)
	{
		return Config().GetRequiredVipPoint(vipLevel + 1);
	}

	public static bool IsMaxVipLevel(int vipLevel)
	{
		return vipLevel >= Config().GetMaxVipLevel();
	}

	public static bool IsMinVipLevel(int vipLevel)
	{
		return vipLevel <= Config().GetMinVipLevel();
	}
}
