// Asks the server to start an elite scenario battle.
using rot.net;
using strange.extensions.command.impl;

public class SendScenarioEliteStartRequestCmd : Command
{
	[Inject]
	public SendScenarioBattleStartObject param { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendScenarioEliteStartRequest(param.scenarioId, param.selectedFriendId, (int)param.selectedTeamId);
	}
}
