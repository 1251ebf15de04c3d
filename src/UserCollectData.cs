/*
 * Holds the player's owned items in dictionaries keyed by the decimal text of a collect id, and
 * keeps a registry of observers with the update types each one asked for. Lookups by collect id go
 * through the shared Find helper. The by-ID lookups scan every value instead, because the config
 * ID is not the key. Equipment and heroes made here take a collect id from NewCollectID, while
 * scrolls and shards made here reuse their config id as the collect id. Only some changes call
 * NotifyObservers, and each call reaches just the observers subscribed to that type.
 */
using System.Collections.Generic;
using rot.net;

// Everything the player owns, each kind keyed by collect id as text. Observers hear of changes by
// UpdateType.
public class UserCollectData : Observable<UserCollectData>
{
    public Dictionary<string, HeroCollectData> hero = new Dictionary<string, HeroCollectData>();
    public Dictionary<string, EquipmentCollectData> equipment = new Dictionary<string, EquipmentCollectData>();
    public Dictionary<string, ShardCollectData> shard = new Dictionary<string, ShardCollectData>();
    public Dictionary<string, CombineScrollCollectData> combineScroll = new Dictionary<string, CombineScrollCollectData>();
    public Dictionary<string, ReleaseNewHeroMaterialCollectData> releaseHeroMaterial = new Dictionary<string, ReleaseNewHeroMaterialCollectData>();
    public Dictionary<string, GemCollectData> socketGem = new Dictionary<string, GemCollectData>();

    /// <summary>
    /// Each observer maps to the set of UpdateType values it listens for; adding the same observer
    /// again only widens its set.
    /// </summary>
    private Dictionary<Observer<UserCollectData>, HashSet<int>> observers = new Dictionary<Observer<UserCollectData>, HashSet<int>>();

    /// <summary>A collect id above every hero and equipment the player has, for items made here.</summary>
    private int NewCollectID()
    {
        // Example: heroes with collect ids 3 and 7 and one equipment with 5 give 8, and with
        // nothing owned the result is 1. Shards, scrolls, materials and gems are not counted.
        int max = 0;
        foreach (HeroCollectData h in hero.Values) if (h.collectID > max) max = h.collectID;
        foreach (EquipmentCollectData e in equipment.Values) if (e.collectID > max) max = e.collectID;
        return max + 1;
    }

    /// <summary>
    /// Gives null when no entry has that id. The key is collectID.ToString(), which matches how
    /// every dictionary here is filled.
    /// </summary>
    private static T Find<T>(Dictionary<string, T> items, int collectID) where T : class
    {
        T item;
        items.TryGetValue(collectID.ToString(), out item);
        return item;
    }

    public HeroCollectData GetHeroCollectData(int collectID)
    {
        return Find(hero, collectID);
    }

    public EquipmentCollectData GetEquipmentCollectData(int collectID)
    {
        return Find(equipment, collectID);
    }

    public GemCollectData GetGemCollectData(int collectID)
    {
        return Find(socketGem, collectID);
    }

    public CombineScrollCollectData GetCombineScrollCollectData(int collectID)
    {
        return Find(combineScroll, collectID);
    }

    /// <summary>
    /// Matches the config ID rather than the key, so it is a linear scan; if several scrolls share
    /// an ID, the first one found wins.
    /// </summary>
    public CombineScrollCollectData GetCombineScrollCollectDataByID(int id)
    {
        foreach (CombineScrollCollectData scroll in combineScroll.Values)
        {
            if (scroll.ID == id) return scroll;
        }
        return null;
    }

    public void SetScrollQuantity(int id, int quantity)
    {
        // The id is looked up as the collect id key, the same value this method stores a new
        // scroll under.
        CombineScrollCollectData scroll = GetCombineScrollCollectData(id);
        if (scroll == null)
        {
            scroll = new CombineScrollCollectData();
            scroll.ID = id;
            scroll.collectID = id;
            combineScroll[id.ToString()] = scroll;
        }
        scroll.quantity = quantity;
    }

    public List<ShardCollectData> GetShardCollectDataWithTower(int towerID)
    {
        List<ShardCollectData> list = new List<ShardCollectData>();
        foreach (ShardCollectData s in shard.Values)
        {
            if (s.GetTowerID() == towerID) list.Add(s);
        }
        return list;
    }

    /// <summary>One more of the piece; its stack is made on the first one.</summary>
    public void AddShard(int shardID, bool notify)
    {
        // Shards are keyed by their shard id, which also serves as their collect id.
        ShardCollectData s = Find(shard, shardID);
        if (s == null)
        {
            s = new ShardCollectData();
            s.ID = shardID;
            s.collectID = shardID;
            shard[shardID.ToString()] = s;
        }
        s.quantities++;
        if (notify) NotifyObservers((int)UpdateType.COLLECT_SHARD);
    }

    public int GetReleaseHeroMaterialQuantity(int id)
    {
        foreach (ReleaseNewHeroMaterialCollectData m in releaseHeroMaterial.Values)
        {
            if (m.ID == id) return m.quantity;
        }
        return 0;
    }

    /// <summary>Replaces the stack of the same material, or adds it.</summary>
    public void UpdateReleaseHeroMaterialQuantity(ReleaseNewHeroMaterialCollectData data)
    {
        // A match keeps its existing entry and key and copies only the quantity. The passed object
        // is stored only when no entry has that ID, and then under its own collect id.
        foreach (KeyValuePair<string, ReleaseNewHeroMaterialCollectData> pair in releaseHeroMaterial)
        {
            if (pair.Value.ID == data.ID)
            {
                pair.Value.quantity = data.quantity;
                return;
            }
        }
        releaseHeroMaterial[data.collectID.ToString()] = data;
    }

    public void AddNewEquipment(EquipmentConfigId configId, EquipmentCollectData data)
    {
        // Overwrites any entry with the same collect id and notifies nobody; the int overload adds
        // the COLLECT_EQUIPMENT notice.
        data.configId = configId;
        data.ID = configId.id;
        equipment[data.collectID.ToString()] = data;
    }

    public EquipmentCollectData AddNewEquipment(int configId)
    {
        EquipmentCollectData data = new EquipmentCollectData();
        // The id is taken before the new entry exists, so it is one above every current hero and
        // equipment.
        data.collectID = NewCollectID();
        AddNewEquipment(new EquipmentConfigId(configId), data);
        NotifyObservers((int)UpdateType.COLLECT_EQUIPMENT);
        return data;
    }

    /// <summary>The star count is the config's grade, so only the config id is kept.</summary>
    public EquipmentCollectData AddNewEquipment(int stars, int configId)
    {
        return AddNewEquipment(configId);
    }

    public HeroCollectData AddNewHero(HeroData heroData)
    {
        HeroCollectData data = new HeroCollectData();
        data.collectID = NewCollectID();
        data.ID = heroData.heroID;
        data.lv = heroData.lv;
        data.enchantLv = heroData.enchantLv;
        // Heroes added here send no notice, so callers that need TEAM_DATA observers told must
        // notify them themselves.
        hero[data.collectID.ToString()] = data;
        return data;
    }

    public HeroCollectData AddNewHero(int configId, int stars)
    {
        // The hero starts at level 1 from the config id.
        return AddNewHero(new HeroData(configId, 1));
    }

    /// <summary>Puts the equipment in the hero's slot and marks who wears it.</summary>
    public void SetHeroEquipment(int heroCollectID, int equipmentCollectID, int slot)
    {
        HeroCollectData h = GetHeroCollectData(heroCollectID);
        EquipmentCollectData e = GetEquipmentCollectData(equipmentCollectID);
        // Does nothing when either collect id is unknown, and slot must be a valid index of the
        // hero's equipmentIDs.
        if (h == null || e == null) return;
        h.equipmentIDs[slot] = equipmentCollectID;
        e.SetHeroUse(heroCollectID, true);
    }

    public void SetHeroLv(int collectID, int lv, int exp, bool notify)
    {
        HeroCollectData h = GetHeroCollectData(collectID);
        if (h == null) return;
        h.lv = lv;
        h.exp = exp;
        if (notify) NotifyObservers((int)UpdateType.TEAM_DATA);
    }

    public void AddObserver(Observer<UserCollectData> observer, int type)
    {
        HashSet<int> types;
        if (!observers.TryGetValue(observer, out types))
        {
            types = new HashSet<int>();
            observers.Add(observer, types);
        }
        types.Add(type);
    }

    public void RemoveObserver(Observer<UserCollectData> observer)
    {
        // Drops the observer along with every type it subscribed to.
        observers.Remove(observer);
    }

    public void NotifyObservers(int type)
    {
        // A copy, so an observer may unsubscribe while it is told.
        foreach (KeyValuePair<Observer<UserCollectData>, HashSet<int>> pair in new List<KeyValuePair<Observer<UserCollectData>, HashSet<int>>>(observers))
        {
            // An observer added during this loop is not in the copy, so it hears only later
            // notices.
            if (pair.Value.Contains(type)) pair.Key.UpdateObserver(this, type);
        }
    }
}
