/*
 * Fills one item slot from an ItemInfo. It activates the slot, sets the quantity label and hides
 * the star background. Then, by item type, it picks the icon and the quality frame. Heroes,
 * equipment, gems and single-star coupons also get a star sprite with its background.
 * Config-backed types build data objects or look up config managers through Service to get their
 * sprite names.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using rot.net.model;
using rot.config;

namespace rot.main.view {
	public class ItemInfoDisplayView : MonoBehaviour {

		public UISprite icon;

		public UISprite quality;

		public UISprite star;

		public UILabel quantity;

		public GameObject starBG;

		public void Show(ItemInfo data) {
			NGUITools.SetActive(gameObject, true);
			// Re-enables the slot's own sprite, if it has one, because the Scroll case turns it
			// off on an earlier Show.
			var render = GetComponent<UISprite>();
			if (render) {
				render.enabled = true;
			}
			if (quantity) {
				// A quantity of 0 or 1 shows an empty label; 25 shows the NumberFormat text.
				quantity.text = data.quantity <= 1 ? string.Empty : Utils.NumberFormat(data.quantity);
			}
			// starBG starts hidden here, and only the cases that set a star turn it back on.
			NGUITools.SetActive(starBG, false);
			icon.type = UIBasicSprite.Type.Simple;
			// A type with no case below leaves icon, quality and star with whatever sprite names
			// they already had.
			switch (data.type) {
				case ItemInfo.Type.Hero:
					// A level-1 HeroData is built only to derive the icon and grade from the
					// config id.
					var heroData = new HeroData(data.GetConfigId(), level: 1);
					icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, icon);
					quality.spriteName = Utils.GetHeroQualityBg(heroData.grade, quality);
					star.spriteName = Utils.GetStarIcon(heroData.grade);
					star.MakePixelPerfect();
					NGUITools.SetActive(starBG, true);
					break;

				case ItemInfo.Type.Equipment:
					// Equipment is built with zeros for the other two constructor values, only to
					// read its icon, frame and grade from the config id.
					var equipmentData = new EquipmentData(data.GetEquipmentConfigId(), 0, 0);
					icon.spriteName = Utils.GetEquipmentIcon(equipmentData.GetConfigId(), icon);
					quality.spriteName = Utils.GetEquipmentQualityBg(equipmentData.GetConfigId(), quality);
					star.spriteName = Utils.GetStarIcon(equipmentData.GetGrade());
					star.MakePixelPerfect();
					NGUITools.SetActive(starBG, true);
					break;

				case ItemInfo.Type.SocketGem:
					var gemData = new GemData(data.GetConfigId());
					icon.spriteName = Utils.GetSocketGemIcon(gemData.stats, icon);
					quality.spriteName = Utils.GetSocketGemQualityBg(gemData.stats.grade);
					star.spriteName = Utils.GetStarIcon(gemData.stats.grade);
					star.MakePixelPerfect();
					NGUITools.SetActive(starBG, true);
					break;

				case ItemInfo.Type.Scroll:
					// Scrolls hide the slot sprite and use the "empty" quality sprite. They always
					// show an X-prefixed count, even for quantity 1, which overrides the label set
					// above.
					if (render) {
						render.enabled = false;
					}
					icon.spriteName = Utils.GetScrollIcon(data.GetConfigId(), icon);
					quality.spriteName = "empty";
					quantity.text = LocalizationText.X + Utils.NumberFormat(data.quantity);
					break;

				case ItemInfo.Type.RandomCoupon:
					var coupon = Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(data.GetConfigId());
					icon.spriteName = Utils.GetCouponIcon(coupon, icon);
					quality.spriteName = Utils.GetCouponBg(coupon.MaxStar(), quality);
					// A coupon with a star range writes it into the quantity label. For example,
					// min 3 and max 5 gives 3 + ICON_STAR + " ~ " + 5 + ICON_STAR. A coupon with a
					// single star count uses the star sprite instead.
					if (coupon.MaxStar() > coupon.MinStar()) {
						quantity.text = coupon.MinStar() + LocalizationText.ICON_STAR + " ~ " + coupon.MaxStar() + LocalizationText.ICON_STAR;
					}
					else {
						star.spriteName = Utils.GetStarIcon(coupon.MaxStar());
						star.MakePixelPerfect();
						NGUITools.SetActive(starBG, true);
					}
					break;

				case ItemInfo.Type.RewardSelector:
					RewardSelectorConfig rbConfig = Service.Get<ConfigManager>().GetRewardSelectorConfig();
					RewardSelectorInfo selector = rbConfig.GetSelector(data.GetConfigId());
					// An unknown selector id leaves the icon and frame unchanged.
					if (selector != null) {
						icon.spriteName = Utils.GetRewardSelectorIcon(selector, icon);
						quality.spriteName = Utils.GetCouponBg(1, quality);
					}
					break;

				// This case and the currency and key cases below each use one fixed icon and the
				// one-star coupon frame, with no star sprite.
				case ItemInfo.Type.Gold:
					icon.spriteName = Utils.GetGoldPackIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.Gem:
					icon.spriteName = Utils.GetGemPackIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.Cp:
					icon.spriteName = Utils.GetCPIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.Gp:
					icon.spriteName = Utils.GetGPIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.ScenarioKey:
					icon.spriteName = Utils.GetDungeonKeyIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.ArenaKey:
					icon.spriteName = Utils.GetArenaKeyIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.TowerKey:
					icon.spriteName = Utils.GetTowerKeyIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.RaidTicket:
					icon.spriteName = Utils.GetRaidTicketIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.Clover:
					icon.spriteName = Utils.GetCloverIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.LuckyCoin:
					icon.spriteName = Utils.GetLuckyCoinIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.DefensePoint:
					icon.spriteName = Utils.GetDefensePointIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;

				case ItemInfo.Type.GuildCoin:
					icon.spriteName = Utils.GetGuildCoinIcon(icon);
					quality.spriteName = Utils.GetCouponBg(1, quality);
					break;
			}
		}

		public void Hide() {
			NGUITools.SetActive(gameObject, false);
		}

	}
}
