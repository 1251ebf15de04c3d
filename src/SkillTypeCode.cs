/// <summary>
/// Skill type codes numbered by position. ActiveSkill is 0, and ActiveSkill2 through ActiveSkill9
/// run from 8 to 15.
/// </summary>
public enum SkillTypeCode
{
	ActiveSkill,
	NormalAttack1,
	NormalAttack2,
	NormalAttack3,
	BonusEffectSkill,
	PassiveSkill,
	NormalMeleeSkill,
	NormalRangedSkill,
	// Additional unit activeSkill
	ActiveSkill2,
	ActiveSkill3,
	ActiveSkill4,
	ActiveSkill5,
	ActiveSkill6,
	ActiveSkill7,
	ActiveSkill8,
	ActiveSkill9
}
