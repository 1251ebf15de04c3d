// The team that plays a dungeon. The player's own dungeon team follows the team edits and the choice
// of scenario team; a copy made for one battle keeps the heroes it was given.
using System.Collections.Generic;
using drataTo.Utils.Core;

public class DungeonTeamTelvoDexager : AbstractTeamTelvoDexager, Observer<UserTeam>
{
	public DungeonTeamTelvoDexager(bool followUserTeam)
	{
		UserTeam userTeam = Service.Get<UserTeam>();
		if (followUserTeam && userTeam != null)
		{
			userTeam.AddObserver(this, (int)UpdateType.TEAM_DATA);
			userTeam.AddObserver(this, (int)UpdateType.CHANGE_SCENARIO_TEAM);
		}
	}

	public void ChangeTeam(List<HeroData> heroes)
	{
		members = new List<HeroData>(heroes);
	}

	// The hero ids of the members.
	public List<int> GetListId()
	{
		return members.ConvertAll(hero => hero.heroID);
	}

	public void UpdateObserver(UserTeam userTeam, int type)
	{
		ChangeTeam(CreateTeamData(Service.Get<UserData>().dungeonTeamID));
	}
}
