// Parameter of ClaimTowerRewardSignal: the tower and floor whose reward is claimed.

public class ClaimTowerRewardParamater
{
	public int tower;
	public int floor;
}
