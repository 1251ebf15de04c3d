using rot.main;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using rot.net.model.send;
using strange.extensions.command.impl;
using rot.config;

/// <summary>
/// Command bound to the Syvoto send signal; its Execute does nothing, so the injected signals are
/// not used here.
/// </summary>
public class SendSyvotoCmd : Command
{
	public SendSyvotoCmd() : base()
	{
	}

	[Inject]
	public ROTConnector connector {get;set;}

	[Inject]
	public SendUsingRaidTicketRequestSignal sendUsingRaidTicketRequestSignal {get;set;}

	[Inject]
	public SendScenarioEliteStartRequestSignal sendEliteStartSignal {get;set;}

	[Inject]
	public MetricAchievementSignal metricAchievementSignal {get;set;}

	public override void Execute()
	{
	}

}
