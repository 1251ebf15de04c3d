// The player's arena attack team, with its formation's buffs.
public class MyArenaAttackTeamManager : TeamWithFormationBuffTelvoDexager
{
	public void ChangeTeam()
	{
		ChangeTeam(Purpose.ARENA_ATTACK);
	}
}
