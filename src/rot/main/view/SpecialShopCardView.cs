/*
 * Shows one special-shop offer card and opens that offer's popup when its buy button is pressed.
 * Show decides visibility from the product type; when the offer is unavailable, it hides the card
 * and skips all label updates. Buy hands the popup a callback that dispatches
 * onRefreshShopSpecialSignal.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.config;
using drataTo.Utils.Core;
using rot.net.model.send;
using rot.main.giftbox;
using rot.main.telvodexager;

namespace rot.main.view {

	public class SpecialShopCardView : View {

		public UILabel lbTitle;
		public UILabel lbPrice;
		public UILabel lbDesc;
		public UISprite icon;
		public GameObject buyBtn;
		public GameObject hot_deal;

		private ShopSpecialProductInfo productInfo;
		
		private void Awake() {
			UIEventListener.Get(this.buyBtn).onClick += this.Buy;
		}
		
		public void Show(ShopSpecialProductInfo productInfo) {
			this.productInfo = productInfo;	
			bool isAvailable = IsAvailable();
			NGUITools.SetActive(this.gameObject, isAvailable);	
			// Hidden cards return before their labels are filled, so they keep the text from any
			// earlier Show.
			if (!isAvailable) {
				return;
			}
			this.lbTitle.text = Localization.Get(productInfo.name);			
			this.lbPrice.text = GetValueString();
			this.lbDesc.text = GetDesc();
			this.icon.spriteName = productInfo.icon;
			this.icon.MakePixelPerfect();	
			bool hotDealAvailable = productInfo.hotDeal > 0;
			NGUITools.SetActive(hot_deal, false);
		}		

		private bool IsAvailable() {
			bool available = true;
			// First top-up needs both the user's event data and the game's switch; types not
			// listed here are always available.
			switch(productInfo.type) {
				case ShopSpecialProductType.FirstTopup:
					available = Service.Get<UserData>().eventData.firstTopUpData.IsFirstTopupAvailable() && Service.Get<GameStaticData>().IsEnableFirstTopup();
					break;
				case ShopSpecialProductType.EventPackage:
					available = Service.Get<GiftBoxEventTelvoDexager>().IsEnableEventPackage;
					break;
				case ShopSpecialProductType.SpecialTreasure:
					available = Service.Get<ConfigManager>().GetConstantConfig().enableSpecialTreasure;		
					break;
				default:
					break;
			}
			return available;
		}

		private string GetValueString() {
			string ret = Localization.Get(productInfo.priceLocalizationKey);
			return ret;
		}

		private string GetDesc() {
			string ret = Localization.Get(productInfo.descLocalizationKey);
			return ret;
		}
		
		private void Buy(GameObject o) {
			// The same delegate is passed as both callbacks of ShowPopupNotifyParameter, so either
			// one triggers the refresh.
			EventDelegate refreshCallback = new EventDelegate(delegate() {
					Service.Get<SignalManager>().onRefreshShopSpecialSignal.Dispatch();
				});
			switch(productInfo.type) {
				case ShopSpecialProductType.EventPackage:					
					Service.Get<SignalManager>().showEventPackagePopupSignal.Dispatch(new ShowPopupNotifyParameter(refreshCallback, refreshCallback));
					break;
				case ShopSpecialProductType.SpecialTreasure:
					Service.Get<SignalManager>().showSpecialTreasurePopupSignal.Dispatch(new ShowPopupNotifyParameter(refreshCallback, refreshCallback));					
					break;
				case ShopSpecialProductType.FirstTopup:
					Service.Get<SignalManager>().showFirstTopupPopupSignal.Dispatch(new ShowPopupNotifyParameter(refreshCallback, refreshCallback));
					break;
				// Types not listed open no popup.
				default:
					break;
			}
		}		
	}
}
