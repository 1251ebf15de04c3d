/*
 * Shows the rules popup; the close button and the Android back key both just hide it.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class TOAKRulePopup : BasePopup
{
	public GameObject btn_close;
	
	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(this.btn_close).onClick += Close;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}
		
	public void Show()
	{
		NGUITools.SetActive(this.gameObject, true);
	}

	private void Close(GameObject o)
	{
		Hide();
	}
}
