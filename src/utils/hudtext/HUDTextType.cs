// The styles of the floating text over a unit in battle: heal, each kind of damage, dodge and immunity.
namespace utils.hudtext
{
	public enum HUDTextType
	{
		HEAL,
		NEUTRAL_DMG,
		WEAK_DMG,
		WEAKER_DMG,
		CRIT_DMG,
		BURN_DMG,
		FREEZE_DMG,
		POISON_DMG,
		SHOCK_DMG,
		DODGE,
		IMMU_DMG
	}
}
