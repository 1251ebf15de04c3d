/*
 * One crusade shop entry that displays a product according to its type string and opens the
 * matching buy confirmation popup when clicked. Show stores the product and fills the name, icon,
 * quality background and stars for scrolls, equipment or heroes. It then sets the CP price and
 * calls RefreshItem, which greys out and disables the entry once the purchase limit is reached.
 * Buy reads the stored product, so Show must run first.
 */
using UnityEngine;
using rot.config;
using drataTo.Utils.Core;

namespace rot.main.view
{	
	public class CrusadeShopItemView : MonoBehaviour
	{
		
		public UILabel itemName,price;
		
		public UISprite icon,quality,star,border;
			
		public GameObject starBG;
	
		ShopItemProductInfo data;
	
		void Awake ()
		{
			UIEventListener.Get(gameObject).onClick += Buy;
		}
		
		public void Show (ShopItemProductInfo data)
		{
			NGUITools.SetActive (gameObject, true);
			this.data=data;
			// The border defaults to this sprite; only the scroll case clears it.
			Utils.SetSpriteName(border, "teamL10");
		
			switch(data.type){
			case "CrusadeScroll":{
				itemName.text = Utils.GetScrollFullName(data.configId)+" x"+data.quantity;
				icon.spriteName =  Utils.GetScrollIcon(data.configId, icon);
				// Scrolls show no quality background, border or star background.
				quality.spriteName = string.Empty;
				Utils.SetSpriteName(border, string.Empty);
				starBG.SetActive(false);
				break;
			}
			case "CrusadeEquipment":{
				// A temporary EquipmentData, like the HeroData below, is built with fixed extra
				// arguments just to read the name and sprites through its config id.
				EquipmentData equipData = new EquipmentData(data.configId,0,0);
				itemName.text = Utils.GetEquipmentName(equipData.GetConfigId());
				icon.spriteName = Utils.GetEquipmentIcon(equipData.GetConfigId(),icon);
				quality.spriteName = Utils.GetEquipmentQualityBg(equipData.GetConfigId());
				star.spriteName = Utils.GetEquipmenStarIcon(equipData.GetConfigId());
				star.MakePixelPerfect();
				starBG.SetActive(true);
				break;
			}
			case "CrusadeHero":{
				HeroData heroData = new HeroData(data.configId,1,0);
				itemName.text = Utils.GetHeroFullName(heroData.HeroAdvanceStats);
				icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats,icon);
				quality.spriteName = Utils.GetHeroQualityBg(heroData.grade);
				star.spriteName = Utils.GetStarIcon(heroData.grade);
				star.MakePixelPerfect();
				starBG.SetActive(true);
				break;
			}
			case "CrusadeCoupon":{			
				break;
			}
			}
			price.text = data.cp.ToString ();
			RefreshItem ();
		}
	
		public void RefreshItem ()
		{
			// With maxPurchase 3 and purchasedCount 3, the collider is turned off so clicks stop
			// reaching Buy, and the widget is drawn at half alpha.
			if (data.purchasedCount >= data.maxPurchase) {
				collider.enabled = false;
				GetComponent<UIWidget> ().color = new Color (1f, 1f, 1f, 0.5f);
			} else {
				collider.enabled = true;
				GetComponent<UIWidget> ().color = Color.white;
			}
		}

		void Buy (GameObject o)
		{
			switch(data.type){
			case "CrusadeScroll":{
				// Each type sends its own show-popup signal carrying the product and the crusade
				// reply signal, so the purchase result comes back on the crusade channel.
				Service.Get<rot.main.telvodexager.SignalManager>().showCombineScrollBuyConfirmPopupSignal.Dispatch(data,Service.Get<rot.main.telvodexager.SignalManager>().onCrusadeShopBuyRespondSignal);
				break;
			}
			case "CrusadeEquipment":{
				Service.Get<rot.main.telvodexager.SignalManager>().showEquipmentBuyConfirmPopupSignal.Dispatch(data,Service.Get<rot.main.telvodexager.SignalManager>().onCrusadeShopBuyRespondSignal);
				break;
			}
			case "CrusadeHero":{
				Service.Get<rot.main.telvodexager.SignalManager>().showHeroBuyConfirmPopupSignal.Dispatch(data,Service.Get<rot.main.telvodexager.SignalManager>().onCrusadeShopBuyRespondSignal);
				break;
			}
			case "CrusadeCoupon":{
				break;
			}
			}
		}
	}
}
