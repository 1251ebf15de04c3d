// An arena team: its heroes stand in the cells of a formation, each cell and the formation's
// enhance level adding a percent to their attack, defence and hp.
using System.Collections.Generic;
using drataTo.Utils.Core;

public class TeamWithFormationBuffTelvoDexager : AbstractTeamTelvoDexager
{
	public string name;
	public string avatar;
	public int level;
	public int formationID;
	public int enhanceLv;

	List<int> formationSlots = new List<int>();
	List<int> skillOrders = new List<int>();

	// formationSlots and skillOrders give the formation slot and skill order of each hero, in order.
	public void ChangeTeam(List<HeroData> heroes, List<int> formationSlots, List<int> skillOrders, int formationID, int enhanceLv)
	{
		members = new List<HeroData>(heroes);
		this.formationSlots = new List<int>(formationSlots);
		this.skillOrders = new List<int>(skillOrders);
		this.formationID = formationID;
		this.enhanceLv = enhanceLv;
	}

	// The player's own team for that purpose.
	protected void ChangeTeam(Purpose purpose)
	{
		TeamData team = Service.Get<UserTeam>().GetTeamData(purpose);
		ChangeTeam(team.GetHeroData(), team.GetListSlotHaveHero(), team.GetSkillOrders(), team.formationID, FormationTools.GetCurrentUserFormationEnhanceLv(team.formationID));
	}

	public int GetArenaFormationSlotWithIndex(int index)
	{
		return formationSlots[index];
	}

	public int GetSkillOrder(int index)
	{
		return skillOrders[index];
	}

	public override EntityAbilities GetMemberFullAbilities(int index)
	{
		EntityAbilities full = base.GetMemberFullAbilities(index);
		ArenaTeamFormationConfig config = Service.Get<ConfigManager>().GetArenaTeamFormationConfig();
		ArenaFormationPosition cell = config.GetPosition(config.GetCellID(formationID, GetArenaFormationSlotWithIndex(index)));
		FormationEnhanceStats enhance = config.GetEnhanceStats(formationID, enhanceLv);
		full.atkPW *= 1 + (cell.atkPW + enhance.atkBonus) / 100;
		full.defPW *= 1 + (cell.defPW + enhance.defBonus) / 100;
		full.maxHp *= 1 + cell.maxHP / 100.0;
		return full;
	}
}
