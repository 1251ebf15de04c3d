/*
 * Holds the signed-in player's state, filled from the server copy by FromUserData, and tells
 * subscribed observers of each change by its UpdateType value. The four key kinds live in an array
 * indexed by KeyCode. Their regenerating counts are not stored as they grow. GetKey works them out
 * on each read from the stored count, the last update time, and the constant config's limits and
 * intervals. AddKeys folds that regained count back into storage before applying a change. Level,
 * VIP privileges and team slot locks are derived from config on each call.
 */
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;
using rot.net;
using rot.telvoDexager.userData;

// The signed-in player as the game uses it: resources, keys, VIP state and the parts of the
// server's user data. Observers hear of a change by its UpdateType.
public class UserData : Observable<UserData>
{
    public enum KeyCode
    {
        Dungeon,
        Tower,
        Pvp,
        SecondArena
    }

    public IUserDataSource userDataSource;
    public string userId;
    public string name;
    public string avatar;
    public long exp;
    public int gold;
    public int gem;
    public int gp;
    public int cp;
    public int clover;
    public int numOfRaidTickets;
    public int autoplayUsageCountOfDay;
    public Purpose dungeonTeamID = Purpose.SCENARIO_1;
    public PvpData pvpData;
    public TowerData towerData = new TowerData();
    public EventData eventData;
    public FormationData formationData;
    public rot.net.FriendData friendData;
    public HeroBookData heroBookData;
    public MainQuestData mainQuestData;
    public UserMessages messages;
    public ShopData shopData;
    public MiningData miningData;
    public SlotMachineData slotMachineData;
    public DailyBossData dailyBossData;
    public DefenseModeData defenseModeData;
    public UserGuildData userGuildData;
    public UserSecondArenaData userSecondArenaData;
    public SecondVipData secondVipData;
    public UserRankingTitleData userRankingTitleData;
    public WorshipData worshipData;

    /// <summary>
    /// Indexed by KeyCode cast to int, so the length must match the enum's four members. The
    /// constructor fills every slot, so reads before FromUserData find empty key data.
    /// </summary>
    private KeyData[] keys = new KeyData[4];
    /// <summary>
    /// Maps a tower to the floor last played there. FromUserData does not touch it, so it outlives
    /// a server resync.
    /// </summary>
    private Dictionary<int, int> playFloors = new Dictionary<int, int>();
    // The tower last played.
    public int playTower;
    private Dictionary<Observer<UserData>, HashSet<int>> observers = new Dictionary<Observer<UserData>, HashSet<int>>();

    public UserData(IUserDataSource userDataSource)
    {
        this.userDataSource = userDataSource;
        for (int i = 0; i < keys.Length; i++) keys[i] = new KeyData();
    }

    /// <summary>Takes everything the server sent.</summary>
    public void FromUserData(rot.net.UserData data)
    {
        userId = data.userId;
        name = data.displayName;
        avatar = data.avatar;
        // Empty or null text reads as 0; other non-numeric text makes the parse throw.
        exp = string.IsNullOrEmpty(data.exp) ? 0 : long.Parse(data.exp);
        gold = string.IsNullOrEmpty(data.gold) ? 0 : int.Parse(data.gold);
        gem = data.gem;
        gp = data.gp;
        cp = data.cp;
        clover = data.clover;
        numOfRaidTickets = data.numOfRaidTickets;
        autoplayUsageCountOfDay = data.autoplayUsageCountOfDay;
        // A team id of UNDEFINED falls back to the first scenario team.
        dungeonTeamID = data.scenarioTeamId == Purpose.UNDEFINED ? Purpose.SCENARIO_1 : data.scenarioTeamId;
        pvpData = data.pvpData;
        towerData = data.towerData ?? new TowerData();
        eventData = data.eventData;
        formationData = data.formationData;
        friendData = data.friendData;
        heroBookData = data.heroBookData;
        mainQuestData = data.mainQuestData;
        messages = data.messages;
        shopData = data.shopData;
        miningData = data.miningData;
        slotMachineData = data.slotMachineData;
        dailyBossData = data.dailyBossData;
        defenseModeData = data.defenseModeData;
        userGuildData = data.userGuildData;
        userSecondArenaData = data.userSecondArenaData;
        secondVipData = data.secondVipData;
        userRankingTitleData = data.userRankingTitleData;
        worshipData = data.worshipData;
        keys[(int)KeyCode.Dungeon] = data.scenarioKeyData ?? new KeyData();
        keys[(int)KeyCode.Tower] = data.towerKeyData ?? new KeyData();
        // The arena slot defaults to ArenaKeyData and the others to plain KeyData, so every slot
        // always holds an object.
        keys[(int)KeyCode.Pvp] = data.arenaKeyData ?? new ArenaKeyData();
        keys[(int)KeyCode.SecondArena] = data.secondArenaKeyData ?? new KeyData();
        // The data source gets the second arena count as worked out now, with regeneration
        // included.
        userDataSource.secondArenaKeys = GetSecondArenaKey();
    }

    public string displayName
    {
        get { return name; }
    }

    public int GetLevel()
    {
        return Service.Get<ConfigManager>().GetUserDataConfig().GetUserLevel(exp);
    }

    public int GetKeyLimit(KeyCode code)
    {
        int[] limits = Service.Get<ConfigManager>().GetConstantConfig().keyLimit;
        // Gives 0 when the config lacks the array or an entry for this key. With a limit of 0,
        // GetKey returns the stored count unchanged.
        return limits == null || (int)code >= limits.Length ? 0 : limits[(int)code];
    }

    /// <summary>
    /// The keys held now: those stored plus one for every full regeneration interval since the
    /// last update, up to the limit. timeRestore is set to the seconds left to the next key (0 when full).
    /// </summary>
    private int GetKey(KeyCode code, ref int timeRestore)
    {
        KeyData key = keys[(int)code];
        int limit = GetKeyLimit(code);
        float[] intervals = Service.Get<ConfigManager>().GetConstantConfig().newKeyGenerateTime;
        int interval = intervals == null || (int)code >= intervals.Length ? 0 : (int)intervals[(int)code];
        timeRestore = 0;
        // At or above the limit, or with no interval configured, nothing regenerates. A count
        // pushed past the limit stays as stored.
        if (key.numOfKeys >= limit || interval <= 0)
        {
            return key.numOfKeys;
        }
        long elapsed = RotTime.GetCurrentTimeInSeconds() - key.LastUpdate();
        // Example: limit 5, interval 600, 2 stored and 1500 seconds elapsed give 2 regained and a
        // total of 4, with timeRestore 600 minus 300, that is 300. With 3000 seconds elapsed, the
        // total of 7 is capped to 5 and timeRestore stays 0.
        int regained = (int)(elapsed / interval);
        int total = key.numOfKeys + regained;
        if (total >= limit)
        {
            return limit;
        }
        timeRestore = (int)(interval - elapsed % interval);
        return total;
    }

    /// <summary>Folds regained keys into the stored count, then adds delta (negative spends).</summary>
    public void AddKeys(KeyCode code, int delta)
    {
        int timeRestore = 0;
        int now = GetKey(code, ref timeRestore);
        KeyData key = keys[(int)code];
        float[] intervals = Service.Get<ConfigManager>().GetConstantConfig().newKeyGenerateTime;
        int interval = intervals == null || (int)code >= intervals.Length ? 0 : (int)intervals[(int)code];
        // Example: with interval 600 and 300 seconds left, start is current minus 300, so the next
        // key still comes 300 seconds from now. When the count was full or nothing regenerates,
        // timeRestore is 0 and the clock starts now.
        long current = RotTime.GetCurrentTimeInSeconds();
        // The time already spent towards the next key is kept.
        long start = timeRestore > 0 ? current - (interval - timeRestore) : current;
        // The count never goes below 0, but it may go above the limit, where GetKey then stops
        // regeneration.
        key.numOfKeys = now + delta < 0 ? 0 : now + delta;
        key.lastUpdateTimeInSeconds = start.ToString();
        if (code == KeyCode.SecondArena)
        {
            // Keeps the data source's copy equal to the stored count.
            userDataSource.secondArenaKeys = key.numOfKeys;
        }
        NotifyObservers((int)KeyUpdateType(code));
    }

    private static UpdateType KeyUpdateType(KeyCode code)
    {
        switch (code)
        {
            case KeyCode.Tower: return UpdateType.TOWER_KEY;
            case KeyCode.Pvp: return UpdateType.PVP_KEY;
            case KeyCode.SecondArena: return UpdateType.SECOND_ARENA_KEY;
            // KeyCode.Dungeon is handled here.
            default: return UpdateType.DUNGEON_KEY;
        }
    }

    public int dungeonKeys
    {
        get { int t = 0; return GetKey(KeyCode.Dungeon, ref t); }
    }

    public int GetDungeonKey(ref int timeRestore)
    {
        return GetKey(KeyCode.Dungeon, ref timeRestore);
    }

    public int GetTowerKey(ref int timeRestore)
    {
        return GetKey(KeyCode.Tower, ref timeRestore);
    }

    public int GetPvpKey(ref int timeRestore)
    {
        return GetKey(KeyCode.Pvp, ref timeRestore);
    }

    public int GetSecondArenaKey(ref int timeRestore)
    {
        return GetKey(KeyCode.SecondArena, ref timeRestore);
    }

    public int GetSecondArenaKey()
    {
        int t = 0;
        return GetKey(KeyCode.SecondArena, ref t);
    }

    public void SetDungeonKey(KeyData key)
    {
        // Replaces the key data as given, without folding in regained keys, and tells DUNGEON_KEY
        // observers.
        keys[(int)KeyCode.Dungeon] = key;
        NotifyObservers((int)UpdateType.DUNGEON_KEY);
    }

    /// <summary>The keys of the offline (mining) mode, as the server counted them after reading raid logs.</summary>
    public int offlineModeKey { get; private set; }

    public void SetOfflineModeKey(int count)
    {
        offlineModeKey = count;
    }

    public void SubDungeonKey(int count)
    {
        AddKeys(KeyCode.Dungeon, -count);
    }

    public void SubPvpKey()
    {
        AddKeys(KeyCode.Pvp, -1);
    }

    public void SubRaidTicket(int count)
    {
        SetRaidTicket(numOfRaidTickets - count);
    }

    public void SetRaidTicket(int count)
    {
        numOfRaidTickets = count;
        NotifyObservers((int)UpdateType.RAID_TICKET);
    }

    public int GetClover()
    {
        return clover;
    }

    public void SetClover(int value)
    {
        clover = value;
        NotifyObservers((int)UpdateType.CLOVER);
    }

    public void SetGP(int value)
    {
        gp = value;
        NotifyObservers((int)UpdateType.GP);
    }

    public void SetCP(int value)
    {
        cp = value;
        NotifyObservers((int)UpdateType.CP);
    }

    public void SetDP(int value)
    {
        // Requires defenseModeData to be set, which FromUserData does from the server data.
        defenseModeData.defensePoint = value;
        NotifyObservers((int)UpdateType.DP);
    }

    public long GetGuildCoin()
    {
        // Gives 0 without guild data or with empty coin text; otherwise it returns the guild
        // data's Coin value.
        return userGuildData == null || string.IsNullOrEmpty(userGuildData.coin) ? 0 : userGuildData.Coin;
    }

    public int vipPoint
    {
        get { return GetVipPoint(); }
    }

    public int GetVipLevel()
    {
        return secondVipData == null ? 0 : secondVipData.vipLevel;
    }

    public int GetVipPoint()
    {
        return secondVipData == null ? 0 : secondVipData.vipPoint;
    }

    public int GetVipCheckInCount()
    {
        return secondVipData == null ? 0 : secondVipData.dailyCheckInCount;
    }

    public VipPrivileges vipPrivileges
    {
        // Level 0 is used when there is no VIP data.
        get { return Service.Get<ConfigManager>().GetVipConfig().GetVipPrivileges(GetVipLevel()); }
    }

    /// <summary>A team slot opens at the level the config gives for it.</summary>
    public bool IsLock(int slot)
    {
        int[] levels = Service.Get<ConfigManager>().GetConstantConfig().teamSlotUnlockLevel;
        // A slot is open when the config lacks the array or an entry for that slot. Example: with
        // levels {1, 10, 20}, a level 12 player has only slot 2 locked.
        return levels != null && slot < levels.Length && GetLevel() < levels[slot];
    }

    /// <summary>Remembers the floor last played in a tower, and that tower as the one last played.</summary>
    public void SavePlayFloor(int tower, int floor)
    {
        playFloors[tower] = floor;
        playTower = tower;
    }

    public int GetPlayFloor(int tower)
    {
        // Throws KeyNotFoundException for a tower that SavePlayFloor never stored.
        return playFloors[tower];
    }

    public void UpdateArenaNewSeason(SecondArenaSeason season)
    {
        // Requires userSecondArenaData; the old current season becomes the previous one.
        userSecondArenaData.previousSeason = userSecondArenaData.currentSeason;
        userSecondArenaData.currentSeason = season;
    }

    public void AddObserver(Observer<UserData> observer, int type)
    {
        // Adding an observer again adds the type to its existing set; RemoveObserver drops all of
        // its types at once.
        HashSet<int> types;
        if (!observers.TryGetValue(observer, out types))
        {
            types = new HashSet<int>();
            observers.Add(observer, types);
        }
        types.Add(type);
    }

    public void RemoveObserver(Observer<UserData> observer)
    {
        observers.Remove(observer);
    }

    public void NotifyObservers(int type)
    {
        // Iterates a copy, so observers may unsubscribe or subscribe while being told; those added
        // now hear only later notices.
        foreach (KeyValuePair<Observer<UserData>, HashSet<int>> pair in new List<KeyValuePair<Observer<UserData>, HashSet<int>>>(observers))
        {
            if (pair.Value.Contains(type)) pair.Key.UpdateObserver(this, type);
        }
    }
}
