/*
 * Rule popup that only opens and closes; both its close button and the Android back key hide it.
 */
using UnityEngine;

public class OfflineModeRulePopup : BasePopup
{
	public GameObject btn_close;
		
	protected override void Awake () 
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Close;
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}
	
	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}
	
	private void Close(GameObject o)
	{
		Hide();
	}
}
