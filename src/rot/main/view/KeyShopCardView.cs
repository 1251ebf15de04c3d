/*
 * Card for one merchant product in the key shop. Show stores the product and fills the title,
 * price, daily stock and icon. It shows the stock counter when maxPurchase is positive and the
 * unlimited marker otherwise. The buy button records the pending purchase on WaitResponseShopData
 * under the product id, chooses a tracking reason by id and dispatches the buy. Gem prices first
 * go through Utils.BuyItemByGem.
 */
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.telvodexager;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public class KeyShopCardView : View
	{
		#region Variables
		
		public UILabel lbTitle;
		public UILabel lbPrice;
		public UILabel lbStack;
		public UISprite icon;
		public GameObject buyBtn;
		
		public GameObject objStack;
		public GameObject objUnlimited;
		
		ShopMerchantProducts product;

		#endregion

		#region Monobehavior Functions

		void Awake ()
		{
			UIEventListener.Get(buyBtn).onClick += Buy;
		}
		
		#endregion
		
		#region Public Functions

		public void Show(ShopMerchantProducts product)
		{
			this.product = product;
			// The localized name is used as a format string, with the quantity filling its
			// placeholder.
			lbTitle.text = string.Format(Localization.Get(product.name), product.quantity);
			lbPrice.text = GetPrice();
			lbStack.text = GetStack();
			icon.spriteName = GetIcon();
			icon.MakePixelPerfect();
			// A maxPurchase of zero or less counts as unlimited, so only one of the two markers is
			// active.
			NGUITools.SetActive(objStack, product.maxPurchase > 0);
			NGUITools.SetActive(objUnlimited, product.maxPurchase <= 0);
		}

		private string GetPrice()
		{
			if (product.gem > 0)
			{
				// The amount is joined directly to the icon name. A gem price of 50 gives
				// "50icon_gem".
				return product.gem + "icon_gem";
			} else
			{
				return product.clover + "icon_clover";
			}
		}

		private string GetStack()
		{
			return string.Format(LocalizationText.TODAY_AVAILABLE, product.numOfPurchaseLeft);
		}

		private string GetIcon()
		{
			return product.icon;
		}

		private void Buy(GameObject o)
		{
			var buyFunction = new EventDelegate(() =>
			{
				WaitResponseShopData.Instance.signal = Service.Get<SignalManager>().sendMerchantShopBuyRespondSignal;
				WaitResponseShopData.Instance.cookie = product.id;
				Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_MERCHANT;
				// This is the same id-to-reason table as in MerchantRowView. Ids not listed keep
				// SHOP_MERCHANT.
				int[] itemMerchantIDs = new int[]{ 10010001, 10010003, 10010004, 10010005, 10010006 };
				Reasons[] itemMerchantReasons = new Reasons[]{ Reasons.SHOP_MERCHANT_GOLD_MOUNTAIN, Reasons.SHOP_MERCHANT_DUNGEON_KEY, Reasons.SHOP_MERCHANT_RAID_TICKET, Reasons.SHOP_MERCHANT_ARENA_KEY, Reasons.SHOP_MERCHANT_TOWER_KEY };
				for (int i=0; i<itemMerchantIDs.Length; i++)
				{
					if (product.id == itemMerchantIDs[i])
					{
						Service.Get<GameStaticData> ().currentFeatureTracking = itemMerchantReasons [i];
						break;
					}
				}
				Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new rot.net.model.send.SendBuyItem(product.id, string.Empty));
			});
			// Reads product, so Show must have run before the button is clicked.
			if(product.gem > 0)
			{
				Utils.BuyItemByGem(product.gem, buyFunction);
			}
			else
			{
				buyFunction.Execute();
			}
		}
		
		#endregion
	}
}
