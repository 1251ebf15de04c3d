/*
 * Shows one special-treasure pack by type and starts its in-app purchase. Show fills in the
 * description with the localized price, the daily gems, the total gems and the price. It shows or
 * hides the bonus coupon view, then runs CheckStatus. CheckStatus dims the card once any treasure
 * pack has been bought. For this card's own type, when the pack is not AVAILABLE, it also shows
 * the purchased icon and replaces the price with a days-left or available-tomorrow text. Buy
 * dispatches the pack's SKU through buyIAPSignal with the Special_Treasure source.
 */
namespace rot.main.giftbox
{
	public class SpecialTreasurePopupItemView : UnityEngine.MonoBehaviour 
	{
		public UILabel lb_desc;
		public UILabel lb_gemReceive;
		public UILabel lb_cost;
		public UILabel lb_dayGems;

		public UISprite sp_mask;
		public UISprite sp_iconPurchased;
		public SpecialTreasureBonusRewardView specialTreasureBonusRewardView;
		public UnityEngine.GameObject btn_buy;

		private TreasurePackType type;

		public UISprite hotSprite;
		public UISprite saleSprite;

		void Awake()
		{
			// Only the two Chinese language types swap the hot and sale sprite names. Every other
			// language keeps the sprites set on the object.
			switch(Utils.GetCurrentLanguageType())
			{
				case LanguageType.SimplifiedChinese:
					hotSprite.spriteName = "month card_03030003";
	                saleSprite.spriteName = "month card_0302010001";
					break;
				case LanguageType.TraditionalChinese:
					hotSprite.spriteName = "month card_03030003";
	                saleSprite.spriteName = "month card_0302010001";
					break;
			}
			UIEventListener.Get (btn_buy).onClick += Buy;
		}

		public void Show(TreasurePackType type)
		{
			this.type = type;

			rot.config.PremiumProductValueInfo premiumProductValueInfo = GetPremiumProductValueInfo ();
			rot.config.PremiumProductInfo premiumProductInfo = GetPremiumProductInfo ();

            lb_desc.text = string.Format(LocalizationText.SPECIAL_TREASURE_POPUP_PACK_DESC , Localization.Get (premiumProductInfo.priceLocalizationKey));
			lb_dayGems.text = string.Format (LocalizationText.SPECIAL_TREASURE_DAILY_GEM_INFO, premiumProductValueInfo.dailyGem);
			// Total gems are daily gems times duration. For example, 100 a day for 30 days shows
			// 3000.
			lb_gemReceive.text = string.Format(LocalizationText.SPECIAL_TREASURE_POPUP_PACK_GEM_RECEIVE, premiumProductValueInfo.dailyGem * premiumProductValueInfo.duration);
			lb_cost.text = Localization.Get (premiumProductInfo.priceLocalizationKey);

			// A negative randomCouponId means the pack has no bonus coupon, so the bonus view is
			// hidden.
			if (premiumProductValueInfo.randomCouponId >= 0)
			{
				specialTreasureBonusRewardView.Show (premiumProductValueInfo.randomCouponId);
			}
			else 
			{
				specialTreasureBonusRewardView.Hide ();
			}
				
			// Runs last so that any days-left text it writes overrides the price set above.
			CheckStatus ();
		}

		private void CheckStatus()
		{
			var giftBoxEventTelvoDexager = drataTo.Utils.Core.Service.Get<GiftBoxEventTelvoDexager> ();
            bool hasBoughtOne = giftBoxEventTelvoDexager.HasBoughtOneTreasurePack();
            // The check covers any treasure pack, not just this type. Buying one pack therefore
            // dims every card.
            if (hasBoughtOne)
			{
				NGUITools.SetActiveSelf (sp_mask.gameObject, true);
				// 160/255 is about 0.63 opacity for the mask.
				sp_mask.alpha = 160 / 255f;

				MonthlyPackStatus monthlyPackStatus = giftBoxEventTelvoDexager.GetMonthlyPackStatus(type);
				if (monthlyPackStatus != MonthlyPackStatus.AVAILABLE)
				{
					rot.config.PremiumProductValueInfo valueInfo = giftBoxEventTelvoDexager.GetPremiumProductValueInfoByTreasurePackType(type);
					net.BoughtMonthlyGem boughtMonthlyGem = giftBoxEventTelvoDexager.GetBoughtMonthlyGem (type);

					// Lowered to 70/255, about 0.27, when this type is bought and not currently
					// available.
					sp_mask.alpha = 70 / 255f;
					NGUITools.SetActiveSelf (sp_iconPurchased.gameObject, true);

					int dayLeft = giftBoxEventTelvoDexager.GetMonthlyPackDayLeft (type);
                    // AVAILABLE_TOMORROW shows its fixed text. Any other non-available status
                    // shows the remaining day count.
                    lb_cost.text = monthlyPackStatus == MonthlyPackStatus.AVAILABLE_TOMORROW ? LocalizationText.SPECIAL_TREASURE_AVAILABLE_TOMORROW : string.Format(LocalizationText.SPECIAL_TREASURE_PACK_DAY_LEFT, dayLeft.ToString());
				}
			}
			else
			{
				NGUITools.SetActiveSelf (sp_iconPurchased.gameObject, false);
				NGUITools.SetActiveSelf (sp_mask.gameObject, false);
			}
		}



		private rot.config.PremiumProductValueInfo GetPremiumProductValueInfo()
		{
			return drataTo.Utils.Core.Service.Get<GiftBoxEventTelvoDexager> ().GetPremiumProductValueInfoByTreasurePackType (type);
		}

		private rot.config.PremiumProductInfo GetPremiumProductInfo()
		{
			return drataTo.Utils.Core.Service.Get<GiftBoxEventTelvoDexager> ().GetPremiumProductInfoByTreasurePackType (type);
		}


		private void Buy(UnityEngine.GameObject o)
		{
			var premiumProductInfo = drataTo.Utils.Core.Service.Get<GiftBoxEventTelvoDexager> ().GetPremiumProductInfoByTreasurePackType (type);
			
			// The SKU is looked up again at click time from the current type.
			drataTo.Utils.Core.Service.Get<telvodexager.SignalManager> ().buyIAPSignal.Dispatch (new command.BuyIAPParameter (premiumProductInfo.sku, net.model.send.IapActionSource.Special_Treasure));
		}
	}
}
