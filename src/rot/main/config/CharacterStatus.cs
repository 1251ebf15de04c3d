/*
 * Status effects a character can carry; the trailing comments give each member's value, from
 * Poison at 1 to Tag at 34, and follow the implicit numbering.
 */
namespace rot.main.config
{
	public enum CharacterStatus
	{
		/// <summary>
		/// Invalid takes 0, so a status field left at its default reads as Invalid.
		/// </summary>
		Invalid,					// = 0
		Poison,						// = 1
		Burn,						// = 2
		Stun,						// = 3
		Freeze,						// = 4
		Silent,						// = 5
		Root,						// = 6
		Confuse,					// = 7
		Electrocute,				// = 8
		Atk_spd_down,				// = 9
		Atk_spd_up,					// = 10
		Mobility_down,				// = 11
		Mobility_up,				// = 12
		Critical_rate_up,			// = 13
		Def_down,					// = 14
		Def_up,						// = 15
		Atk_power_down,				// = 16
		Atk_power_up,				// = 17
		Immunity,					// = 18
		Block_chance_up,			// = 19
		Remove_debuff,				// = 20
		Marked,						// = 21
		ForceAttack,				// = 22
		Blind,						// = 23
		CooldownReduction,			// = 24
		LifeSteal,					// = 25
		ImmuneNormalAtk,			// = 26
		AbsorbDamage,				// = 27
		Regen,						// = 28
		AllResist_down,				// = 29
		DisablePassive,				// = 30
		MoveAndAtkSpdDown,			// = 31
		TakeDamPeriodicalCC,		// = 32
		Amplify,					// = 33
		Tag 						//= 34
	}
}
