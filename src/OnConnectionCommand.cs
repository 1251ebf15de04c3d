/*
 * Reacts to the outcome of a connection attempt. On success it either sends the login request, or,
 * for a non-guest login with isCheckPrepareDataLogin set, clears that flag and asks the server to
 * check user data first. On failure it ends the LOGIN wait and shows a popup whose retry button
 * dispatches reLoginSignal.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;
using rot.main.telvodexager;

public class OnConnectionCommand: Command
{
	[Inject]
	public bool success { get; set; }

	[Inject]
	public rot.main.telvodexager.WaitResponseManager WaitResponseManager { get; set; }
	/// <summary>
	/// Static, so each Execute replaces the retry callback shared by every instance of this
	/// command.
	/// </summary>
	static EventDelegate.Callback onClick;
	public OnConnectionCommand()
	{
	}

	public override void Execute()
	{
		string username = Service.Get<LoginTelvoDexager>().userName;
		string password = Service.Get<LoginTelvoDexager>().password;
		var loginType = Service.Get<LoginTelvoDexager>().LoginType;
		DLog.Log("OnConnectionCommand: success: " + success+"  "+loginType);
		if (success) {
			// Guests always skip the user-data check. The flag is cleared in the else branch, so a
			// later connection sends login directly unless the flag is set again.
			if(loginType == rot.main.login.LoginType.GUEST || !Service.Get<GameStaticData>().isCheckPrepareDataLogin)
			{
				Service.Get<rot.main.telvodexager.SignalManager>().sendLoginSignal.Dispatch(Service.Get<LoginTelvoDexager>().GetLoginParameter());
			}
			else
			{
				Service.Get<GameStaticData>().isCheckPrepareDataLogin = false;
				WaitResponseManager.OnServerResponse(rot.main.telvodexager.WaitResponseManager.LOGIN);
				Service.Get<rot.main.telvodexager.SignalManager>().sendCheckUserDataSignal.Dispatch();
			}
		}else{
			WaitResponseManager.OnServerResponse(rot.main.telvodexager.WaitResponseManager.LOGIN);
			onClick = ( () => { Service.Get<rot.main.telvodexager.SignalManager>().reLoginSignal.Dispatch(); });
			EventDelegate onClickRetry = new EventDelegate(onClick);
			Service.Get<rot.main.telvodexager.SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter (LocalizationText.CANT_CONNECT_SERVER, LocalizationText.RETRY, onClickRetry, ErrorPopupPriority.DEFAULT));
		}
	}
}
