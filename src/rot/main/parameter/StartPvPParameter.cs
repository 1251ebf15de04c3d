// Parameter of StartPvpRequestCallback: both teams and the scene the battle loads.

namespace rot.main.parameter
{
	public class StartPvPParameter
	{
		public TeamWithFormationBuffTelvoDexager myTeamTelvoDexager;
		public TeamWithFormationBuffTelvoDexager enemyTeamTelvoDexager;
		public string sceneName;

		public StartPvPParameter(TeamWithFormationBuffTelvoDexager playerTeam, TeamWithFormationBuffTelvoDexager opponentTeam, string sceneName)
		{
			myTeamTelvoDexager = playerTeam;
			enemyTeamTelvoDexager = opponentTeam;
			this.sceneName = sceneName;
		}
	}
}
