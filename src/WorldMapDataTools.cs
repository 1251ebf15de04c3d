// Star counts of the story world map.
using drataTo.Utils.Core;

public static class WorldMapDataTools
{
	// The first dungeons (up to count) of the map at that difficulty all have three stars.
	public static bool AllDungeonThreeStar(DungeonMode mode, int mapId, int difficult, int count, DungeonConfig config)
	{
		DungeonInfo[] dungeons = config.GetDungeons(mode, mapId, difficult, count);
		if (dungeons.Length == 0) return false;
		WorldMapData map = Service.Get<WorldMapData>();
		foreach (DungeonInfo dungeon in dungeons)
			if (map.Rating(dungeon.id, config) < 3) return false;
		return true;
	}
}
