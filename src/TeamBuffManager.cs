// Team buffs go to a group of heroes as soon as one of them is in the team.
using System;
using System.Collections.Generic;

public class TeamBuffManager
{
	public bool HasOneInTeam(int[] groupHeroIds, List<int> teamHeroIds)
	{
		return Array.Exists(groupHeroIds, teamHeroIds.Contains);
	}
}
