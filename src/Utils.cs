// The game's helpers for screens: icon sprites and names of what the player owns, numbers and times
// as the screens show them, models in previews, and small lookups in the configs and user data.
// Icons live in the icon atlas under the names built here ("hero_12", "star_3", ...); names are
// localization keys from the configs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using drataTo.Utils.Core;
using rot.battle.HUD;
using rot.config;
using rot.main.telvodexager;
using rot.net;
using rot.net.model;
using UnityEngine;

public static class Utils
{
	public const string ICON_ATLAS = "Atlases/Icon/iconAtlas1";
	public const string HERO_ICON_ATLAS = "Atlases/Icon/heroIconAtlas";
	public const string TEAM_UI_ATLAS = "Atlases/TeamUI/teamUIAtlas";
	const string DEFAULT_AVATAR = "avatar_default";
	const string PREVIEW_CAMERA = "ModelPreviewCamera_";

	static readonly Dictionary<string, UIAtlas> atlases = new Dictionary<string, UIAtlas>();
	static int nextPanelDepth = 100;

	// ---- atlases and sprites ----

	static UIAtlas Atlas(string path)
	{
		UIAtlas atlas;
		if (!atlases.TryGetValue(path, out atlas) || atlas == null)
		{
			GameObject go = Resources.Load<GameObject>(path);
			atlases[path] = atlas = go == null ? null : go.GetComponent<UIAtlas>();
		}
		return atlas;
	}

	// Puts the sprite on the icon atlas and gives back the name it is to show.
	static string Icon(UISprite sprite, string name)
	{
		if (sprite != null) sprite.atlas = Atlas(ICON_ATLAS);
		return name;
	}

	public static UIAtlas GetTeamUIAtlas()
	{
		return Atlas(TEAM_UI_ATLAS);
	}

	public static void LoadAllHeroIconAtlas()
	{
		Atlas(HERO_ICON_ATLAS);
	}

	// A sprite the object holds with no atlas gets the icon atlas.
	public static void CheckAndLoadAllAtlasInObject(GameObject obj)
	{
		foreach (UISprite sprite in obj.GetComponentsInChildren<UISprite>(true))
			if (sprite.atlas == null) sprite.atlas = Atlas(ICON_ATLAS);
	}

	// An empty name hides the sprite.
	public static void SetSpriteName(UISprite sprite, string name)
	{
		sprite.spriteName = name;
		NGUITools.SetActive(sprite.gameObject, !string.IsNullOrEmpty(name));
	}

	// An avatar is the config id of the hero whose icon stands for the player.
	public static void GetAvatar(string avatar, UISprite sprite)
	{
		int heroId;
		sprite.atlas = Atlas(HERO_ICON_ATLAS);
		sprite.spriteName = int.TryParse(avatar, out heroId) ? "hero_" + heroId : DEFAULT_AVATAR;
	}

	// The avatar as a texture: the hero's icon texture by the same name.
	public static void GetAvatar(string avatar, UITexture texture)
	{
		int heroId;
		texture.mainTexture = Resources.Load<Texture>("Textures/Avatar/" + (int.TryParse(avatar, out heroId) ? "hero_" + heroId : DEFAULT_AVATAR));
	}

	// ---- heroes ----

	static HeroAdvanceStats HeroStats(int heroId)
	{
		return Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroId);
	}

	public static string GetHeroIcon(HeroAdvanceStats stats, UISprite sprite)
	{
		if (sprite != null) sprite.atlas = Atlas(HERO_ICON_ATLAS);
		return "hero_" + stats.id;
	}

	public static string GetHeroFullName(HeroAdvanceStats stats)
	{
		return Localization.Get(stats.name);
	}

	public static string GetHeroFullName(HeroData hero)
	{
		return GetHeroFullName(hero.HeroAdvanceStats);
	}

	public static string GetHeroFullName(int heroId)
	{
		return GetHeroFullName(HeroStats(heroId));
	}

	public static string GetHeroShortName(int heroId)
	{
		return Localization.Get(HeroStats(heroId).name + "_SHORT");
	}

	public static string GetHeroTitle(int heroId)
	{
		return Localization.Get(HeroStats(heroId).name + "_TITLE");
	}

	public static string GetStarIcon(int grade)
	{
		return "star_" + grade;
	}

	public static string GetHeroStarSpriteName(int grade)
	{
		return GetStarIcon(grade);
	}

	public static string GetHeroStarSpriteName(HeroAdvanceStats stats)
	{
		return GetStarIcon(stats.grade);
	}

	public static string GetHeroStarSpriteName(HeroData hero)
	{
		return GetStarIcon(hero.grade);
	}

	public static string GetQualityBg(int grade, UISprite sprite = null)
	{
		return Icon(sprite, "quality_" + grade);
	}

	public static string GetHeroQualityBg(int grade, UISprite sprite = null)
	{
		return GetQualityBg(grade, sprite);
	}

	// The class of the hero's attack.
	public static string GetHeroStatusBg(HeroAdvanceStats stats)
	{
		return "status_" + stats.ATTACKTYPE.ToString().ToLower();
	}

	// The class of the hero's support skill.
	public static string GetSupportSpriteName(HeroData hero)
	{
		HeroSkillStats support = hero.HeroSupportSkillData;
		return support == null || !support.IsValid() ? "empty" : "class_" + support.GetHeroClassType().ToString().ToLower();
	}

	public static string GetActiveSkillIcon(HeroSkillStats skill, UISprite sprite)
	{
		return Icon(sprite, "skill_" + skill.id);
	}

	public static string GetBonusEffectSkillIcon(HeroSkillStats skill, UISprite sprite)
	{
		return Icon(sprite, "skill_" + skill.id);
	}

	public static string GetHeroLv(int level)
	{
		return LocalizationText.LV + "." + level;
	}

	public static string GetHeroLv(HeroData hero)
	{
		return GetHeroLv(hero.lv);
	}

	public static string GetHeroLv(HeroCollectData hero)
	{
		return GetHeroLv(hero.lv);
	}

	// "+3"; nothing when the hero is not enchanted.
	public static string GetHeroEnchant(HeroData hero)
	{
		return hero.enchantLv > 0 ? "+" + hero.enchantLv : string.Empty;
	}

	public static string GetHeroEnchantWithColor(int enchantLv)
	{
		return enchantLv > 0 ? "[" + ScriptableObjectData.textColorTools.bonusStatsColor.GetColor() + "]+" + enchantLv + "[-]" : string.Empty;
	}

	// ---- equipment, scrolls, coupons, gems, shards, selectors ----

	static EquipmentStats EquipmentStats(EquipmentConfigId configId)
	{
		return Service.Get<ConfigManager>().GetIEquipmentConfig().GetEquipmentStats(configId.id);
	}

	public static EquipmentConfigId GetEquipmentConfigId(int id)
	{
		return new EquipmentConfigId(id);
	}

	public static string GetEquipmentIcon(EquipmentConfigId configId, UISprite sprite)
	{
		return Icon(sprite, "equip_" + configId.id);
	}

	public static string GetEquipmentName(EquipmentConfigId configId)
	{
		return Localization.Get(EquipmentStats(configId).name);
	}

	public static string GetEquipmentType(EquipmentConfigId configId)
	{
		return Localization.Get(EquipmentStats(configId).type.ToString().ToUpper());
	}

	public static string GetEquipmentQualityBg(EquipmentConfigId configId, UISprite sprite = null)
	{
		return GetQualityBg(configId.quality + 1, sprite);
	}

	public static string GetEquipmenStarIcon(EquipmentConfigId configId)
	{
		return GetStarIcon(EquipmentStats(configId).grade);
	}

	public static TextFormatData GetEquipmentNameFormatData(Quality quality)
	{
		return ScriptableObjectData.textColorTools.equipmentQuality[(int)quality];
	}

	static CombineScrollInfo Scroll(int scrollId)
	{
		return Service.Get<ConfigManager>().GetCombineScrollConfig().GetCombineScrollInfo(scrollId);
	}

	public static string GetScrollIcon(int scrollId, UISprite sprite)
	{
		return Icon(sprite, "scroll_" + scrollId);
	}

	public static string GetScrollFullName(int scrollId)
	{
		return Localization.Get(Scroll(scrollId).name);
	}

	public static string GetScrollShortName(int scrollId)
	{
		return Localization.Get(Scroll(scrollId).name + "_SHORT");
	}

	public static string GetScrollTitle(int scrollId)
	{
		return Localization.Get(Scroll(scrollId).name + "_TITLE");
	}

	public static string GetScrollDescription(int scrollId)
	{
		return Localization.Get(Scroll(scrollId).name + "_DESC");
	}

	// The quality of the lowest star the scroll summons.
	public static string GetScrollBgQuality(int scrollId)
	{
		CombineScrollInfo scroll = Scroll(scrollId);
		for (int star = 2; star <= 6; star++)
			if (scroll.GetResultId(star).Count > 0) return GetQualityBg(star);
		return GetQualityBg(1);
	}

	public static string GetCouponIcon(CouponInfo coupon, UISprite sprite)
	{
		return Icon(sprite, "coupon_" + coupon.id);
	}

	public static string GetCouponBg(int star, UISprite sprite)
	{
		return GetQualityBg(star, sprite);
	}

	// The stars the coupon may give: "3*" or "3*~5*".
	public static string GetRandomCouponName(CouponInfo coupon)
	{
		int min = coupon.MinStar(), max = coupon.MaxStar();
		return min == max ? min + LocalizationText.ICON_STAR : min + LocalizationText.ICON_STAR + "~" + max + LocalizationText.ICON_STAR;
	}

	public static string GetRandomCouponName(int couponId)
	{
		return GetRandomCouponName(Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(couponId));
	}

	public static string GetSocketGemIcon(GemStats gem, UISprite sprite)
	{
		return Icon(sprite, "gem_" + gem.id);
	}

	public static string GetSocketGemName(GemStats gem)
	{
		return Localization.Get("SOCKET_GEM_" + gem.type.ToString().ToUpper()) + " " + gem.grade + LocalizationText.ICON_STAR;
	}

	public static string GetSocketGemName(int gemId)
	{
		return GetSocketGemName(Service.Get<ConfigManager>().GetGemConfig().GetGemStats(gemId));
	}

	public static string GetSocketGemQualityBg(int grade)
	{
		return GetQualityBg(grade);
	}

	public static string GetShardIcon(ShardInfo shard, UISprite sprite)
	{
		return Icon(sprite, "shard_" + shard.id);
	}

	public static string GetRewardSelectorIcon(RewardSelectorInfo selector, UISprite sprite)
	{
		return Icon(sprite, "selector_" + selector.id);
	}

	public static string GetRewardSelectorName(RewardSelectorInfo selector)
	{
		return Localization.Get(selector.name);
	}

	public static string GetGemPackIcon(UISprite sprite) { return Icon(sprite, "icon_gem_pack"); }
	public static string GetGoldPackIcon(UISprite sprite) { return Icon(sprite, "icon_gold_pack"); }
	public static string GetGoldChest(UISprite sprite) { return Icon(sprite, "icon_gold_chest"); }
	public static string GetDungeonKeyIcon(UISprite sprite) { return Icon(sprite, "icon_dungeon_key"); }
	public static string GetTowerKeyIcon(UISprite sprite) { return Icon(sprite, "icon_tower_key"); }
	public static string GetArenaKeyIcon(UISprite sprite) { return Icon(sprite, "icon_arena_key"); }
	public static string GetRaidTicketIcon(UISprite sprite) { return Icon(sprite, "icon_raid_ticket"); }
	public static string GetCloverIcon(UISprite sprite) { return Icon(sprite, "icon_clover"); }
	public static string GetGPIcon(UISprite sprite) { return Icon(sprite, "icon_gp"); }
	public static string GetCPIcon(UISprite sprite) { return Icon(sprite, "icon_cp"); }
	public static string GetVipPointIcon(UISprite sprite) { return Icon(sprite, "icon_vip_point"); }
	public static string GetLuckyCoinIcon(UISprite sprite) { return Icon(sprite, "icon_lucky_coin"); }
	public static string GetGuildCoinIcon(UISprite sprite) { return Icon(sprite, "icon_guild_coin"); }
	public static string GetDefensePointIcon(UISprite sprite) { return Icon(sprite, "icon_defense_point"); }

	// ---- rewards ----

	public static GiftInfo ConvertItemToGift(ItemInfo item)
	{
		return new GiftInfo(GiftTypeOf(item.type), item.quantity, item.configId);
	}

	// Puts each item of a reply's result into the inventory; gives them back as the gifts to show.
	public static List<GiftInfo> AddResultToInventory(Sfs2X.Entities.Data.ISFSArray result, Reasons reason, rot.main.signals.AddItemToInventorySignal addToInventorySignal)
	{
		List<GiftInfo> gifts = new List<GiftInfo>();
		for (int i = 0; i < result.Size(); i++)
		{
			ItemInfo item = new ItemInfo(result.GetSFSObject(i));
			addToInventorySignal.Dispatch(new rot.main.signals.AddItemToInventoryParameters(item, true, reason));
			gifts.Add(ConvertItemToGift(item));
		}
		return gifts;
	}

	static GiftType GiftTypeOf(ItemInfo.Type type)
	{
		switch (type)
		{
			case ItemInfo.Type.Gold: return GiftType.GOLD;
			case ItemInfo.Type.Gem: return GiftType.GEM;
			case ItemInfo.Type.Hero: return GiftType.HERO;
			case ItemInfo.Type.Equipment: return GiftType.ITEM;
			case ItemInfo.Type.RandomEquipment: return GiftType.RANDOM_EQUIPMENT;
			case ItemInfo.Type.Scroll: return GiftType.SCROLL;
			case ItemInfo.Type.RandomCoupon: return GiftType.RANDOM_COUPON;
			case ItemInfo.Type.SocketGem: return GiftType.SOCKET_GEM;
			case ItemInfo.Type.Gp: return GiftType.GP;
			case ItemInfo.Type.Cp: return GiftType.CP;
			case ItemInfo.Type.Clover: return GiftType.CLOVER;
			case ItemInfo.Type.DefensePoint: return GiftType.DEFENSE_POINT;
			case ItemInfo.Type.GuildCoin: return GiftType.GC;
			case ItemInfo.Type.LuckyCoin: return GiftType.LUCKY_COIN;
			case ItemInfo.Type.ScenarioKey: return GiftType.DUNGEON_KEY;
			case ItemInfo.Type.TowerKey: return GiftType.TOWER_KEY;
			case ItemInfo.Type.ArenaKey: return GiftType.ARENA_KEY;
			case ItemInfo.Type.RaidTicket: return GiftType.RAID_TICKET;
			case ItemInfo.Type.RewardSelector: return GiftType.REWARD_SELECTOR;
			default: return GiftType.UNDIFINED;
		}
	}

	// A config row's type is the name of an ItemInfo.Type.
	static ItemInfo Item(string type, int configId, int quantity)
	{
		ItemInfo item = new ItemInfo();
		item.type = (ItemInfo.Type)Enum.Parse(typeof(ItemInfo.Type), type, true);
		item.configId = configId.ToString();
		item.quantity = quantity;
		return item;
	}

	public static List<ItemInfo> GetVipLvUpRewards(int vipLevel)
	{
		List<ItemInfo> items = new List<ItemInfo>();
		foreach (VipPromotionReward reward in Service.Get<ConfigManager>().GetVipConfig().rewards.Values)
			if (reward.level == vipLevel) items.Add(Item(reward.type, reward.configId, reward.amount));
		return items;
	}

	public static ItemInfo[] GetSecondVipDailyRewards(int vipLevel)
	{
		return Array.ConvertAll(Service.Get<ConfigManager>().GetSecondVipConfig().GetVipDailyRewardsByLv(vipLevel), r => Item(r.type, r.configId, r.quantity));
	}

	public static ItemInfo[] GetSecondVipPromotionRewards(int vipLevel)
	{
		return Array.ConvertAll(Service.Get<ConfigManager>().GetSecondVipConfig().GetVipPromotionRewardsByLv(vipLevel), r => Item(r.type, r.configId, r.amount));
	}

	// ---- maps, dungeons, formations ----

	public static string GetMapName(int mapId)
	{
		return Localization.Get(Service.Get<ConfigManager>().GetDungeonConfig().GetMap(mapId).name);
	}

	public static string GetStageName(int dungeonId)
	{
		return Localization.Get(Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonId).name);
	}

	// Tower maps are numbered a thousand a tower; their dungeon ids count the floors on from the map id.
	public static string GetTowerName(int mapId)
	{
		return Localization.Get("TOWER_" + mapId / 1000);
	}

	public static string GetFloorName(int dungeonId)
	{
		return Localization.Get("FLOOR") + " " + dungeonId % 1000;
	}

	public static string GetDifficultyName(MapDifficulty difficulty)
	{
		switch (difficulty)
		{
			case MapDifficulty.HARD: return LocalizationText.MAP_LEVEL_HARD;
			case MapDifficulty.HELL: return LocalizationText.MAP_LEVEL_HELL;
			default: return LocalizationText.MAP_LEVEL_NORMAL;
		}
	}

	public static string GetDifficultNameFromConfigName(string configName)
	{
		return Localization.Get(configName);
	}

	public static ModelAssetData GetMapModelAssetData(string mapModelAddress)
	{
		return new ModelAssetData(mapModelAddress);
	}

	public static string GetFormationName(int formationId)
	{
		return Localization.Get(Service.Get<ConfigManager>().GetArenaTeamFormationConfig().GetArenaTeamFormation(formationId).nameLocalizationKey);
	}

	public static string GetFormationDescription(int formationId)
	{
		return Localization.Get(Service.Get<ConfigManager>().GetArenaTeamFormationConfig().GetArenaTeamFormation(formationId).descLocalizationKey);
	}

	public static bool IsScenarioTeam(Purpose purpose)
	{
		return purpose == Purpose.SCENARIO_1 || purpose == Purpose.SCENARIO_2 || purpose == Purpose.SCENARIO_3;
	}

	// Story teams are led by the hero in the first slot.
	public static bool IsTeamWithleader(Purpose purpose)
	{
		return IsScenarioTeam(purpose);
	}

	public static bool IsPvpTypeMode()
	{
		GameMode mode = Service.Get<GameModeData>().CurrentMode;
		return mode == GameMode.PVP || mode == GameMode.CRUSADE;
	}

	// The sum of each member's attack, defence and a tenth of its hp, with all its buffs.
	public static int GetTeamPower(AbstractTeamTelvoDexager team)
	{
		double power = 0;
		for (int i = 0; i < team.GetListMemberData().Count; i++)
		{
			EntityAbilities a = team.GetMemberFullAbilities(i);
			power += a.atkPW + a.defPW + a.maxHp / 10;
		}
		return (int)Math.Round(power);
	}

	// ---- stats ----

	public static object GetPropertyValue(PropertyInfo property, object source)
	{
		return property.GetValue(source);
	}

	// Adds each number of the source onto the target's property of the same name.
	public static EntityAbilities TransferData(TransferDataWithMerge data)
	{
		EntityAbilities target = data.target;
		foreach (PropertyInfo from in data.source.GetType().GetProperties())
		{
			PropertyInfo to = typeof(EntityAbilities).GetProperty(from.Name);
			if (to == null || to.PropertyType != typeof(double) || from.PropertyType != typeof(double)) continue;
			to.SetValue(target, (double)to.GetValue(target) + (double)from.GetValue(data.source));
		}
		return target;
	}

	// ---- text ----

	public static string NumberFormat(long value)
	{
		return value.ToString("N0", CultureInfo.InvariantCulture);
	}

	public static string FirstLetterToUpper(string text)
	{
		return string.IsNullOrEmpty(text) ? text : char.ToUpper(text[0]) + text.Substring(1);
	}

	public static string ShowText(LabelType type, string text)
	{
		switch (type)
		{
			case LabelType.FIRT_LETTER_TO_UPPER: return FirstLetterToUpper(text.ToLower());
			case LabelType.ALL_UPPER: return text.ToUpper();
			case LabelType.BOLD: return "[b]" + text + "[/b]";
			case LabelType.ITALIC: return "[i]" + text + "[/i]";
			case LabelType.THREE_DOT: return text + "...";
			default: return text;
		}
	}

	// The text in the format's colour.
	public static void ShowText(UILabel label, TextFormatData format, string text)
	{
		label.text = "[" + format.GetColor() + "]" + text + "[-]";
	}

	// 1 -> "st", 2 -> "nd", 3 -> "rd", others "th".
	public static string GetRankNumberLocalize(int number)
	{
		int tens = number % 100 / 10, ones = number % 10;
		string suffix = tens == 1 || ones == 0 || ones > 3 ? "TH" : ones == 1 ? "ST" : ones == 2 ? "ND" : "RD";
		return Localization.Get("RANK_" + suffix);
	}

	// The three first places are shown gold, silver and bronze.
	public static string SetRankColor(UILabel label, int rank)
	{
		string[] colors = { "[FFD700]", "[C0C0C0]", "[CD7F32]" };
		return rank >= 1 && rank <= 3 ? colors[rank - 1] + rank + "[-]" : rank.ToString();
	}

	public static string RandomUserName(int length)
	{
		const string letters = "abcdefghijklmnopqrstuvwxyz0123456789";
		char[] name = new char[length];
		for (int i = 0; i < length; i++) name[i] = letters[UnityEngine.Random.Range(0, letters.Length)];
		return new string(name);
	}

	// ---- time ----

	public static long GetCurrentTimeUTC()
	{
		return RotTime.GetCurrentTimeInSeconds();
	}

	public static TimeSpan GetTimeOffset()
	{
		return TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow);
	}

	public static DateTime ConvertStringToDateTime(string text)
	{
		return DateTime.Parse(text, CultureInfo.InvariantCulture);
	}

	// Units from days to seconds. parts: how many units are shown, from the first one that is not zero
	// (and not before firstUnit, into which the larger ones are folded); withUnit: "1h 05m" else "01:05".
	public static string LongTimeToString(long seconds, int parts = 3, int firstUnit = 0, bool withUnit = false)
	{
		long[] sizes = { 86400, 3600, 60, 1 };
		string[] names = { "d", "h", "m", LocalizationText.SECONDS_SHORT };
		seconds = Math.Max(0, seconds);
		List<string> shown = new List<string>();
		for (int i = firstUnit; i < sizes.Length && shown.Count < parts; i++)
		{
			long value = seconds / sizes[i];
			seconds %= sizes[i];
			if (value == 0 && shown.Count == 0 && i < sizes.Length - 1) continue;
			shown.Add(withUnit ? value + names[i] : value.ToString("00"));
		}
		return string.Join(withUnit ? " " : ":", shown);
	}

	public static string TimeToString(DateTime time)
	{
		return time.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
	}

	public static string TimeToString(int seconds)
	{
		return LongTimeToString(seconds, 3, 1);
	}

	public static string TimeToStringWithouHour(int seconds)
	{
		return LongTimeToString(seconds, 2, 2);
	}

	// The next midnight, local time, as Unix seconds.
	public static long GetNextDayTimeToLong()
	{
		return new DateTimeOffset(DateTime.Today.AddDays(1)).ToUnixTimeSeconds();
	}

	public static float GetNextDayTimeToFloat()
	{
		return GetNextDayTimeToLong() - GetCurrentTimeUTC();
	}

	// The time left until that many days from now have passed midnight, "HH:mm:ss".
	public static string GetNextDayTime(int days)
	{
		return LongTimeToString((long)(DateTime.Today.AddDays(days) - DateTime.Now).TotalSeconds, 3, 1);
	}

	// When the next day starts, local time: "00:00 (UTC+7)".
	public static string GetNextDayTime2()
	{
		TimeSpan offset = GetTimeOffset();
		return "00:00 (UTC" + (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString(@"h\:mm") + ")";
	}

	public static double GetEventRemainingTotalDays(EventInfo info)
	{
		return (ConvertStringToDateTime(info.to) - RotTime.GetCurrentTimeWithTimeZone()).TotalDays;
	}

	public static string GetEventRemainingDaysString(EventInfo info)
	{
		return LocalizationText.TIME_REMAINING + " " + Math.Max(0, (int)Math.Ceiling(GetEventRemainingTotalDays(info))) + " " + LocalizationText.DAY;
	}

	// ---- events, shop, purchases ----

	// An event of that type (its name in the event config) runs now.
	public static bool CheckEventAvailable(string eventType)
	{
		DateTime now = RotTime.GetCurrentTimeWithTimeZone();
		foreach (EventInfo info in Service.Get<ConfigManager>().GetEventConfig().events.Values)
			if (info.type == eventType && ConvertStringToDateTime(info.from) <= now && now <= ConvertStringToDateTime(info.to)) return true;
		return false;
	}

	// The secret shop stays open when the constant config gives its opening no duration.
	public static bool IsSecretShopAlwaysAvailable()
	{
		return Service.Get<ConfigManager>().GetConstantConfig().secretShopDuration <= 0;
	}

	// A product's first-purchase bonus holds until the player has bought it once.
	public static bool CheckIAPFirstPurchaseAvailable(int productId)
	{
		foreach (BoughtProductData bought in Service.Get<UserData>().shopData.boughtProductDatas)
			if (bought.itemId == productId && bought.purchasedCount > 0) return false;
		return true;
	}

	// The days a monthly pack bought earlier keeps giving gems; 0 when none of that product runs.
	public static int GetMonthlyIAPRemainingDays(int productId)
	{
		BoughtMonthlyGem bought = Service.Get<rot.main.giftbox.GiftBoxEventTelvoDexager>().GetBoughtMonthlyGem(productId);
		return bought == null ? 0 : bought.remainingDays;
	}

	// "500 [icon_gem]" in the product's currency: its first positive price, in the order the shop's
	// rows show them (gold, gem, gp, cp, dp, guild coin); empty when it has none.
	public static string GetShopItemPriceWithIcon(ShopItemProductInfo product)
	{
		if (product.gold > 0) return NumberFormat(product.gold) + " " + LocalKeys.ICON_GOLD;
		if (product.gem > 0) return NumberFormat(product.gem) + " " + LocalKeys.ICON_GEM;
		if (product.gp > 0) return NumberFormat(product.gp) + " " + LocalKeys.ICON_GP;
		if (product.cp > 0) return NumberFormat(product.cp) + " " + LocalKeys.ICON_CP;
		if (product.dp > 0) return NumberFormat(product.dp) + " " + LocalKeys.ICON_DP;
		if (product.guildCoin > 0) return NumberFormat(product.guildCoin) + " " + LocalKeys.ICON_GUILD_COIN;
		return string.Empty;
	}

	// Buys at once when the player has the gems; otherwise offers the gem shop.
	public static void BuyItemByGem(int gem, EventDelegate buy)
	{
		if (Service.Get<UserData>().gem >= gem) buy.Execute();
		else Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(new EventDelegate());
	}

	// ---- language, build, connection ----

	public static LanguageType GetDefaultLanguage()
	{
		return LanguageType.English;
	}

	public static LanguageType GetCurrentLanguageType()
	{
		LanguageType type;
		return Enum.TryParse(Localization.language, out type) ? type : GetDefaultLanguage();
	}

	public static void CacheLanguage(string language)
	{
		PlayerPrefs.SetString("cacheLanguage", language);
		Localization.language = language;
	}

	public static bool IsDebugBuild()
	{
		return Debug.isDebugBuild;
	}

	public static rot.net.ROTConnector GetRotConnector()
	{
		return GameObject.Find("Connector").GetComponent<rot.net.ROTConnector>();
	}

	public static UniWebViewEdgeInsets GetWebViewEdgeInsets(int top, int left, int bottom, int right)
	{
		return new UniWebViewEdgeInsets(top, left, bottom, right);
	}

	// ---- views and models ----

	public static EquipmentStatContainer InstantiateEquipmentStatContainer(UIWidget parent, string prefab = "GUIPrefabs/EquipmentStatContainer")
	{
		return NGUITools.AddChild(parent.gameObject, Resources.Load<GameObject>(prefab)).GetComponent<EquipmentStatContainer>();
	}

	public static HeroInfoOverviewContainer InstantiateHeroInfoOverviewContainer(UIWidget parent)
	{
		return NGUITools.AddChild(parent.gameObject, Resources.Load<GameObject>("GUIPrefabs/HeroInfoOverviewContainer")).GetComponent<HeroInfoOverviewContainer>();
	}

	public static rot.main.autoRepeat.AutoRepeatButtonView InstantiateAutoRepeatButtonView(GameObject parent)
	{
		return NGUITools.AddChild(parent, Resources.Load<GameObject>("GUIPrefabs/AutoRepeatButtonView")).GetComponent<rot.main.autoRepeat.AutoRepeatButtonView>();
	}

	public static PvPResourcesView InstantiatePvPResourcesView(UIWidget parent)
	{
		return NGUITools.AddChild(parent.gameObject, Resources.Load<GameObject>("GUIPrefabs/PvPResourcesView")).GetComponent<PvPResourcesView>();
	}

	public static ParticleRunAroundFx SpawnParticleRunAroundFx(GameObject parent)
	{
		return NGUITools.AddChild(parent, Resources.Load<GameObject>("Effect/Effect_UI/Misc/ParticleRunAround")).GetComponent<ParticleRunAroundFx>();
	}

	// Each call puts the panel above every panel shown this way before.
	public static void ShowPanelWithNextDepth(UIPanel panel)
	{
		panel.depth = nextPanelDepth++;
	}

	public static UITweener[] GetTweens(GameObject obj)
	{
		return obj.GetComponentsInChildren<UITweener>(true);
	}

	public static void PlayTweens(UITweener[] tweens, bool forward, bool fromStart)
	{
		foreach (UITweener tween in tweens)
		{
			if (fromStart) tween.ResetToBeginning();
			tween.Play(forward);
		}
	}

	// Moves the target onto the anchor. The stand-in's cameras share one world space, so no
	// conversion through the screen is needed.
	public static void ConvertPositionCamera(Transform target, Transform anchor)
	{
		target.position = anchor.position;
	}

	// Places a tooltip at the touch, kept inside the mask: positions are in the UI's pixels, centred.
	public static void ToolTipAtPosition(Transform tooltip, Vector3 touch, int maskWidth, int width)
	{
		float half = maskWidth / 2f, x = touch.x - Screen.width / 2f;
		tooltip.localPosition = new Vector3(Mathf.Clamp(x, -half + width / 2f, Mathf.Max(-half + width / 2f, half - width / 2f)), touch.y - Screen.height / 2f, 0);
	}

	// The hero's model under the preview container, scaled and turned by rotation degrees (none when
	// negative), playing its idle animation when asked; clear first removes the model shown before.
	// The collider (the touch area that turns the model) needs no set-up here.
	public static void LoadModelReview(HeroData hero, GameObject anchor, GameObject container, ModelPreviewCollider collider, float scale, bool playIdle = false, float rotation = -1f, bool clear = false)
	{
		if (clear) ClearModel(container);
		UniversalAssetLoader.Instance.LoadGameObject(hero, (asset, cookie) =>
		{
			GameObject model = NGUITools.AddChild(container, asset as GameObject);
			model.transform.localScale = Vector3.one * scale;
			if (rotation >= 0) model.transform.Rotate(Vector3.up, rotation);
			SetupPreviewMaterialForSkin(model);
			Animation animation = model.GetComponentInChildren<Animation>();
			if (playIdle && animation != null) animation.Play("idle");
			AnchorUIAndModelPosition(anchor, container, scale);
		});
	}

	public static void LoadInGameModel(HeroData hero, drataTo.Assets.AssetSuccessDelegate success)
	{
		UniversalAssetLoader.Instance.LoadGameObject(hero, success);
	}

	public static void ClearModel(GameObject container)
	{
		foreach (Transform child in new List<Transform>(container.transform.GetComponentsInChildren<Transform>(true)))
			if (child != container.transform && child.parent == container.transform) UnityEngine.Object.Destroy(child.gameObject);
	}

	public static void ClearAllModelInHeroInfoModelRoot()
	{
		foreach (GameObject root in Service.Get<GameStaticData>().GetHeroInfoModelRoot()) ClearModel(root);
	}

	// Puts the model container where its UI anchor shows, at the given scale.
	public static void AnchorUIAndModelPosition(GameObject anchor, GameObject container, float scale)
	{
		container.transform.position = anchor.transform.position;
		container.transform.localScale = Vector3.one * scale;
	}

	// The preview cameras are named by type; only the asked one may render.
	public static void ActiveModelPreviewCamera(ModelCameraType type, bool active)
	{
		GameObject camera = GameObject.Find(PREVIEW_CAMERA + type);
		if (camera != null) NGUITools.SetActive(camera, active);
	}

	// Models shown in the UI are drawn on the UI layer of their parent.
	public static void SetupPreviewMaterialForSkin(GameObject model)
	{
		if (model.transform.parent != null) NGUITools.SetChildLayer(model.transform, model.transform.parent.gameObject.layer);
	}
}
