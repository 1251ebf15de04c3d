/*
 * Connects the send-clover success signal to the friend info popup's refresh handler on
 * registration, and disconnects it on removal.
 */
using rot.main.telvodexager;
using rot.main.signals;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using rot.main.signals.friend;

public class FriendInfoPopupMediator : Mediator 
{

	[Inject] public 	FriendInfoPopup 	view { get; set;}
	[Inject] public 	SendCloverSuccesSignal	sendCloverSuccesSignal { get; set;}

	public override void OnRegister ()
	{
		sendCloverSuccesSignal.AddListener(view.SendCloverSuccess);
	}

	public override void OnRemove ()
	{
		sendCloverSuccesSignal.RemoveListener(view.SendCloverSuccess);
	}

	void OnDestroy(){
		// Calling OnRemove here also drops the listener when the object is destroyed.
		OnRemove();
	}
}
