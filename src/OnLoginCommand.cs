/*
 * Runs after a successful login. It hides the platform chooser, dispatches the sign-in popup
 * signal with false, starts the config cache-or-download check, requests the room list and ends
 * the LOGIN wait. Lag monitoring is turned on only when the build config enables ping time, using
 * the config's interval and queue size.
 */
using drataTo.Utils.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

public class OnLoginCommand : Command
{
	[Inject]
	public User user { get; set; }

	[Inject]
	public ISFSObject data { get; set; }
	
	[Inject]
	public rot.net.ROTConnector connector { get; set; }

	[Inject]
	public SendDownloadConfigRequestSignal sendDownloadSignal { get; set; }

	[Inject]
	public rot.main.telvodexager.WaitResponseManager WaitResponseManager { get; set; }

	[Inject]
	public SendRoomListSignal sendRoomListSignal { get; set; }

	[Inject]
	public rot.main.signals.CheckCacheOrDownloadConfigSignal checkCacheOrDownloadConfigSignal { get; set; }

	public OnLoginCommand()
	{
	}

	public override void Execute()
	{
		DLog.Log("OnLoginCommand, user: " + user);
		Service.Get<rot.main.telvodexager.SignalManager>().hideChoosePlatformPopupSignal.Dispatch();
		Service.Get<rot.main.telvodexager.SignalManager>().showSignInPopupSignal.Dispatch(new ShowSignInPoupParamter(false));
		checkCacheOrDownloadConfigSignal.Dispatch();
		sendRoomListSignal.Dispatch();
		WaitResponseManager.OnServerResponse(rot.main.telvodexager.WaitResponseManager.LOGIN);

		BuildConfigTool buildConfigTool = ScriptableObjectData.buildConfigTool;
		if(buildConfigTool.enablePingTime)
		{
			connector.EnableLagMonitor(buildConfigTool.pingInterval, buildConfigTool.pingQueueSize);
		}
	}
}
