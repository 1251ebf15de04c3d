/*
 * Holds map, difficulty, dungeon and scene tables keyed by strings, and answers lookups and stage
 * navigation over them. MapValue must run after the dictionaries are filled. It indexes dungeons
 * by numeric id for GetDungeon, computes each dungeon's packed value, and splits dungeons into
 * normal, elite and guild lists sorted by difficulty, map and id. The navigation and range queries
 * walk those sorted lists, so before MapValue they find null. Map, difficulty and scene lookups
 * instead walk keys "1" to Count, so those dictionaries need consecutive numeric keys.
 */
using System;
using rot;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class DungeonConfig : IConfig {
    /// <summary>
    /// Returned by the next and previous lookups when there is no neighbouring dungeon or the id is
    /// not in the mode's list.
    /// </summary>
    public const int END_OF_SCENARIO = -1;
    /// <summary>
    /// Filled and sorted by ProcessDungeonInfo; null until MapValue runs.
    /// </summary>
    private List<DungeonInfo> ascendingDungeonInfoNormal;
    private List<DungeonInfo> ascendingDungeonInfoElite;
    private List<DungeonInfo> ascendingDungeoninfoGuild;
    public Dictionary<string, MapInfo> map = new Dictionary<string, MapInfo>();
    public Dictionary<string, DifficultInfo> difficult = new Dictionary<string, DifficultInfo>();
    public Dictionary<string, DungeonInfo> dungeon = new Dictionary<string, DungeonInfo>();
    public Dictionary<string, SceneInfo> scene = new Dictionary<string, SceneInfo>();
    /// <summary>
    /// Built on the first GetStandingBossIDs call and never rebuilt.
    /// </summary>
    private int[] cacheBossStandingID;
    /// <summary>
    /// Dungeons by numeric id, filled by CacheData.
    /// </summary>
    private Dictionary<int, DungeonInfo> cacheDungeonInfo = new Dictionary<int, DungeonInfo>();

    /// <summary>
    /// Walks keys "1" to map.Count, so a missing key in that range throws KeyNotFoundException;
    /// returns null when no map has the id.
    /// </summary>
    public MapInfo GetMap(int id) {
        for (int i = 1; i <= map.Count; i++) {
            MapInfo each = map[i.ToString()];
            if (each.id == id) {
                return each;
            }
        }

        return null;
    }

    /// <summary>
    /// Highest id among NORMAL maps, starting from 1, so it returns 1 when there are none or all
    /// have smaller ids.
    /// </summary>
    public int GetEndMapID() {
        int v = 1;
        for (int i = 1; i <= map.Count; i++) {
            MapInfo each = map[i.ToString()];
            if (each.type == MapType.NORMAL) {
                if (each.id > v) {
                    v = each.id;
                }
            }
        }

        return v;
    }

    /// <summary>
    /// Highest dungeon id for the map and difficulty in the mode's list; returns 1 when nothing
    /// matches, the same as a map whose only dungeon is id 1.
    /// </summary>
    public int GetEndDungeonOfMap(DungeonMode mode, int mapID, int difficultID) {
        List<DungeonInfo> dungeons = GetAscendingDungeonInfo(mode);
        int result = 1;
        for (int i = 0; i < dungeons.Count; i++) {
            if (dungeons[i].mapID == mapID && dungeons[i].difficult == difficultID) {
                if (dungeons[i].id > result) {
                    result = dungeons[i].id;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// The neighbour comes from the sorted list, so it can cross into the next map or difficulty.
    /// With list ids [5, 6, 9], where 9 is on the next map, the next of 6 is 9 and the next of 9 is
    /// END_OF_SCENARIO.
    /// </summary>
    public int GetNextDungeon(int dungeonID, DungeonMode mode) {
        int nextDungeonID = END_OF_SCENARIO;
        List<DungeonInfo> dungeons = GetAscendingDungeonInfo(mode);
        for (int i = 0; i < dungeons.Count; ++i) {
            var each = dungeons[i];
            if (each.id == dungeonID) {
                if (i < dungeons.Count - 1) {
                    nextDungeonID = dungeons[i + 1].id;
                }
            }
        }

        return nextDungeonID;
    }

    /// <summary>
    /// Mirror of GetNextDungeon: the first entry, or an id not in the mode's list, gives
    /// END_OF_SCENARIO.
    /// </summary>
    public int GetPreviousDungeon(int dungeonID, DungeonMode mode) {
        int previousDungeonID = END_OF_SCENARIO;
        List<DungeonInfo> dungeons = GetAscendingDungeonInfo(mode);
        for (int i = 0; i < dungeons.Count; ++i) {
            var each = dungeons[i];
            if (each.id == dungeonID) {
                if (i > 0) {
                    previousDungeonID = dungeons[i - 1].id;
                }
            }
        }

        return previousDungeonID;
    }

    /// <summary>
    /// Maps come back in key order 1 to Count, not sorted by id.
    /// </summary>
    public List<MapInfo> GetAllDungeonMaps(MapType mapType) {
        List<MapInfo> mapList = new List<MapInfo>();
        for (int i = 1; i <= map.Count; i++) {
            MapInfo _map = map[i.ToString()];
            if (_map.type == mapType) {
                mapList.Add(_map);
            }
        }

        return mapList;
    }

    public DifficultInfo GetDifficult(int id) {
        for (int i = 1; i <= difficult.Count; i++) {
            DifficultInfo each = difficult[i.ToString()];
            if (each.id == id) {
                return each;
            }
        }

        return null;
    }

    /// <summary>
    /// Exact, case-sensitive string match; the first match in key order wins.
    /// </summary>
    public DifficultInfo GetDifficultByName(string name) {
        for (int i = 1; i <= difficult.Count; i++) {
            DifficultInfo each = difficult[i.ToString()];
            if (each.name == name) {
                return each;
            }
        }

        return null;
    }

    /// <summary>
    /// Slot i - 1 holds key i, so the array follows key order.
    /// </summary>
    public DifficultInfo[] GetDifficults() {
        DifficultInfo[] difficults = new DifficultInfo[difficult.Count];
        for (int i = 1; i <= difficult.Count; i++) {
            difficults[i - 1] = difficult[i.ToString()];
        }

        return difficults;
    }

    /// <summary>
    /// Null for unknown ids or before MapValue fills the cache.
    /// </summary>
    public DungeonInfo GetDungeon(int id) {
        DungeonInfo info;
        cacheDungeonInfo.TryGetValue(id, out info);
        return info;
    }

    /// <summary>
    /// The mode list is sorted by difficulty, map and id, and the filter fixes difficulty and map.
    /// Matches therefore arrive in id order, and the first maxDungeon of them are kept; the final
    /// sort keeps that order. The limit check runs after each entry, so a maxDungeon of 0 still
    /// takes the first entry when it matches.
    /// </summary>
    public DungeonInfo[] GetDungeons(DungeonMode mode, int mapID, int difficult, int maxDungeon) {
        List<DungeonInfo> dungeonInfos = new List<DungeonInfo>();
        int count = 0;
        List<DungeonInfo> ascendingDungeons = GetAscendingDungeonInfo(mode);
        for (int i = 0, n = ascendingDungeons.Count; i < n; i++) {
            DungeonInfo each = ascendingDungeons[i];
            if (each.mode == mode && each.mapID == mapID && each.difficult == difficult) {
                dungeonInfos.Add(each);
                count++;
            }

            if (count >= maxDungeon) {
                break;
            }
        }

        dungeonInfos.Sort(ComparerDungeonId);
        return dungeonInfos.ToArray();
    }

    private int ComparerDungeonId(DungeonInfo a, DungeonInfo b) {
        return a.id.CompareTo(b.id);
    }

    /// <summary>
    /// Returns at most 12 normal-mode dungeons; the enum is passed as its integer value.
    /// </summary>
    public List<DungeonInfo> GetDungeonInfosWithMapInNormal(int mapId, MapDifficulty difficulty) {
        return new List<DungeonInfo>(this.GetDungeons(DungeonMode.NORMAL, mapId, (int) difficulty, 12));
    }

    /// <summary>
    /// Scenes land at index order - 1, so order must be within 1..maxScene or the write throws
    /// IndexOutOfRangeException. Slots with no scene stay null: with maxScene 3 and scenes of order
    /// 2 and 1, the result is [order 1, order 2, null]. The scan stops once maxScene matches are
    /// placed.
    /// </summary>
    public SceneInfo[] GetScenes(int dungeonID, int maxScene) {
        SceneInfo[] scenes = new SceneInfo[maxScene];
        int count = 0;
        for (int i = 1; i <= scene.Count; i++) {
            SceneInfo each = scene[i.ToString()];
            if (each.dungeonID == dungeonID) {
                scenes[each.order - 1] = each;
                count++;
            }

            if (count >= scenes.Length) {
                break;
            }
        }

        return scenes;
    }

    /// <summary>
    /// Looks only in the normal and elite lists, so guild dungeon ids report false. Both lists must
    /// exist, so MapValue has to run first.
    /// </summary>
    public bool IsScenarioIdExist(int scenarioId) {
        for (int i = 0, n = ascendingDungeonInfoNormal.Count; i < n; i++) {
            DungeonInfo each = ascendingDungeonInfoNormal[i];
            if (each.id == scenarioId) {
                return true;
            }
        }

        for (int i = 0; i < ascendingDungeonInfoElite.Count; i++) {
            DungeonInfo each = ascendingDungeonInfoElite[i];
            if (each.id == scenarioId) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Finds the dungeon's own mode through the id cache, so the id must be known: an unknown id
    /// leaves dungeonInfo null and reading its mode throws. Otherwise it behaves like
    /// GetNextDungeon in that mode.
    /// </summary>
    public int GetNextScenarioIdOf(int scenarioId) {
        int nextScenarioId = END_OF_SCENARIO;
        DungeonInfo dungeonInfo = GetDungeon(scenarioId);
        List<DungeonInfo> infoList = GetAscendingDungeonInfo(dungeonInfo.mode);
        for (int i = 0, n = infoList.Count; i < n; ++i) {
            var each = infoList[i];
            if (each.id == scenarioId) {
                if (i < n - 1) {
                    nextScenarioId = infoList[i + 1].id;
                }
            }
        }

        return nextScenarioId;
    }

    /// <summary>
    /// Collects boss ids above zero in dictionary enumeration order, keeping duplicates. The array
    /// is computed once and then reused, so later changes to dungeon are not seen.
    /// </summary>
    public int[] GetStandingBossIDs() {
        if (cacheBossStandingID == null) {
            List<int> listBossId = new List<int>();
            foreach (var each in dungeon) {
                if (each.Value.bossID > 0) {
                    listBossId.Add(each.Value.bossID);
                }
            }

            cacheBossStandingID = listBossId.ToArray();
        }

        return cacheBossStandingID;
    }

    /// <summary>
    /// True when any dungeon of the mode has this map and difficulty.
    /// </summary>
    public bool IsRegionExist(DungeonMode mode, int mapID, int difficult) {
        List<DungeonInfo> dungeons = GetAscendingDungeonInfo(mode);
        for (int i = 0, n = dungeons.Count; i < n; i++) {
            DungeonInfo each = dungeons[i];
            if (each.mapID == mapID && each.difficult == difficult) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Reads each entry's difficult, mapID and id, so it must run after the dungeon dictionary is
    /// loaded.
    /// </summary>
    private void CalculateDungeonInfoComparableValue() {
        foreach (var each in dungeon) {
            each.Value.BuildComparableValue();
        }
    }

    /// <summary>
    /// Returns the stored lists themselves, so a caller changing them changes what every later
    /// query sees; a mode not listed here gets a fresh empty list.
    /// </summary>
    public List<DungeonInfo> GetAscendingDungeonInfo(DungeonMode mode) {
        switch (mode) {
            case DungeonMode.NORMAL:
                return ascendingDungeonInfoNormal;
            case DungeonMode.ELITE:
                return ascendingDungeonInfoElite;
            case DungeonMode.GUILD:
                return ascendingDungeoninfoGuild;
            default:
                return new List<DungeonInfo>();
        }
    }

    /// <summary>
    /// Map ids below 1000 feed the normal and elite lists, and ids from 1000 up feed the guild
    /// list. A dungeon whose mode does not fit its map range, such as a GUILD dungeon on map 5, is
    /// left out of all three.
    /// </summary>
    private void ProcessDungeonInfo() {
        ascendingDungeonInfoNormal = new List<DungeonInfo>();
        ascendingDungeonInfoElite = new List<DungeonInfo>();
        ascendingDungeoninfoGuild = new List<DungeonInfo>();
        for (int i = 0, n = dungeon.Values.Count; i < n; i++) {
            DungeonInfo each = dungeon.Values.ElementAt(i);
            if (each.mapID < 1000) {
                // Normal, Elite
                switch (each.mode) {
                    case DungeonMode.NORMAL:
                        ascendingDungeonInfoNormal.Add(each);
                        break;
                    case DungeonMode.ELITE:
                        ascendingDungeonInfoElite.Add(each);
                        break;
                }
            } else {
                switch (each.mode) {
                    case DungeonMode.GUILD:
                        ascendingDungeoninfoGuild.Add(each);
                        break;
                }
            }
        }

        // Uses DungeonInfo.CompareTo (difficulty, then map, then id).
        ascendingDungeonInfoElite.Sort();
        ascendingDungeonInfoNormal.Sort();
        ascendingDungeoninfoGuild.Sort();
    }

    /// <summary>
    /// Dictionary.Add throws on a repeated id, both for duplicate ids in the data and when MapValue
    /// runs a second time, since the cache is never cleared.
    /// </summary>
    private void CacheData() {
        foreach (var each in dungeon) {
            cacheDungeonInfo.Add(each.Value.id, each.Value);
        }
    }

    /// <summary>
    /// Builds the id cache, the comparable values and the ordered mode lists.
    /// </summary>
    public void MapValue() {
        // CacheData runs first so GetDungeon works; ProcessDungeonInfo must finish before any
        // navigation query, which reads its lists.
        CacheData();
        CalculateDungeonInfoComparableValue();
        ProcessDungeonInfo();
    }
}

public class MapInfo {
    public int id { get; set; }
    public string name { get; set; }
    public MapType type { get; set; }
    public int maxDungeon { get; set; }
    public int bonusTime { get; set; }
}

public class DifficultInfo {
    /// <summary>
    /// Plain static fields rather than constants, so they can be reassigned at run time.
    /// </summary>
    public static int NORMAL = 1;
    public static int HARD = 2;
    public static int HELL = 3;

    public int id { get; set; }
    public string name { get; set; }
}

public class DungeonInfo : IComparable<DungeonInfo> {
    /// <summary>
    /// Left at the default 0.
    /// </summary>
    public static int CAN_MOVE;
    public static int CANT_MOVE_PREVIOUS = 1;
    public static int CANT_MOVE_NEXT = 2;

    public int id { get; set; }
    public int eliteModeID { get; set; }
    public int mapID { get; set; }
    public string name { get; set; }
    public int difficult { get; set; }
    public int delayBoss { get; set; }
    public int totalMob;
    public int userExp { get; set; }
    public int heroExp { get; set; }
    public int maxScene { get; set; }
    public int time { get; set; }
    public int twoStarTime { get; set; }
    public int threeStarTime { get; set; }

    public int bossID { get; set; }
    public string bossAction { get; set; }
    public DungeonMode mode { get; set; }

    /// <summary>
    /// Set by BuildComparableValue.
    /// </summary>
    private int comparableValue;
    public int maxMob { get; set; }

    /// <summary>
    /// A direct cast of the stored number, so a value with no matching MapDifficulty member still
    /// casts without error.
    /// </summary>
    public MapDifficulty GetDifficulty() {
        return (MapDifficulty) difficult;
    }

    public int CompareTo(DungeonInfo other) {
        // Orders by difficulty, then map id, then id, each compared as a number.
        int result = this.difficult.CompareTo(other.difficult);
        if (result != 0) {
            return result;
        }

        result = this.mapID.CompareTo(other.mapID);
        if (result != 0) {
            return result;
        }

        return this.id.CompareTo(other.id);
    }

    /// <summary>
    /// Joins the decimal digits of difficult, mapID and id and parses the result: difficult 1,
    /// mapID 3 and id 12 give "1312", so 1312. int.Parse throws OverflowException when the joined
    /// text exceeds int range, which stops MapValue.
    /// </summary>
    public void BuildComparableValue() {
        System.Text.StringBuilder sBuilder = new System.Text.StringBuilder();
        sBuilder.Append(difficult).Append(mapID).Append(id);
        this.comparableValue = int.Parse(sBuilder.ToString());
    }
}

public class SceneInfo {
    public int id { get; set; }
    public int dungeonID { get; set; }
    /// <summary>
    /// 1-based position, used by GetScenes as the array slot.
    /// </summary>
    public int order { get; set; }
    public string terrainID { get; set; }
    public int camID { get; set; }
}
