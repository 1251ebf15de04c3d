// Asks the server to revive the team in the given scenario battle.
using rot.net;
using strange.extensions.command.impl;

public class SendScenarioReviveCommand : Command
{
	[Inject]
	public string battleId { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		connector.SendScenarioRevive(battleId);
	}
}
