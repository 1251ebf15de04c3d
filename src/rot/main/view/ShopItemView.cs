/*
 * Renders one shop item tile and opens the matching buy confirmation when it is tapped. Show
 * parses the product's type group from the shop config into an ItemInfo.Type. It then fills the
 * name, icon, quality and star sprites for that type, and sets the price and the purchase-limit
 * state. The parsed type is kept so that Buy dispatches the confirmation popup for the same type,
 * passing the item data and the response signal given to Show.
 */
using System;
using UnityEngine;
using rot.config;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model;
using Sfs2X.Entities.Data;
using rot.utils;
using rot.main.shopsignals;

namespace rot.main.view {
	public class ShopItemView : MonoBehaviour {

		public UILabel itemName;
		public UILabel price;
		public UISprite icon;
		public UISprite quality;
		public UISprite star;
		public UISprite currency;
		public UISprite border;
		public GameObject starBG;

		private ShopItemProductInfo data;
		private strange.extensions.signal.impl.Signal<ISFSObject> signal;
		private ItemInfo.Type productType;
		
		private void Awake () {
			UIEventListener.Get(gameObject).onClick += Buy;
		}

		public void Show(ShopItemProductInfo data, strange.extensions.signal.impl.Signal<ISFSObject> signal)
		{			
			NGUITools.SetActive(this.gameObject, true);
			this.data = data;
			this.signal = signal;
			// Enum.Parse throws if the configured group name is not an ItemInfo.Type member, so a
			// new group needs a matching enum value.
			productType = (ItemInfo.Type) Enum.Parse(typeof(ItemInfo.Type), Service.Get<ConfigManager>().GetShopConfig().GetProductTypeByName(data.type).group);
			// Default border; the Scroll case overwrites it.
			Utils.SetSpriteName(border, "bg_30");
			switch (productType) {
			case ItemInfo.Type.Scroll:
				itemName.text = Utils.GetScrollFullName(data.configId) + " x" + data.quantity;
				icon.spriteName = Utils.GetScrollIcon(data.configId, icon);				
				quality.spriteName = "s";
				Utils.SetSpriteName(border, "s");
				starBG.SetActive(false);
				break;
			case ItemInfo.Type.Equipment:
				// Equipment and hero entries build a temporary data object from the config id only
				// to look up names and sprites.
				EquipmentData equipmentData = new EquipmentData(data.configId, 0, 0);
				itemName.text = Utils.GetEquipmentName(equipmentData.GetConfigId());
				icon.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), icon);
				quality.spriteName = Utils.GetEquipmentQualityBg(equipmentData.GetConfigId(), quality);
				star.spriteName = Utils.GetEquipmenStarIcon(equipmentData.GetConfigId());
				star.MakePixelPerfect();
				starBG.SetActive(true);
				break;
			case ItemInfo.Type.Hero:
				HeroData heroData = new HeroData(data.configId, 1, 0);
				itemName.text = Utils.GetHeroFullName(heroData.HeroAdvanceStats);
				icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, icon);
				quality.spriteName = Utils.GetHeroQualityBg(heroData.grade, quality);
				star.spriteName = Utils.GetStarIcon(heroData.grade);
				star.MakePixelPerfect();
				starBG.SetActive(true);
				break;
			case ItemInfo.Type.RandomCoupon:
				CouponInfo couponInfo = Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(data.configId);
				itemName.text = Localization.Get(couponInfo.explain);
				icon.spriteName = Utils.GetCouponIcon(couponInfo, icon);
				quality.spriteName = Utils.GetCouponBg(couponInfo.MaxStar(), quality);
				starBG.SetActive(false);
				break;
			// Other types keep whatever labels and sprites the tile showed before, since nothing
			// is reset for them.
			default:
				break;
			} 			
			DisplayCurrencyAndPrice();
			RefreshItem();
		}
				
		public void RefreshItem() {
			// A negative maxPurchase means no limit. Example: maxPurchase 3 with 3 bought disables
			// the collider and draws the tile at half alpha, so it can no longer be tapped.
			if ((data.maxPurchase >= 0) && (data.purchasedCount >= data.maxPurchase) ) {
				collider.enabled = false;
				GetComponent<UIWidget>().color = new Color(1f, 1f, 1f, 0.5f);
			} else {
				collider.enabled = true;
				GetComponent<UIWidget>().color = Color.white;
			}
		}

		private void DisplayCurrencyAndPrice() {
			string tempPrice = string.Empty;
			string tempCurrency = string.Empty;
		
			// The first positive amount wins, in the order gold, gem, gp, cp, dp, guild coin; if
			// all are zero, the price text and the currency sprite name are left empty.
			if (data.gold > 0) {
				tempPrice = data.gold.ToString();
				tempCurrency = "gold";
			} else if (data.gem > 0) {
				tempPrice = data.gem.ToString();
				tempCurrency = "gem";
			} else if (data.gp > 0) {
				tempPrice = data.gp.ToString();
				tempCurrency = "gp";
			} else if (data.cp > 0) {
				tempPrice = data.cp.ToString();
				tempCurrency = "cp";
			} else if (data.dp > 0) {
				tempPrice = data.dp.ToString();
				tempCurrency = "dp";
			} else if (data.guildCoin > 0) {
				tempPrice = data.guildCoin.ToString();
				tempCurrency = "gc";
			}
			
			price.text = tempPrice;
			currency.spriteName = tempCurrency;
			currency.MakePixelPerfect();
		}
		
		private void Buy(GameObject o) {			
			switch (productType) {
	            case ItemInfo.Type.Scroll:
	            	Service.Get<SignalManager>().showCombineScrollBuyConfirmPopupSignal.Dispatch(data, signal);
	                break;
	            case ItemInfo.Type.Equipment:
	            	Service.Get<SignalManager>().showEquipmentBuyConfirmPopupSignal.Dispatch(data, signal);
	                break;
	            case ItemInfo.Type.Hero:
					Service.Get<SignalManager>().showHeroBuyConfirmPopupSignal.Dispatch(data, signal);
					break;
				case ItemInfo.Type.RandomCoupon:
					Service.Get<SignalManager>().showCouponBuyConfirmPopupSignal.Dispatch(data, signal);
					break;
	            // Types without a confirmation popup do nothing when tapped.
	            default:
	                break;
        	} 
        } 		
	}
}
