/*
 * Start-game panel that shows the current server, a change-server button and start buttons. The
 * game-init config flag enableChooseServer decides which start button appears and whether the
 * server widget shows. Starting first checks for an unsupported device, then for a full server. It
 * then opens platform choice, or sends an auto connection when saved login data exists.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.net;
using rot.utils;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class StartGameContainer : BasePopup {
	public GameObject btn_start;
	public GameObject btn_start2;
	public GameObject wg_server;
	public GameObject btn_change;
	public ServerView currentSelectedServer;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (btn_change).onClick += ChangeServer;
		UIEventListener.Get (btn_start).onClick += StartGame;
		UIEventListener.Get (btn_start2).onClick += StartGame;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.None;
	}
	
	public void Show(){
		NGUITools.SetActiveSelf (gameObject, true);
		// With server choice on, the server widget and btn_start show; with it off, only
		// btn_start2 shows. Both buttons call StartGame.
		bool active = Service.Get<ConfigManager>().GetGameInitConfig().enableChooseServer;
		NGUITools.SetActiveSelf (wg_server, active);
		NGUITools.SetActiveSelf (btn_start, active);
		NGUITools.SetActiveSelf (btn_start2, !active);

		SocketData data = Service.Get<LoginTelvoDexager>().GetCurrentSelectServer();
		currentSelectedServer.Show(data);
	}

	void StartGame(GameObject o){	
		if(Service.Get<DetectorManager>().DetectUnsupportDevice()){
			// An unsupported device ends the start here without any popup from this method.
			return;
		}
		SocketData server = Service.Get<LoginTelvoDexager>().GetCurrentSelectServer();
		if(server.GetStatus () == Status.Full){
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.SERVER_FULL_WARNING, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
		}else if(!HasAutoLoginData ()){
			Hide ();
			Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch();
		}else{
			Hide ();
			Service.Get<LoginTelvoDexager>().SendAutoConnection();
		}
	}
	
	bool HasAutoLoginData(){
		return Service.Get<LoginTelvoDexager>().HasAutoLoginData();
	}

	/// <summary>
	/// Hides this panel and opens the server picker, where choosing a server reopens this panel.
	/// </summary>
	void ChangeServer(GameObject o){
		Hide ();
		Service.Get<SignalManager>().showSelectServerPopupSignal.Dispatch();
	}
}
