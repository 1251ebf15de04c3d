// Asks the server to start a normal scenario battle.
using rot.net;
using strange.extensions.command.impl;

public class SendScenarioBattleStartCommand : Command
{
	[Inject]
	public SendScenarioBattleStartObject param { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendScenarioStartBattle(param.scenarioId, param.selectedFriendId, (int)param.selectedTeamId);
	}
}
