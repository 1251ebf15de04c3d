// The Tower of Devils: which towers and floors the player has opened, and each floor's rewards.
// A tower opens at the level the constant config gives for it; its last floor holds the devil.
using System.Collections.Generic;
using drataTo.Utils.Core;

public class TowerOfDevilsManager
{
	public TowerOfDevilsManager()
	{
		Service.Set(this);
	}

	// A tower the constant config gives no unlock level for is not in the game yet.
	public bool IsEnableTower(int towerID)
	{
		return towerID >= 1 && towerID <= UnlockLevels().Length;
	}

	public bool IsLockTower(int towerID)
	{
		return !IsEnableTower(towerID) || Service.Get<UserData>().GetLevel() < UnlockLevels()[towerID - 1];
	}

	public bool IsLockFLoor(int towerID, int floor)
	{
		return IsLockTower(towerID) || floor > HighestFloorUnlock(towerID);
	}

	public bool IsFinalFloor(int towerID, int floor)
	{
		return floor == TowerOfDevilTools.FLOORS_PER_TOWER;
	}

	// A floor's first-conquest reward was paid when the floor was first cleared.
	public bool HasClaimFirstConquestReward(int towerID, int floor)
	{
		return floor <= TowerOfDevilTools.GetHighestFloorCleared(towerID, Service.Get<UserData>().towerData.ToLong());
	}

	// The highest open tower (1 when none is), and in floor its highest open floor.
	public int GetHighestTowerUnlockWithFloor(ref int floor)
	{
		int tower = 1;
		for (int i = UnlockLevels().Length; i >= 1; i--)
		{
			if (!IsLockTower(i))
			{
				tower = i;
				break;
			}
		}
		floor = HighestFloorUnlock(tower);
		return tower;
	}

	// The highest open tower whose devil floor is open (1 when none is).
	public int GetHighestTowerUnlockDevil()
	{
		for (int i = UnlockLevels().Length; i >= 1; i--)
			if (!IsLockFLoor(i, TowerOfDevilTools.FLOORS_PER_TOWER)) return i;
		return 1;
	}

	public TowerRewardInfo GetTowerRewardInfo(int towerID, int floor)
	{
		return Config().GetTowerRewardInfo(towerID, floor);
	}

	public List<ShardDropChance> GetListShardDropWithIndex(int dropIndex)
	{
		return Config().GetShardDrops(dropIndex);
	}

	// The tower whose floors drop the devil piece, 0 when none does.
	public int GetTowerHasShard(int shardID)
	{
		foreach (TowerRewardInfo info in Config().rewards.Values)
			foreach (ShardDropChance drop in Config().GetShardDrops(info.dropIndex))
				if (drop.shardID == shardID) return info.tower;
		return 0;
	}

	int HighestFloorUnlock(int towerID)
	{
		return TowerOfDevilTools.GetHighestFloorUnlock(towerID, Service.Get<UserData>().towerData.ToLong());
	}

	static int[] UnlockLevels()
	{
		return Service.Get<ConfigManager>().GetConstantConfig().towerUnlockLevel ?? new int[0];
	}

	static TowerOfDevilsConfig Config()
	{
		return Service.Get<ConfigManager>().GetTowerOfDevilsConfig();
	}
}
