// The places a shortcut leads to, found from the stage it names.
using drataTo.Utils.Core;

public static class TakenPlaceUtils
{
	// The place of the story dungeon at that stage of the map, at the difficulty of that name; the
	// world map (1) when none leads there.
	public static int GetScenarioId(string difficulty, int mapId, int stage)
	{
		return DungeonPlace(DungeonMode.NORMAL, difficulty, mapId, stage);
	}

	public static int GetEliteModeId(string difficulty, int mapId, int stage)
	{
		return DungeonPlace(DungeonMode.ELITE, difficulty, mapId, stage);
	}

	// The tower place of that floor (its value packs tower * 1000 + floor), else the towers' own (218).
	public static int GetTowerId(int tower, int floor)
	{
		foreach (TakenPlaceInfo info in Places().place.Values)
			if (info.GetKey() == TakenPlaceKey.TOWER && info.value1 == tower * 1000 + floor) return info.id;
		return 218;
	}

	static int DungeonPlace(DungeonMode mode, string difficulty, int mapId, int stage)
	{
		DungeonConfig dungeons = Service.Get<ConfigManager>().GetDungeonConfig();
		DifficultInfo difficult = dungeons.GetDifficultByName(difficulty);
		if (difficult == null || stage < 1) return GoToTakenPlaceManager.WORLDMAP;
		DungeonInfo[] stages = dungeons.GetDungeons(mode, mapId, difficult.id, stage);
		if (stages.Length < stage) return GoToTakenPlaceManager.WORLDMAP;
		TakenPlaceInfo place = Places().GetDungeonPlaceInfo(stages[stage - 1].id, false);
		return place == null ? GoToTakenPlaceManager.WORLDMAP : place.id;
	}

	static TakenPlaceConfig Places()
	{
		return Service.Get<ConfigManager>().GetTakenPlaceConfig();
	}
}
