using System.Collections.Generic;

// The "TakenPlaceConfig" table: every place a shortcut can go, by id.
public class TakenPlaceConfig : IConfig
{
    public Dictionary<string, TakenPlaceInfo> place = new Dictionary<string, TakenPlaceInfo>();

    public void MapValue()
    {
        foreach (KeyValuePair<string, TakenPlaceInfo> pair in place) pair.Value.id = int.Parse(pair.Key);
    }

    /// <summary>Null for an unknown id.</summary>
    public TakenPlaceInfo GetTakenPlaceInfo(int id)
    {
        TakenPlaceInfo info;
        place.TryGetValue(id.ToString(), out info);
        return info;
    }

    /// <summary>The place that leads to the dungeon; withInfo picks the one that also opens its info.</summary>
    public TakenPlaceInfo GetDungeonPlaceInfo(int dungeonID, bool withInfo)
    {
        foreach (TakenPlaceInfo info in place.Values)
        {
            if (info.key == TakenPlaceKey.DUNGEON.ToString() && info.value1 == dungeonID && (info.value2 == 1) == withInfo)
            {
                return info;
            }
        }
        return null;
    }
}
