// Where the battle's aura effects are loaded from; the effect editor's overrides win.
using drataTo.Utils.Core;
using rot.effectEditor;

public class EffectPathManager
{
	public string AllyAuraEffect = "Effect/Effect_Character/Aura/AllyAura";
	public string EnemyAuraEffect = "Effect/Effect_Character/Aura/EnemyAura";
	public string MemberAuraEffect = "Effect/Effect_Character/Aura/MemberAura";
	public string LeaderAuraEffect = "Effect/Effect_Character/Aura/LeaderAura";

	/// <summary>
	/// Each path is overridden only by a non-empty value; null overrides keep all four defaults.
	/// Registering comes last, so the service holds the final paths.
	/// </summary>
	public EffectPathManager(HackToolsForEffector overrides)
	{
		if (overrides != null)
		{
			AllyAuraEffect = Pick(overrides.allyAuraEffect, AllyAuraEffect);
			EnemyAuraEffect = Pick(overrides.enemyAuraEffect, EnemyAuraEffect);
			MemberAuraEffect = Pick(overrides.memberAuraEffect, MemberAuraEffect);
			LeaderAuraEffect = Pick(overrides.leaderAuraEffect, LeaderAuraEffect);
		}
		Service.Set(this);
	}

	/// <summary>
	/// Example: an empty allyAuraEffect leaves AllyAuraEffect at its default path.
	/// </summary>
	static string Pick(string over, string own)
	{
		return string.IsNullOrEmpty(over) ? own : over;
	}
}
