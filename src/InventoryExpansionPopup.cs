// More inventory room for heroes or equipment: the slots the first slot product of that kind adds and its gem price.
using drataTo.Utils.Core;
using rot.config;
using rot.main.views.collect;
using UnityEngine;

public class InventoryExpansionPopup : BasePopup
{
	public UILabel lb_slots;
	public UILabel lb_price;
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

	public void Show(CollectType type)
	{
		NGUITools.SetActive(gameObject, true);
		ShopConfig shop = Service.Get<ConfigManager>().GetShopConfig();
		foreach (InventorySlotProduct product in (type == CollectType.EQUIPMENT ? shop.equipmentSlotProducts : shop.heroSlotProducts).Values)
		{
			lb_slots.text = "+" + product.slots;
			lb_price.text = product.gem.ToString();
			break;
		}
	}
}
