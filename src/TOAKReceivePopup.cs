/*
 * Shows one received item. Show stores an optional callback from its parameters. The close button
 * and the Android back key both go through Close, which hides the popup when no callback was given
 * and otherwise runs the callback.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.view;
using rot.main.signals;
using rot.net.model;
using rot.config;

public class TOAKReceivePopup : BasePopup
{
	public GameObject closeBtn;
	public ItemInfoDisplayView display;

	private EventDelegate callback;
	
	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(closeBtn).onClick += Close;
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}
	
	protected override void OnAndroidBack()
	{
		Close(null);
	}
	
	public void Show(ShowTOAKReceivePopupParameters data)
	{
		NGUITools.SetActive(this.gameObject, true);
		this.callback = data.callback;
		this.display.Show(data.itemInfo);
	}
	
	private void Close(GameObject o)
	{
		// When a callback is present, this method runs it and does not hide the popup itself.
		if (callback == null)
			Hide();
		else
			callback.Execute();
	}
}
