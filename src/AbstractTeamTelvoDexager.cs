// A team of heroes for a battle, and the stats each member fights with.
using System.Collections.Generic;
using drataTo.Utils.Core;

public abstract class AbstractTeamTelvoDexager
{
	// The support skill level whose stat changes count (its first level).
	const int SUPPORT_SKILL_LEVEL = 1;

	protected List<HeroData> members = new List<HeroData>();

	// The heroes of the player's team for that purpose, in slot order.
	public static List<HeroData> CreateTeamData(Purpose purpose)
	{
		return Service.Get<UserTeam>().GetTeamData(purpose).GetHeroData();
	}

	public List<HeroData> GetListMemberData()
	{
		return members;
	}

	// null past the last member.
	public HeroData GetMemberData(int index)
	{
		return index >= 0 && index < members.Count ? members[index] : null;
	}

	// The flat stats that the members' support skills give every member of the team.
	public EntityAbilities GetMemberSupport()
	{
		return SupportFor(null);
	}

	public virtual EntityAbilities GetMemberFullAbilities(int index)
	{
		EntityAbilities own = members[index].GeTotalAbilities();
		return new EntityAbilities().Add(own).Add(SupportFor(own));
	}

	// Percent changes are taken of the basis; with no basis only the flat changes count.
	EntityAbilities SupportFor(EntityAbilities basis)
	{
		EntityAbilities support = new EntityAbilities();
		foreach (HeroData hero in members)
		{
			HeroSkillStats skill = hero.HeroSupportSkillData;
			List<SkillLevelUpStatChange> changes;
			if (skill == null || !skill.LevelUpStatChange().TryGetValue(SUPPORT_SKILL_LEVEL, out changes)) continue;
			foreach (SkillLevelUpStatChange change in changes)
			{
				System.Reflection.PropertyInfo stat = typeof(EntityAbilities).GetProperty(change.stat);
				if (stat == null || stat.PropertyType != typeof(double)) continue;
				double amount = change.value;
				bool percent = change.transferType == StatTransferType.PLUS_PERCENT || change.transferType == StatTransferType.MINUS_PERCENT;
				if (percent && basis == null) continue;
				if (percent) amount = (double)stat.GetValue(basis) * change.value / 100;
				if (change.transferType == StatTransferType.MINUS || change.transferType == StatTransferType.MINUS_PERCENT) amount = -amount;
				stat.SetValue(support, (double)stat.GetValue(support) + amount);
			}
		}
		return support;
	}
}
