// The story world map: how often a day a dungeon may be played, and the way back to the map.
using drataTo.Utils.Core;
using rot.main.telvodexager;

public static class WorldMapTools
{
	public const int NORMAL_DAILY_ENTERS = 10;
	public const int ELITE_DAILY_ENTERS = 3;

	public static int GetClearDungeonMax(DungeonMode mode)
	{
		return mode == DungeonMode.ELITE ? ELITE_DAILY_ENTERS : NORMAL_DAILY_ENTERS;
	}

	public static void BackToWorldMap()
	{
		Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
	}
}
