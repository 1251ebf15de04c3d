// The player's arena defence team, with its formation's buffs.
public class MyArenaDefenseTeamManager : TeamWithFormationBuffTelvoDexager
{
	public void ChangeTeam()
	{
		ChangeTeam(Purpose.ARENA_DEFENSE);
	}
}
