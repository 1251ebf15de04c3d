/*
 * Kinds of chest reward item, Hero (0) through Equipment (2).
 */
namespace rot.tools.mission
{
	public enum ChestRewardItemType
	{
		Hero,// = 0,
		Scroll,// = 1,
		Equipment // = 2,
	}
}
