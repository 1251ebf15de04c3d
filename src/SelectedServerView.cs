/*
 * Each time the object is enabled, it shows the login service's last selected server through a
 * child ServerView, or hides that child when there is none.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.net;

public class SelectedServerView : View {
	public ServerView serverView;

	void OnEnable(){
		Show ();
	}

	void Show(){
		SocketData socket = GetServer ();
		if(socket != null)
			serverView.Show(socket);
		else
			serverView.Hide();
	}
	
	public void UpdateServerList(){
		// An inactive object is skipped because OnEnable redraws it when it is next shown.
		if(NGUITools.GetActive (gameObject))
			Show ();
	}
	
	SocketData GetServer(){
		return Service.Get<LoginTelvoDexager>().GetLastSelectedServer();
	}
}
