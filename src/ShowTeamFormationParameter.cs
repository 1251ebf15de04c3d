// What the team formation popup shows: the team, the formation kind, the hero rule, whether changes go to the server, and its two buttons.
using rot.main.story;

public class ShowTeamFormationParameter
{
	public Purpose teamID;
	public TeamFormationType type;
	public IGetCollectDataRule rule;
	public bool checkServer;
	public ButtonDelegate back;
	public ButtonDelegate confirm;

	public ShowTeamFormationParameter(Purpose teamID, TeamFormationType type, IGetCollectDataRule rule, bool checkServer, ButtonDelegate back, ButtonDelegate confirm)
	{
		this.teamID = teamID;
		this.type = type;
		this.rule = rule;
		this.checkServer = checkServer;
		this.back = back;
		this.confirm = confirm;
	}
}
