/*
 * Contract for skill stats: validity, cooldown, whether the skill can level up, max level, and
 * per-level stat changes keyed by int.
 */
#region using

using System.Collections.Generic;

#endregion

public interface ISkillStats
{
	bool IsValid();

	bool HasCooldown();

	bool CanLevelUp();

	int MaxLevel();

	Dictionary<int, List<SkillLevelUpStatChange>> LevelUpStatChange();
}
