/// <summary>
/// Names the battle hooks an entity can react to, each prefixed by its role: SelfAsCaster when it
/// acts, SelfAsTarget when it is acted on.
/// </summary>
public enum GameEvent
{
	SelfAsCaster_StartAtk,
	SelfAsCaster_StartSkill,
	SelfAsCaster_ExitAtk,
	SelfAsCaster_ExitSkill,
	SelfAsCaster_FirstAtkHitTarget,
	SelfAsCaster_FirstSkillHitTarget,
	SelfAsCaster_BeforeCalHit,
	SelfAsTarget_BeforeCalHit,

	/// <summary>
	/// Hit events come in three kinds for each role: Atk, Skill and BE.
	/// </summary>
	SelfAsCaster_AtkHitATarget,
	SelfAsCaster_SkillHitATarget,
	SelfAsCaster_BEHitATarget,
	SelfAsTarget_BeingHitByAtk,
	SelfAsTarget_BeingHitBySkill,
	SelfAsTarget_BeingHitByBE,

	/// <summary>
	/// The blank lines between groups don't affect the values, which run by position from 0.
	/// </summary>
	SelfAsCaster_AttackFail,
	SelfAsCaster_AfterAtkDealdam,
	SelfAsCaster_AfterSkillDealdam,
	SelfAsCaster_AfterHealOther,

	SelfAsTarget_AfterTakenDamByAtk,
	SelfAsTarget_AfterTakenDamBySkill,
	SelfAsTarget_AfterBeingHealed,

	SelfAsCaster_KilledTarget,
	SelfAsTarget_Death,
	SelfAsCaster_AddBEToOther,
	SelfAsTarget_GotBonusEffect
}
