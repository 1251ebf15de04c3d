/*
 * Fills pooled item views with received gifts and allows closing only after a short guard time.
 * Closing then runs whichever follow-up was supplied: a dialog signal or a close delegate. Show
 * raises an input-blocking popup and starts the timer. Update counts the timer down and sends the
 * hide-block signal when it runs out, which is also when Close starts working. Each Show overload
 * sets its flag and payload before calling the basic Show.
 */
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.signal.impl;

public class ReceiveGiftPopup : BasePopup
{
	//=========================================INSPECTOR AREA========================

	private UITable table;
	public GameObject btn_close;

	//=========================================VARIABLE==============================
	private List<GiftInfo> giftInfos;
	private ReciveGiftItemView[] itemViews;
	private float minTimeToClose = 0.2f;
	private float time;

	//=========================================SIGNAL SAFE===========================
	private bool haveDialogSignal;
	private Signal<DialogInfos> signalDialog;
	private DialogInfos dialogInfo;

	private bool haveMereSignal;
	private EventDelegate onCloseDelegate;

	protected override void Awake ()
	{
		base.Awake ();
		table = GetComponentInChildren<UITable> ();
		// Passing true includes inactive children, so item views hidden by an earlier ShowData are
		// still found and reused.
		itemViews = table.GetComponentsInChildren<ReciveGiftItemView> (true);
		UIEventListener.Get (btn_close).onClick += Close;
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		haveMereSignal = false;
		haveDialogSignal = false;
	}

	protected override void onEnable ()
	{
		base.onEnable ();
		Service.Get<TutorialManager> ().Dispatch (TutorialKey.SHOW_RECEIVE_GIFT_POPUP);
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	}

	protected override void OnAndroidBack ()
	{
		Close (null);
	}

	protected override void OnDisable ()
	{
		base.OnDisable ();
		Service.Get<TutorialManager> ().Dispatch (TutorialKey.HIDE_RECEIVE_GIFT_POPUP);
	}

	public void Show (List<GiftInfo> giftInfos)
	{
		NGUITools.SetActive (gameObject, true);
		this.giftInfos = giftInfos;
		ShowData ();

		//validated the client to ignore some inputs at a time that the order will not be confused 
		Service.Get<SignalManager> ().showBlockInputPopupSignal.Dispatch (new EventDelegate ());
		// This starts the 0.2 second countdown that Update uses both to lift the input block and
		// to allow Close.
		time = minTimeToClose;
	}

	public void Show (List<GiftInfo> giftInfos, Signal<DialogInfos> signalDialog, DialogInfos dialogInfo)
	{
		haveDialogSignal = true;
		this.signalDialog = signalDialog;
		this.dialogInfo = dialogInfo;
		Show (giftInfos);
	}

	public void Show (List<GiftInfo> giftInfos, EventDelegate onCloseDelegate)
	{
		haveMereSignal = true;
		this.onCloseDelegate = onCloseDelegate;
		Show (giftInfos);
	}

	void ShowData ()
	{
		// Views beyond the gift count are hidden, and gifts beyond the number of views are not
		// displayed.
		for (int i = 0; i < itemViews.Length; i++) {
			if (i < giftInfos.Count) {
				itemViews [i].Show (giftInfos [i]);
			} else {
				itemViews [i].Hide ();
			}
		}
		table.Reposition ();
	}

	protected virtual void Close (GameObject o)
	{
		if (AvailableToClose ()) {
			Hide ();
			if (haveDialogSignal) {
				// Each flag is cleared before its follow-up runs, so a follow-up fires at most
				// once per Show.
				haveDialogSignal = false;
				if (signalDialog != null) {
					signalDialog.Dispatch (dialogInfo);
				}
			}
			if (haveMereSignal) {
				haveMereSignal = false;
				if (onCloseDelegate != null) {
					onCloseDelegate.Execute ();
				}
			}
		}
	}

	void Update ()
	{
		// Once time has dropped below zero this branch stops running, so the countdown ends after
		// lifting the block.
		if (time >= 0) {
			time -= Time.deltaTime;
			if (time <= 0f) {
				Service.Get<SignalManager> ().hideBlockInputPopupSignal.Dispatch ();
			}
		}
	}

	bool AvailableToClose ()
	{
		return time <= 0f;
	}

}
