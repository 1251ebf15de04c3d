// Hands the connector's SmartFox events on as the context's connection, login, room and extension signals.
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;

public class NetworkEventListener
{
	[Inject] public ROTConnector connector { get; set; }
	[Inject] public NetworkPackageProcessing packageProcessing { get; set; }
	[Inject] public OnConnectionSignal onConnectionSignal { get; set; }
	[Inject] public OnConnectionLostSignal onConnectionLostSignal { get; set; }
	[Inject] public OnLoginSignal onLoginSignal { get; set; }
	[Inject] public OnLoginErrorSignal onLoginErrorSignal { get; set; }
	[Inject] public OnRoomJoinSignal onRoomJoinSignal { get; set; }
	[Inject] public OnUserEnterRoomSignal onUserEnterRoomSignal { get; set; }
	[Inject] public OnUserExitRoomSignal onUserExitRoomSignal { get; set; }
	[Inject] public OnUserUpdateVariablesSignal onUserUpdateVariablesSignal { get; set; }
	[Inject] public OnExtensionResponseSignal onExtensionResponseSignal { get; set; }

	// The connector raises its events from the frame that delivers the client's queue.
	[PostConstruct]
	public void Listen()
	{
		connector.OnConnectionEvent += onConnectionSignal.Dispatch;
		connector.OnConnectionLostEvent += onConnectionLostSignal.Dispatch;
		connector.OnLoginEvent += onLoginSignal.Dispatch;
		connector.OnLoginErrorEvent += onLoginErrorSignal.Dispatch;
		connector.OnRoomJoinEvent += onRoomJoinSignal.Dispatch;
		connector.OnUserEnterRoomEvent += onUserEnterRoomSignal.Dispatch;
		connector.OnUserExitRoomEvent += onUserExitRoomSignal.Dispatch;
		connector.OnUserVariablesUpdateEvent += onUserUpdateVariablesSignal.Dispatch;
		connector.OnExtensionResponseEvent += OnExtensionResponse;
	}

	void OnExtensionResponse(string cmd, ISFSObject param)
	{
		// The connector hands on no room or packet id: -1 stands for none.
		onExtensionResponseSignal.Dispatch(cmd, -1, param, -1);
		packageProcessing.Process(cmd, param);
	}
}
