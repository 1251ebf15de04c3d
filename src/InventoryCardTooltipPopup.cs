// The tooltip of an inventory card; its parameter carries nothing in this code base, so it only opens.
using UnityEngine;

public class InventoryCardTooltipPopup : BasePopup
{
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(ShowInventoryCardTooltipParameter parameter)
	{
		NGUITools.SetActive(gameObject, true);
	}
}
