// Where the player is in the tutorials. The steps themselves (dialogs, pointers) are not in this code
// base: a running step waits for one TutorialKey, and the dispatch of that key ends it. A tutorial
// counts as done once the player has been through the part of the game it teaches.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;

public class TutorialManager
{
	// The first two story dungeons, which the basic tutorial plays.
	public const int MAP_1_1_TRIGGER = 1;
	public const int MAP_1_2_TRIGGER = 2;

	// The key the running step waits for; null while no step runs.
	public TutorialKey? waitingKey;

	public TutorialManager()
	{
		Service.Set(this);
	}

	public bool IsInTutorial()
	{
		return waitingKey != null;
	}

	public bool IsInTutorialWithKey(TutorialKey key)
	{
		return waitingKey == key;
	}

	public void Dispatch(TutorialKey key)
	{
		if (waitingKey == key) waitingKey = null;
	}

	public void ForceStopTutorial()
	{
		waitingKey = null;
	}

	public bool IsCompleteBasicTut()
	{
		return Service.Get<WorldMapData>().IsClearedScenario(MAP_1_2_TRIGGER, Service.Get<ConfigManager>().GetDungeonConfig());
	}

	public bool IsCompleteArenaTut()
	{
		PvpData pvp = Service.Get<UserData>().pvpData;
		return pvp != null && pvp.winCount + pvp.loseCount > 0;
	}

	public bool IsCompleteCrusadeTut()
	{
		return Service.IsSet<CrusadeData>();
	}
}
