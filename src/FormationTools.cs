// The player's formations: their enhance levels and the buff each formation cell gives.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using UnityEngine;

public static class FormationTools
{
	const int GRID_SIZE = 5;

	// A formation the player has not enhanced yet is at level 0.
	public static Formation GetFormation(Formation[] formations, int formationID)
	{
		foreach (Formation formation in formations)
			if (formation.configId == formationID) return formation;
		return new Formation { configId = formationID };
	}

	public static int GetCurrentUserFormationEnhanceLv(int formationID)
	{
		return GetFormation(Service.Get<UserData>().formationData.formations, formationID).enhanceLevel;
	}

	// Puts each slot's view on its cell of the 5x5 formation grid (width by height) of the team being
	// shown, with the attack and defence percent that cell and the formation's level give.
	public static void UpdateBuff(float width, float height, FormationCellBuffView[] cellViews)
	{
		TeamData team = Service.Get<UserTeam>().GetTeamData(Service.Get<GameStaticData>().showTeamFormationParameter.teamID);
		ArenaTeamFormationConfig config = Service.Get<ConfigManager>().GetArenaTeamFormationConfig();
		FormationInfo formation = config.GetArenaTeamFormation(team.formationID);
		FormationEnhanceStats enhance = config.GetEnhanceStats(team.formationID, GetCurrentUserFormationEnhanceLv(team.formationID));
		for (int i = 0; i < cellViews.Length; i++)
		{
			bool used = i < formation.cells.Count;
			NGUITools.SetActive(cellViews[i].gameObject, used);
			if (!used) continue;
			int cell = formation.cells[i] - 1;
			ArenaFormationPosition position = config.GetPosition(cell + 1);
			cellViews[i].Show(i + 1, position.atkPW + enhance.atkBonus, position.defPW + enhance.defBonus);
			cellViews[i].transform.localPosition = new Vector3((cell % GRID_SIZE - GRID_SIZE / 2) * width / GRID_SIZE, (GRID_SIZE / 2 - cell / GRID_SIZE) * height / GRID_SIZE, 0);
		}
	}
}
