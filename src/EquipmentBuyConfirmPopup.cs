using UnityEngine;
using rot.config;
using rot.net;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;

/// <summary>
/// Confirmation popup for buying a piece of equipment from a shop: its icon, name and price. Buying
/// (after the gem check) stores the reply signal and the product id in WaitResponseShopData, then sends the request.
/// </summary>
public class EquipmentBuyConfirmPopup : BasePopup
{
	public UISprite icon;
	public UILabel lb_name;
	public UILabel lb_price;
	public GameObject buyBtn;
	public GameObject closeBtn;

	ShopItemProductInfo data;
	Signal<ISFSObject> signal;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(buyBtn).onClick += Buy;
		UIEventListener.Get(closeBtn).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(ShopItemProductInfo product, Signal<ISFSObject> signal)
	{
		NGUITools.SetActive(gameObject, true);
		data = product;
		this.signal = signal;
		EquipmentConfigId configId = new EquipmentConfigId(data.configId);
		icon.spriteName = Utils.GetEquipmentIcon(configId, icon);
		lb_name.text = Utils.GetEquipmentName(configId);
		lb_price.text = Utils.GetShopItemPriceWithIcon(data);
	}

	private void Buy(GameObject o)
	{
		EventDelegate confirmBuy = new EventDelegate(delegate {
			WaitResponseShopData.Instance.signal = signal;
			WaitResponseShopData.Instance.cookie = data.id;
			Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new rot.net.model.send.SendBuyItem(data.id, string.Empty));
		});
		Utils.BuyItemByGem(data.gem, confirmBuy);
		Hide();
	}
}
