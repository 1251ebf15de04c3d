// What the arena formation popup is opened for: the team, whether a battle follows, and the opponent.

namespace rot.main.view
{
	public class ShowArenaFormationParameter
	{
		public Purpose team;
		public bool isBattle;
		public string opponentId;

		public ShowArenaFormationParameter(Purpose team, bool isBattle = true)
		{
			this.team = team;
			this.isBattle = isBattle;
		}
	}
}
