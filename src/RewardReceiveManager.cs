// The rewards that arrived for the player while away, kept for the notice that shows them.
using System.Collections.Generic;
using drataTo.Utils.Core;

public class RewardReceiveManager
{
	public readonly List<GiftInfo> rewards = new List<GiftInfo>();

	public RewardReceiveManager()
	{
		Service.Set(this);
	}

	public List<GiftInfo> GetRewards()
	{
		return rewards;
	}
}
