/*
 * Logs the API status reply that arrives for a scenario battle end request.
 */
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;
using rot.net.model.recv;

public class OnScenarioBattleEndStatusReceivedCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status {get; set;}

	public override void Execute()
	{
		GameLog.NetworkApiStatusLog (status);
    }
}
