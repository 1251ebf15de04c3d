/*
 * Confirmation popup for buying a scroll product with gems. Show must run before Buy, because it
 * stores the product and the reply signal. Show also fills the name, owned count, quality, icon,
 * description and price. Buy wraps the purchase request in a delegate and hands it, with the gem
 * price, to BuyItemByGem; the popup then hides at once whatever happens to that delegate.
 */
using UnityEngine;
using rot.config;
using rot.main.telvodexager;
using rot.main.mediator;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using drataTo.Utils.Core;

public class CombineScrollBuyConfirmPopup : BasePopup {

	public UILabel name, quantity, desc, lb_price;
	
	public UISprite quality, icon;

	public GameObject buyBtn,closeBtn;

	ShopItemProductInfo data;

	private Signal<ISFSObject> signal;
	
	// Use this for initialization
	void Awake () {
		base.Awake();
		UIEventListener.Get(buyBtn).onClick += Buy;
		UIEventListener.Get (closeBtn).onClick += Hide;
	}

	public void Show (ShopItemProductInfo product,Signal<ISFSObject> signal)
	{
		NGUITools.SetActive(gameObject,true);
		this.data = product;
		this.signal = signal;
		CombineScrollCollectData collectData = Service.Get<UserCollectData>().GetCombineScrollCollectDataByID(this.data.configId);
		this.name.text = Utils.GetScrollFullName(data.configId) + " x" + data.quantity;
		// A scroll the user has never collected has no collect data, so the owned count shows "0"
		// instead.
		this.quantity.text = LocalizationText.IN_POSSESSION +  (collectData == null ? "0" : collectData.quantity.ToString());
		this.quality.spriteName = global::Utils.GetScrollBgQuality(data.configId);
		this.icon.spriteName = global::Utils.GetScrollIcon(data.configId, this.icon);
		// The localisation key is built from the config id, so configId 12 looks up
		// "SCROLL_12_DESC".
		this.desc.text = Localization.Get("SCROLL_"+data.configId+"_DESC");
		this.lb_price.text = Utils.GetShopItemPriceWithIcon (data);
	}

	void Buy (GameObject o)
	{
		// Runs only if BuyItemByGem invokes it. It stores the reply signal and the product id as
		// cookie on the shared WaitResponseShopData instance, and sets the tracking reason, before
		// dispatching the buy request, so all are in place when the request goes out.
		EventDelegate confirmBuy = new EventDelegate (delegate {
			WaitResponseShopData.Instance.signal = signal;
			WaitResponseShopData.Instance.cookie = data.id;
			Service.Get<rot.main.telvodexager.GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new rot.net.model.send.SendBuyItem(data.id,string.Empty));
		});
		rot.utils.Utils.BuyItemByGem (data.gem, confirmBuy);
		Hide();
	}

	void Hide (GameObject o)
	{
		NGUITools.SetActive (gameObject, false);
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	}
}
