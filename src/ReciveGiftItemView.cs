/*
 * Renders one gift as an icon, a name, a quality background and a quantity, choosing each by gift
 * type. The quantity is multiplied for VIP users who meet the gift's requirement. Show activates
 * the object, fills the widgets, then loads the atlases the object uses; Hide deactivates it.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.net;
using rot.config;

public class ReciveGiftItemView : MonoBehaviour
{
	//=========================================INSPECTOR AREA========================
	public UISprite sp_icon;
	public UILabel lb_quantity;
	public UILabel lb_name;
	public UISprite	bg_quality;

	//=========================================VARIABLE==============================
	GiftInfo giftInfo;
	UISprite sp;

	void Awake ()
	{
		// sp is the row's own background sprite, reset to bg_29 on each ShowData and set to empty
		// for scrolls.
		sp = GetComponent<UISprite> ();
	}

	public void Show (GiftInfo giftInfo)
	{
		NGUITools.SetActive (gameObject, true);
		this.giftInfo = giftInfo;
		ShowData ();
		Utils.CheckAndLoadAllAtlasInObject (gameObject);
	}

	void ShowData ()
	{
		// The icon atlas is reset on each show because the RANDOM_EQUIPMENT case swaps in the team
		// UI atlas; without this reset, a reused view would keep that atlas.
		UIAtlas iconAtlas1 = Resources.Load<GameObject> ("Atlases/Icon/iconAtlas1").GetComponent<UIAtlas> ();
		sp_icon.atlas = iconAtlas1;
		string name = string.Empty;
		int quantity = giftInfo.quantity;
		int mul = 1;

		//check muiltiply quantity for vip user
		if (giftInfo.canMulVip) {
			int vipLevel = Service.Get<UserData> ().GetVipLevel ();
			if (vipLevel >= giftInfo.vipRequire) {
				mul = giftInfo.mulVip;
			}
		}
		// These defaults for the quality background and the row frame are overridden below by the
		// RANDOM_COUPON and SCROLL cases.
		bg_quality.spriteName = Utils.GetCouponBg (1, bg_quality);
		Utils.SetSpriteName (sp, "bg_29");

		// A type with no case here leaves name empty and keeps sp_icon's previous sprite name.
		switch (giftInfo.type) {
		//GEM
		case GiftType.GEM:
			name = LocalizationText.GEM;
			sp_icon.spriteName = Utils.GetGemPackIcon (sp_icon);
			break;
		//DUNGEON_KEY
		case GiftType.DUNGEON_KEY:
			name = LocalizationText.SCENARIO_KEY;
			sp_icon.spriteName = Utils.GetDungeonKeyIcon (sp_icon);
			break;
		//GOLD
		case GiftType.GOLD:
			name = LocalizationText.GOLD;
			sp_icon.spriteName = Utils.GetGoldPackIcon (sp_icon);
			break;
		//HERO
		case GiftType.HERO:
			HeroAdvanceStats heroStats = Service.Get<ConfigManager> ().GetHeroConfig ().FindHeroAdvanceStats (giftInfo.GetConfigId ());
			// The hero name spans two lines, with the title above the short name.
			name = Utils.GetHeroTitle (heroStats.id) + "\n" + Utils.GetHeroShortName (heroStats.id);
			sp_icon.spriteName = Utils.GetHeroIcon (heroStats, sp_icon);
			break;
		//ITEM
		case GiftType.ITEM:
			// This EquipmentData is built from the gift's equipment config id with both other
			// arguments zero, and only its config id is read.
			EquipmentData equipment = new EquipmentData (giftInfo.GetEquipmentConfigId (), 0, 0);
			name = Utils.GetEquipmentName (equipment.GetConfigId ());
			sp_icon.spriteName = Utils.GetEquipmentIcon (equipment.GetConfigId (), sp_icon);
			break;
		//RAID_TICKET
		case GiftType.RAID_TICKET:
			name = LocalizationText.RAID_TICKET;
			sp_icon.spriteName = Utils.GetRaidTicketIcon (sp_icon);
			break;
		//RANDOM_COUPON
		case GiftType.RANDOM_COUPON:
			RandomCouponConfig randomCouponConfig = Service.Get<ConfigManager> ().GetRandomCouponConfig ();
			CouponInfo couponInfo = randomCouponConfig.GetCouponInfoById (giftInfo.GetConfigId ());
			name = Utils.GetRandomCouponName (couponInfo);
			sp_icon.spriteName = Utils.GetCouponIcon (couponInfo, sp_icon);
			// The coupon background uses the coupon's highest star count instead of the default of
			// 1.
			bg_quality.spriteName = Utils.GetCouponBg (couponInfo.MaxStar (), bg_quality);
			break;
		//SCROLL
		case GiftType.SCROLL:
			sp.spriteName = "empty";
			name = Utils.GetScrollShortName (giftInfo.GetConfigId ()) + "\n" + Utils.GetScrollTitle (giftInfo.GetConfigId ());
			sp_icon.spriteName = Utils.GetScrollIcon (giftInfo.GetConfigId (), sp_icon);
			bg_quality.spriteName = "empty";
			break;
		//CLOVER
		case GiftType.CLOVER:
			name = Localization.Get ("CLOVER");
			sp_icon.spriteName = Utils.GetCloverIcon (sp_icon);
			break;
		//GP
		case GiftType.GP:
			name = Localization.Get ("GP");
			sp_icon.spriteName = Utils.GetGPIcon (sp_icon);
			break;
		//CP
		case GiftType.CP:
			name = Localization.Get ("CP"); 
			sp_icon.spriteName = Utils.GetCPIcon (sp_icon);
			break;
		//ARENA_KEY
		case GiftType.ARENA_KEY:
			sp_icon.spriteName = Utils.GetArenaKeyIcon (sp_icon);
			name = LocalizationText.PVP_KEY;
			break;
		//TOWER_KEY
		case GiftType.TOWER_KEY:
			sp_icon.spriteName = Utils.GetTowerKeyIcon (sp_icon);
			name = LocalizationText.TOWER_KEY;
			break;
		//VIP_POINT
		case GiftType.VIP_POINT:
			sp_icon.spriteName = Utils.GetVipPointIcon (sp_icon);
			name = LocalizationText.VIP_POINT;
			break;
		//LUCKY_COIN
		case GiftType.LUCKY_COIN:
			sp_icon.spriteName = Utils.GetLuckyCoinIcon (sp_icon);
			name = LocalizationText.LUCKY_COIN;
			break;
		//GC
		case GiftType.GC:
			sp_icon.spriteName = Utils.GetGuildCoinIcon (sp_icon);
			name = LocalizationText.GUILD_DONATION_POPUP_GUILD_COIN;
			break;
		//RANDOM_EQUIPMENT
		case GiftType.RANDOM_EQUIPMENT:
			// Gifts of this type are expected to be RandomEquipmentGiftInfo instances, since the
			// cast result is read directly.
			RandomEquipmentGiftInfo randomEquipmentGiftInfo = giftInfo as RandomEquipmentGiftInfo;
			sp_icon.atlas = Utils.GetTeamUIAtlas ();
			// Weapon and Armor get their own sprites; any other equipment type shows accessory.
			sp_icon.spriteName = randomEquipmentGiftInfo.equipmentType == rot.net.EquipmentType.Weapon ? "weapon" : randomEquipmentGiftInfo.equipmentType == rot.net.EquipmentType.Armor ? "armor" : "accessory";
			int[] gradeArray = randomEquipmentGiftInfo.gradeArray;
			// gradeArray holds a lower and an upper grade. For example, [5,5] gives 5 followed by
			// the star icon text, and [3,5] gives 3, star, ~, 5, star.
			name = gradeArray [0] == gradeArray [1] ? gradeArray [0] + LocalizationText.ICON_STAR : (gradeArray [0] + LocalizationText.ICON_STAR + "~" + gradeArray [1] + LocalizationText.ICON_STAR);
			break;
		//REWARD_SELECTOR
		case GiftType.REWARD_SELECTOR:
			RewardSelectorConfig rewardSelectorConfig = Service.Get<ConfigManager> ().GetRewardSelectorConfig ();
			RewardSelectorInfo rewardSelectorInfo = rewardSelectorConfig.GetSelector (giftInfo.GetConfigId ());
			name = Utils.GetRewardSelectorName (rewardSelectorInfo);
			sp_icon.spriteName = Utils.GetRewardSelectorIcon (rewardSelectorInfo, sp_icon);
			break;
		//DEFENSE_POINT
		case GiftType.DEFENSE_POINT:
			sp_icon.spriteName = Utils.GetDefensePointIcon (sp_icon);
			name = Utils.ShowText (LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.DEFENSE_POINT);
			break;
		}
		lb_quantity.text = Utils.NumberFormat (quantity * mul);
		lb_name.text = name;
		lb_name.spacingY = 4;
		// This check uses the formatted text, so a quantity of zero, including after the
		// multiplier, leaves the label blank.
		if (lb_quantity.text == "0") {
			lb_quantity.text = string.Empty;
		}
	}

	public void Hide ()
	{
		NGUITools.SetActive (gameObject, false);
	}
}
