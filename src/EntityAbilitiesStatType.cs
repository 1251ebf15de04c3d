/// <summary>
/// Names the stats an entity can carry, from attack and defense through cooldowns and resistances
/// to block chances and damage reduction. Atk is 0.
/// </summary>
public enum EntityAbilitiesStatType
{
	Atk, Def, Hp, AtkSpd, MoveSpd, CritChance, CritDamage, IgnoreDef,
	ActiveSkilCooldown, SummonTime, BonusEffectTime, DodgeChance, ActiveSkillRange, SkillPower, CCresist,
	ResFire, ResAllResist, ResFreeze, ResPoison, ResShock,
    ResMelee, ResRange, MeleeBlockChance, RangeBlockChance,
    DamageReduce
}
