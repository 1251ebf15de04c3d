/// <summary>
/// Three skill kinds, numbered ActiveSkill 0, PassiveSkill 1 and PrimarySkill 2.
/// </summary>
public enum TranscendSkillLevelUpType
{	ActiveSkill,
	PassiveSkill,
	PrimarySkill,
}
