// The mask over everything but the inventory while items are picked for selling; a tap on it cancels the sale.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.views.collect;
using UnityEngine;

public class SellItemMaskPopup : BasePopup
{
	// The part left clear, over the inventory.
	public UIWidget hole;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(gameObject).onClick += o => Service.Get<SignalManager>().cancelMultiSellSignal.Dispatch();
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.None;
	}

	// type: the kind of item picked; the inventory under the hole shows only those.
	public void Show(UIWidget inventory, CollectType type)
	{
		NGUITools.SetActive(gameObject, true);
		hole.SetAnchor(inventory.gameObject);
	}
}
