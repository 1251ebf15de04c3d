// Reads the tower progress the server packs into one number: two decimal digits a tower, tower 1
// lowest, each the highest floor cleared there.
public static class TowerOfDevilTools
{
	public const int FLOORS_PER_TOWER = 25;

	public static int GetHighestFloorCleared(int towerID, long packedFloors)
	{
		for (int i = 1; i < towerID; i++) packedFloors /= 100;
		return (int)(packedFloors % 100);
	}

	// The floor after the highest cleared one, at most the last floor.
	public static int GetHighestFloorUnlock(int towerID, long packedFloors)
	{
		return System.Math.Min(GetHighestFloorCleared(towerID, packedFloors) + 1, FLOORS_PER_TOWER);
	}
}
