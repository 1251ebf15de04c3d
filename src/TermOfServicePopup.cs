/*
 * Shows the terms URL from the game-init config in a WebPopup. The back button stays hidden until
 * the web view notifies, which also ends the OPEN_WEB wait that preload began. When the web view
 * hides itself, that goes through Back, so the popup and the web view close together.
 */
using System;
using UnityEngine;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using rot.main.telvodexager;

public class TermOfServicePopup : BasePopup {
	public GameObject btn_back;
	WebPopup webPopup;

	protected override void Awake ()
	{
		base.Awake ();
		
		Action onPreload = delegate {
			Service.Get<WaitResponseManager>().OnSendRequest(WaitResponseManager.OPEN_WEB);
		};
		
		Action onNotify = delegate {
			SetActiveBack(true);
			Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.OPEN_WEB);
		};
		
		Action onHide = delegate {
			Back(null);
		};
		// webEdgeInsets must have at least four entries, and they are passed to the web view in
		// order.
		int[] insets = Service.Get<ConfigManager>().GetGameInitConfig().webEdgeInsets;
		webPopup = new WebPopup(gameObject, Utils.GetWebViewEdgeInsets(insets[0], insets[1], insets[2], insets[3]), onPreload, onNotify, onHide);
		UIEventListener.Get (btn_back).onClick += Back;
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.None;
	}

	void Open(){
		webPopup.Open(Service.Get<ConfigManager>().GetGameInitConfig().termOfServiceUrl);
	}
	
	public void Show(Action onAccept){
		NGUITools.SetActiveSelf (gameObject, true);
		SetActiveBack(false);
		Open();
	}
	
	void SetActiveBack(bool active){
		NGUITools.SetActiveSelf (btn_back, active);
	}

	void Back(GameObject o){
		Hide ();
		webPopup.Close();
	}
}
