/*
 * Starts the server connection. It logs the injected host and port, marks a LOGIN request as
 * pending in WaitResponseManager and then asks ROTConnector to connect.
 */
using strange.extensions.command.impl;
using rot.net;
using rot.main.telvodexager;

public class InitNetworkConnectionCmd : Command {

	[Inject]
	public string serverName {get;set;}
	
	[Inject]
	public int port {get;set;}
	
	[Inject]
	public ROTConnector connector {get;set;}
	
	[Inject]
	public NetworkEventListener networkEventListener { get;set;}

	[Inject]
	public WaitResponseManager WaitResponseManager { get; set;}	
	
	public override void Execute ()
	{
		GameLog.Log("Connect " + serverName + "  " + port, false);
		// The LOGIN wait is registered before Connect is called, so the pending state already
		// exists when Connect runs.
		WaitResponseManager.OnSendRequest(rot.main.telvodexager.WaitResponseManager.LOGIN);
		
		connector.Connect(serverName, port);
	}
}
