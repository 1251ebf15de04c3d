// The player's level from experience, and the keys that refill over time.
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;

public static class UserTools
{
	static UserDataConfig Config()
	{
		return Service.Get<ConfigManager>().GetUserDataConfig();
	}

	public static int GetLevel(long exp)
	{
		return Config().GetUserLevel(exp);
	}

	// progress: how far the experience has gone from this level toward the next, 0 to 1.
	public static int GetLevel(long exp, ref float progress)
	{
		int level = GetLevel(exp);
		Dictionary<string, UserDataConfig.LevelExp> table = Config().userExp;
		UserDataConfig.LevelExp from, to;
		if (table.TryGetValue(level.ToString(), out from) && table.TryGetValue((level + 1).ToString(), out to) && to.totalExp > from.totalExp)
			progress = (float)(exp - from.totalExp) / (to.totalExp - from.totalExp);
		else
			progress = 1f;
		return level;
	}

	public static int GetMaxLevel()
	{
		int max = 0;
		foreach (string level in Config().userExp.Keys) max = Math.Max(max, int.Parse(level));
		return max;
	}

	public static bool IsMaxLevel(int level)
	{
		return level >= GetMaxLevel();
	}

	static int Keys(UserData.KeyCode code, ref int timeRestore)
	{
		UserData user = Service.Get<UserData>();
		switch (code)
		{
			case UserData.KeyCode.Tower: return user.GetTowerKey(ref timeRestore);
			case UserData.KeyCode.Pvp: return user.GetPvpKey(ref timeRestore);
			case UserData.KeyCode.SecondArena: return user.GetSecondArenaKey(ref timeRestore);
			default: return user.GetDungeonKey(ref timeRestore);
		}
	}

	public static bool IsMaxKey(UserData.KeyCode code)
	{
		int timeRestore = 0;
		return Keys(code, ref timeRestore) >= Service.Get<UserData>().GetKeyLimit(code);
	}

	// The time until the keys are full: the next key, then one interval for each key after it.
	public static string GetKeyFullRecovery(UserData.KeyCode code)
	{
		int timeRestore = 0;
		int missing = Service.Get<UserData>().GetKeyLimit(code) - Keys(code, ref timeRestore);
		float[] intervals = Service.Get<ConfigManager>().GetConstantConfig().newKeyGenerateTime;
		int interval = intervals == null || (int)code >= intervals.Length ? 0 : (int)intervals[(int)code];
		return Utils.TimeToString(missing <= 0 ? 0 : timeRestore + (missing - 1) * interval);
	}
}
