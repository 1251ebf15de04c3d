/*
 * Holds event, gift and hot-time buff tables loaded into string-keyed dictionaries, with lookups
 * that return null for missing keys. MapValue rebuilds hot time from the gold and hero-drop buffs,
 * grouping them by day, then sorts free-key gifts by id and groups events by their type text. Gift
 * records turn themselves into GiftInfo entries, fetching this config back through
 * Service.Get<ConfigManager> to resolve scroll, hero, item and coupon ids. Level-up and newbie
 * gift lists are sorted lazily on first request and kept.
 */
using drataTo.Utils.Core;
using System;
using System.Collections.Generic;
using rot.tools.gameEvent;
using assets.scripts.utils.hottimesbuff;

public class EventConfig : IConfig {
    private List<LevelUpGift> leveUpGiftsToList;
    private List<NewbieGift> newbieGiftsToList;
    private List<FreeKeyGift> cacheFreeKeyGifts;

    public Dictionary<string, EventInfo> events = new Dictionary<string, EventInfo>();
    public Dictionary<string, CheckInGift> checkInGifts = new Dictionary<string, CheckInGift>();
    public Dictionary<string, HeroGift> heroGifts = new Dictionary<string, HeroGift>();
    public Dictionary<string, ItemGift> itemGifts = new Dictionary<string, ItemGift>();
    public Dictionary<string, LevelUpGift> levelUpGifts = new Dictionary<string, LevelUpGift>();
    public Dictionary<string, NewbieGift> newbieGifts = new Dictionary<string, NewbieGift>();
    public Dictionary<string, RandomCouponGift> randomCouponGifts = new Dictionary<string, RandomCouponGift>();
    public Dictionary<string, ScrollGift> scrollGifts = new Dictionary<string, ScrollGift>();
    public Dictionary<string, FreeKeyGift> freeKeys = new Dictionary<string, FreeKeyGift>();

    public Dictionary<string, HotTimeDayConfig> hotTime = new Dictionary<string, HotTimeDayConfig>();
    public Dictionary<string, BuffGoldDrop> buffGold = new Dictionary<string, BuffGoldDrop>();
    public Dictionary<string, BuffHeroDrop> buffHeroDrop = new Dictionary<string, BuffHeroDrop>();

    /// <summary>
    /// Events grouped by their type string, filled by MapEventConfigWithType.
    /// </summary>
    private Dictionary<string, List<EventInfo>> dics = new Dictionary<string, List<EventInfo>>();


    public EventConfig() {

    }

    /// <summary>
    /// The three steps touch separate structures (hotTime, cacheFreeKeyGifts, dics), so their order
    /// here does not matter.
    /// </summary>
    public void MapValue() {
        MapHotTimeConfig();
        MapFreeKeyConfig();
        MapEventConfigWithType();
    }

    /// <summary>
    /// dics is not cleared here, so each call appends every event again.
    /// </summary>
    private void MapEventConfigWithType() {
        foreach(var each in events) {
            if(!this.dics.ContainsKey(each.Value.type)) {
                this.dics.Add(each.Value.type, new List<EventInfo>());
            }

            this.dics[each.Value.type].Add(each.Value);
        }
    }

    private void MapHotTimeConfig() {
        this.hotTime.Clear();

        foreach (var each in this.buffGold) {
            this.CheckAndAddBuff(each.Value);
        }

        foreach(var each in this.buffHeroDrop) {
            this.CheckAndAddBuff(each.Value);
        }
    }

    /// <summary>
    /// Adds to the hot-time days that MapValue builds; entries added before MapValue are lost,
    /// because MapHotTimeConfig clears hotTime.
    /// </summary>
    public void MapBuffItemEnhance(Dictionary<string, BuffEnhanceItem> buffItemEnhance) {
        foreach(var item in buffItemEnhance) {
            this.CheckAndAddBuff(item.Value);
        }
    }

    /// <summary>
    /// The day key is dayOfWeek - 2, so dayOfWeek 3 lands under "1". The first buff on a day fixes
    /// that day's time window from its fromHour and toHour. Later buffs on the same day join its
    /// buff list but leave the window unchanged, even if their hours differ.
    /// </summary>
    private void CheckAndAddBuff(IHotTimeBuff buff) {
        int id = buff.dayOfWeek - 2;
        if (!this.hotTime.ContainsKey(id.ToString())) {
            HotTimeDayConfig hotTimeConfig = new HotTimeDayConfig();
            hotTimeConfig.id = id;
            hotTimeConfig.time = new float[] { (float)buff.fromHour, (float)buff.toHour };

            this.hotTime.Add(id.ToString(), hotTimeConfig);
        }

        this.hotTime[id.ToString()].buff.Add(buff);
    }

    /// <summary>
    /// Rebuilt on each call; GetFreeKeyGifts returns null until this runs.
    /// </summary>
    private void MapFreeKeyConfig() {
        this.cacheFreeKeyGifts = new List<FreeKeyGift>();
        foreach (var each in freeKeys) {
            this.cacheFreeKeyGifts.Add(each.Value);
        }

        this.cacheFreeKeyGifts.Sort(ComparerFreeKey);
    }

    private int ComparerFreeKey(FreeKeyGift a, FreeKeyGift b) {
        return a.id.CompareTo(b.id);
    }

    /// <summary>
    /// Matches the enum member's name against EventInfo.type exactly. When no event has that type,
    /// a new empty list is returned; otherwise the caller gets the stored list itself.
    /// </summary>
    public List<EventInfo> GetEventInfoByType(GameEventType type) {
        if(this.dics.ContainsKey(type.ToString())) {
            return this.dics[type.ToString()];
        }

        return new List<EventInfo>();
    }

    /// <summary>
    /// Keyed by the id as text; null when absent.
    /// </summary>
    public FreeKeyGift GetFreeKeyGift(int id) {
        FreeKeyGift gift;
        this.freeKeys.TryGetValue(id.ToString(), out gift);
        return gift;
    }

    public LevelUpGift GetLevelUpGift(int level) {
        LevelUpGift gift;
        this.levelUpGifts.TryGetValue(level.ToString(), out gift);
        return gift;
    }

    public NewbieGift GetNewbieGift(int day) {
        NewbieGift gift;
        this.newbieGifts.TryGetValue(day.ToString(), out gift);
        return gift;
    }

    /// <summary>
    /// Built and sorted by level on the first call, then reused, so later changes to levelUpGifts
    /// are not reflected; callers get the shared list.
    /// </summary>
    public List<LevelUpGift> GetListLevelUpGifts() {
        if(this.leveUpGiftsToList == null) {
            this.leveUpGiftsToList = new List<LevelUpGift>();
            foreach(var each in this.levelUpGifts) {
                this.leveUpGiftsToList.Add(each.Value);
            }

            this.leveUpGiftsToList.Sort(LevelUpGiftComparer);
        }

        return this.leveUpGiftsToList;
    }

    /// <summary>
    /// Same lazy scheme as the level-up list, sorted by day instead.
    /// </summary>
    public List<NewbieGift> GetListNewbieGifts() {
        if (this.newbieGiftsToList == null) {
            this.newbieGiftsToList = new List<NewbieGift>();
            foreach (var each in this.newbieGifts) {
                this.newbieGiftsToList.Add(each.Value);
            }

            this.newbieGiftsToList.Sort(NewbieGiftComparer);
        }

        return this.newbieGiftsToList;
    }

    public CheckInGift GetCheckInGift(int day) {
        CheckInGift gift;
        this.checkInGifts.TryGetValue(day.ToString(), out gift);
        return gift;
    }

    public HotTimeDayConfig GetHotTimeDayConfig(int id) {
        HotTimeDayConfig dayConfig;
        this.hotTime.TryGetValue(id.ToString(), out dayConfig);
        return dayConfig;
    }

    /// <summary>
    /// Shared list sorted by id; null before MapValue.
    /// </summary>
    public List<FreeKeyGift> GetFreeKeyGifts() {
        return this.cacheFreeKeyGifts;
    }

    private int LevelUpGiftComparer(LevelUpGift a, LevelUpGift b) {
        return a.level.CompareTo(b.level);
    }

    private int NewbieGiftComparer(NewbieGift a, NewbieGift b) {
        return a.day.CompareTo(b.day);
    }
}

public class EventInfo {
    public int id { get; set; }
    public string type { get; set; }
    public string from { get; set; }
    public string to { get; set; }

    public EventInfo() {

    }
}

public class FreeKeyGift {
    public int id { get; set; }
    public int time { get; set; }
    public int duration { get; set; }
    public int keys { get; set; }

    public FreeKeyGift() {

    }
}

public class CheckInGift {
    public int id { get; set; }
    public int day { get; set; }
    public int mulVipRequirement { get; set; }
    public int mulVip { get; set; }
    public int gold { get; set; }
    public int gem { get; set; }
    public int scenarioKey { get; set; }
    public int raidTicket { get; set; }
    public int scrollGiftId { get; set; }
    public int heroGiftId { get; set; }
    public int itemGiftId { get; set; }
    public int randomCouponGiftId { get; set; }

    public CheckInGift() {

    }

    /// <summary>
    /// Produces one gift: the first positive amount among gold, gem, dungeon key and raid ticket,
    /// else the first of the scroll, hero, item and coupon ids that is above -1. Ids count as set
    /// from 0 up, so unused ones must be -1 in the data, and a referenced id missing from its
    /// dictionary throws KeyNotFoundException. When nothing applies, the gift keeps its default
    /// GOLD type with quantity 0. VIP multiplier fields are copied in every case.
    /// </summary>
    public GiftInfo GetGiftInfo() {
        EventConfig config = Service.Get<ConfigManager>().GetEventConfig();
        GiftInfo gift = new GiftInfo();
        if (this.gold > 0) {
            gift.type = GiftType.GOLD;
            gift.quantity = this.gold;
        }
        else if (this.gem > 0) {
            gift.type = GiftType.GEM;
            gift.quantity = this.gem;
        }
        else if(this.scenarioKey > 0) {
            gift.type = GiftType.DUNGEON_KEY;
            gift.quantity = this.scenarioKey;
        }
        else if(this.raidTicket > 0) {
            gift.type = GiftType.RAID_TICKET;
            gift.quantity = this.raidTicket;
        }
        else if(this.scrollGiftId > -1) {
            ScrollGift scrollGift = config.scrollGifts[this.scrollGiftId.ToString()];
            gift.type = GiftType.SCROLL;
            gift.configId = scrollGift.configId.ToString();
            gift.quantity = scrollGift.quantity;
        }
        else if(this.heroGiftId > -1) {
            HeroGift heroGift = config.heroGifts[this.heroGiftId.ToString()];
            gift.type = GiftType.HERO;
            gift.configId = heroGift.configId.ToString();
            gift.quantity = heroGift.quantity;
        }
        else if(this.itemGiftId > -1) {
            ItemGift itemGift = config.itemGifts[this.itemGiftId.ToString()];
            gift.type = GiftType.ITEM;
            gift.configId = itemGift.confiId.ToString();
            gift.quantity = itemGift.quantity;
        }
        else if(this.randomCouponGiftId > -1) {
            RandomCouponGift randomGift = config.randomCouponGifts[this.randomCouponGiftId.ToString()];
            gift.type = GiftType.RANDOM_COUPON;
            gift.configId = randomGift.configId.ToString();
            gift.quantity = randomGift.quantity;
        }

        gift.canMulVip = this.IsMulWithVip();
        gift.vipRequire = this.mulVipRequirement;
        gift.mulVip = this.mulVip;
        return gift;
    }

    /// <summary>
    /// A multiplier of 0 or 1 means no VIP boost.
    /// </summary>
    public bool IsMulWithVip() {
        return this.mulVip > 1;
    }

}

public class ScrollGift {
    public int id { get; set; }
    public int configId { get; set; }
    public int quantity { get; set; }

    public ScrollGift() {

    }
}

public class HeroGift {
    public int id { get; set; }
    public int configId { get; set; }
    public int quantity { get; set; }

    public HeroGift() {

    }
}

public class ItemGift {
    public int id { get; set; }
    public int confiId { get; set; }
    public int quantity { get; set; }

    public ItemGift() {

    }
}

public class RandomCouponGift {
    public int id { get; set; }
    public int configId { get; set; }
    public int quantity { get; set; }

    public RandomCouponGift() {

    }
}

/// <summary>
/// Declares its own id, which hides NewbieGift.id: code that holds it as a NewbieGift reads the
/// base property instead.
/// </summary>
public class LevelUpGift : NewbieGift {

    private List<GiftInfo> cache;

    public LevelUpGift(): base() {
    }

    public int id { get; set; }
    public int level { get; set; }
}

public class NewbieGift : WrapContentData {
    private List<GiftInfo> cache;

    /// <summary>
    /// Gift ids start at -1, so a record that never sets them yields no scroll, coupon or hero
    /// entry.
    /// </summary>
    public NewbieGift() {
        this.heroGiftId = -1;
        this.randomCouponGiftId = -1;
        this.scrollGiftId = -1;
    }

    public int id { get; set; }
    public int day { get; set; }
    public int gold { get; set; }
    public int gem { get; set; }
    public int raidTicket { get; set; }
    public int scrollGiftId { get; set; }
    public int randomCouponGiftId { get; set; }
    public int heroGiftId { get; set; }

    /// <summary>
    /// Built on the first call and reused, so the visibility checks are decided only once. Entries
    /// follow a fixed order: gem, raid ticket, scroll, gold, coupon, hero, and currency entries use
    /// their amount as configId. Scroll entries are kept only when the hero config marks their
    /// group visible, and hero entries only when their advance stats are visible. A missing scroll,
    /// coupon or hero id throws KeyNotFoundException.
    /// </summary>
    public virtual List<GiftInfo> GetGiftInfos() {
        EventConfig config = Service.Get<ConfigManager>().GetEventConfig();
        if (this.cache == null) {
            this.cache = new List<GiftInfo>();

            if (this.gem > 0) {
                GiftInfo goldGift = new GiftInfo();
                goldGift.type = GiftType.GEM;
                goldGift.configId = gem.ToString();
                goldGift.quantity = gem;
                this.cache.Add(goldGift);
            }

            if (this.raidTicket > 0) {
                GiftInfo vipPointGift = new GiftInfo();
                vipPointGift.type = GiftType.RAID_TICKET;
                vipPointGift.configId = raidTicket.ToString();
                vipPointGift.quantity = raidTicket;
                this.cache.Add(vipPointGift);
            }

            if (this.scrollGiftId >= 0) {
                GiftInfo scrollGift = new GiftInfo();
                ScrollGift scrollGiftConfigInfo = config.scrollGifts[this.scrollGiftId.ToString()];
                scrollGift.type = GiftType.SCROLL;
                scrollGift.configId = scrollGiftConfigInfo.configId.ToString();
                scrollGift.quantity = scrollGiftConfigInfo.quantity;
                bool visible = Service.Get<ConfigManager>().GetHeroConfig().IsVisibleGroup(scrollGiftConfigInfo.configId);
                if (visible)
                {
                    this.cache.Add(scrollGift);
                }
            }

            if (this.gold > 0) {
                GiftInfo goldGift = new GiftInfo();
                goldGift.type = GiftType.GOLD;
                goldGift.configId = gold.ToString();
                goldGift.quantity = gold;
                this.cache.Add(goldGift);
            }

            if (this.randomCouponGiftId >= 0) {
                GiftInfo item = new GiftInfo();
                RandomCouponGift randomGiftConfigInfo = config.randomCouponGifts[this.randomCouponGiftId.ToString()];
                item.type = GiftType.RANDOM_COUPON;
                item.configId = randomGiftConfigInfo.configId.ToString();
                item.quantity = randomGiftConfigInfo.quantity;
                this.cache.Add(item);
            }

            if (this.heroGiftId >= 0) {
                HeroGift heroGift = config.heroGifts[this.heroGiftId.ToString()];
                GiftInfo gift = new GiftInfo();
                gift.type = GiftType.HERO;
                gift.configId = heroGift.configId.ToString();
                gift.quantity = heroGift.quantity;
                HeroAdvanceStats statsId = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroGift.configId);
                if (statsId.IsVisible())
                {
                    this.cache.Add(gift);
                }
            }
        }

        return this.cache;
    }
}

public class GiftInfo {
    /// <summary>
    /// The defaults describe a plain gold gift with no VIP multiplier.
    /// </summary>
    public bool canMulVip = false;
    public int mulVip = 0;
    public string configId;
    public int vipRequire;
    public GiftType type = GiftType.GOLD;
    public int quantity;

    public bool stackable = true;

    public GiftInfo() {

    }

    /// <summary>
    /// Config-backed types store the given configId; currency types store the quantity as text
    /// instead, so GiftInfo(GiftType.GOLD, 500) gets configId "500".
    /// </summary>
    public GiftInfo(GiftType giftType, int quantity, string configId = "") {
        this.type = giftType;
        this.quantity = quantity;
        switch (giftType) {
            case GiftType.HERO:
            case GiftType.ITEM:
            case GiftType.SCROLL:
            case GiftType.RANDOM_COUPON:
            case GiftType.SOCKET_GEM:
            case GiftType.RANDOM_EQUIPMENT:
                this.configId = configId;
                break;
            default:
                this.configId = quantity.ToString();
                break;
        }
    }

    /// <summary>
    /// A numeric configId goes through Utils.GetEquipmentConfigId. Anything else, including "-1"
    /// because it parses to the -1 sentinel, is handed to LitJson to be read as JSON text.
    /// </summary>
    public rot.net.EquipmentConfigId GetEquipmentConfigId() {
        int eConfigId = this.GetConfigId();

        if (eConfigId != -1) {
            return Utils.GetEquipmentConfigId(eConfigId);
        } else {
            return LitJson.JsonMapper.ToObject<rot.net.EquipmentConfigId>(this.configId);
        }
    }

    /// <summary>
    /// Returns -1 for null, empty or non-numeric text, so that result cannot be told apart from a
    /// configId of "-1".
    /// </summary>
    public int GetConfigId() {
        if (!string.IsNullOrEmpty(this.configId)) {
            int result;
            bool parseCorrectly = Int32.TryParse(this.configId, out result);

            if (parseCorrectly) {
                return result;
            } else {
                return -1;
            }
        } else {
            return -1;
        }
    }
}

public class RandomEquipmentGiftInfo : GiftInfo {
    /// <summary>
    /// Defaults are a weapon with grade array {1, 1}.
    /// </summary>
    public rot.net.EquipmentType equipmentType = rot.net.EquipmentType.Weapon;
    public int[] gradeArray = new int[] { 1, 1 };

    public RandomEquipmentGiftInfo() {
        type = GiftType.RANDOM_EQUIPMENT;
    }

    /// <summary>
    /// Both setters return this for chaining. SetGrade stores the caller's array itself, so later
    /// edits to that array show up here.
    /// </summary>
    public RandomEquipmentGiftInfo SetType(rot.net.EquipmentType type) {
        equipmentType = type;
        return this;
    }

    public RandomEquipmentGiftInfo SetGrade(int[] grades) {
        gradeArray = grades;
        return this;
    }
}
