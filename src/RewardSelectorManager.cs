// The reward the player picked in a reward selector (its reward id), empty while none is.
using drataTo.Utils.Core;

public class RewardSelectorManager
{
	public string targetReward = string.Empty;

	public RewardSelectorManager()
	{
		Service.Set(this);
	}

	public string GetTargetReward()
	{
		return targetReward;
	}

	public void SetTargetReward(string rewardId)
	{
		targetReward = rewardId;
	}

	public void ResetTargetReward()
	{
		targetReward = string.Empty;
	}
}
