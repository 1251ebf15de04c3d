/*
 * Confirmation popup for buying a coupon product with gems. Show stores the product and reply
 * signal, then looks up the coupon's icon and localised explanation. Buy passes a deferred
 * purchase request to BuyItemByGem before hiding.
 */
using UnityEngine;
using rot.main.telvodexager;
using rot.main.mediator;
using rot.config;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using drataTo.Utils.Core;

public class CouponBuyConfirmPopup : BasePopup {

	public UISprite icon;

	public UILabel lb_price,name;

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
		// The looked-up info is used right away, so data.configId is expected to name a configured
		// coupon.
		CouponInfo info = Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(data.configId);
		icon.spriteName = global::Utils.GetCouponIcon(info, icon);
		name.text = Localization.Get(info.explain);
		lb_price.text = Utils.GetShopItemPriceWithIcon (data);
	}

	void Buy (GameObject o)
	{
		// The reply signal and product id go onto WaitResponseShopData before the buy signal is
		// dispatched, in the same order as the scroll popup.
		EventDelegate confirmBuy = new EventDelegate (delegate {
			WaitResponseShopData.Instance.signal = signal;
			WaitResponseShopData.Instance.cookie = data.id;
			Service.Get<rot.main.telvodexager.GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;
			Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new rot.net.model.send.SendBuyItem(data.id,string.Empty));
		});
		rot.utils.Utils.BuyItemByGem (data.gem, confirmBuy);
		Hide();
	}
	
	/// <summary>
	/// Matches the click handler signature for the close button and forwards to the parameterless
	/// Hide.
	/// </summary>
	void Hide (GameObject o)
	{
		Hide ();
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	} 
}
