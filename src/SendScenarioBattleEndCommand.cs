// Reports the end of a scenario battle; an elite dungeon ends through the elite request, as it started.
using drataTo.Utils.Core;
using rot.net;
using strange.extensions.command.impl;
using rot.main.telvodexager;

public class SendScenarioBattleEndCommand : Command
{
	[Inject]
	public SendScenarioBattleEndObject param { get; set; }

	[Inject]
	public ROTConnector connector { get; set; }

	public override void Execute()
	{
		if ((int)Service.Get<DungeonData>().CurrentDungeon.mode == (int)DungeonMode.NORMAL)
		{
			connector.SendScenarioEndBattle(param);
		}
		else
		{
			connector.SendScenarioEliteEndRequest(param);
		}
	}
}
