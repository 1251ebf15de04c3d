// Parameter of StartPvpRequestCallback: both teams and the scene the battle loads.

namespace rot.main.parameter
{
	public class StartPvPParameter
	{
		public TeamWithFormationBuffTelvoDexager playerTeam;
		public TeamWithFormationBuffTelvoDexager opponentTeam;
		public string sceneName;

		public StartPvPParameter(TeamWithFormationBuffTelvoDexager playerTeam, TeamWithFormationBuffTelvoDexager opponentTeam, string sceneName)
		{
			this.playerTeam = playerTeam;
			this.opponentTeam = opponentTeam;
			this.sceneName = sceneName;
		}
	}
}
