/*
 * Achievement tab periods, from Daily (0) to Lifetime (3).
 */
namespace rot.main.config
{
	public enum AchievementTabType
	{
		Daily, //= 0,
		Weekly, //= 1,
		Monthly, //= 2,
		Lifetime, //= 3
	}
}
