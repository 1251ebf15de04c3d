/*
 * Draws one server row with its localized name, load-status text and sprite, and a "new" badge for
 * recently started servers. Show stores the SocketData and redraws the row. UpdateStatus finds the
 * same server by IP in the login service's current list and redraws the row from that entry. A
 * click on a full server shows a warning. Otherwise it closes the server picker, records this
 * server as the current choice and opens the start-game panel.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.net;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;

public class ServerView : View {
	public UISprite sp_status;
	public UILabel lb_name;
	public UILabel lb_status;
	public UIWidget wg_new;
	/// <summary>
	/// Holds the entry last passed to Show and stays null until then, which UpdateStatus checks
	/// for.
	/// </summary>
	SocketData data;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (gameObject).onClick += SelectServer;
	}

	public void Show(SocketData data){
		NGUITools.SetActive (gameObject, true );
		this.data = data;
		lb_name.text = Localization.Get(data.name);
		SetStatus();
	}

	public void Hide(){
		NGUITools.SetActive (gameObject, false);
	}

	public void UpdateStatus(){
		if(NGUITools.GetActive (gameObject) == true && data != null){
			var list = Service.Get<LoginTelvoDexager>().GetServerList();
			for(int i = 0 ; i < list.Count; i++){
				// Servers match on IP alone; if no entry matches, the row keeps its old data.
				if(list[i].ip == data.ip)
					Show(list[i]);
			}
		}
	}	

	void SetStatus(){
		DateTime UnixStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		// upSince is read as milliseconds since the Unix epoch, and a non-numeric string makes
		// double.Parse throw.
		DateTime startDateTime = UnixStart.AddMilliseconds(double.Parse(data.upSince));
		double totalDays = (DateTime.UtcNow - startDateTime).TotalDays;
		// For example, with newServerStatus at 7, a server up for 3.5 days shows the badge and one
		// up for 8 days does not.
		bool newServer = totalDays <= Service.Get<ConfigManager>().GetConstantConfig().newServerStatus;
		
		lb_status.text = GetStatusText(data.GetStatus());
		sp_status.spriteName = ButtonSpriteName(data.GetStatus());
		NGUITools.SetActive(wg_new.gameObject, newServer);
	}

	string GetStatusText(Status status){
		switch(status){
		case Status.Crowded:
			return Localization.Get("STATUS_CROWD");
		case Status.Full:
			return Localization.Get("STATUS_FULL");
		case Status.Good:
		// Any status not listed falls back to the Good text, the same way ButtonSpriteName falls
		// back to the Good sprite.
		default:
			return Localization.Get("STATUS_GOOD");
		}
	}
	
	string ButtonSpriteName(Status status){
		switch(status){
		case Status.Crowded:
			return "status_crowd";
		case Status.Full:
			return "status_full";
		case Status.Good:
		default:
			return "status_good";
		}
	}

	void SelectServer(GameObject o){
		if(data.GetStatus() == Status.Full){
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.SERVER_FULL_WARNING, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
		}else{
			Service.Get<SignalManager>().hideSelectServerPopupSignal.Dispatch();
			// The choice is stored before the start-game panel opens because
			// StartGameContainer.Show reads the current selected server.
			Service.Get<LoginTelvoDexager>().SetCurrentSelectServer(data);
			Service.Get<SignalManager>().showStartGameContainerSignal.Dispatch();
		}
	}
}
