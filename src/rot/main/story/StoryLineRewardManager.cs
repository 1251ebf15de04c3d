// The rewards of a story dungeon's first clear, kept until the story popup shows them.
using System.Collections.Generic;
using drataTo.Utils.Core;

namespace rot.main.story
{
	public class StoryLineRewardManager
	{
		List<GiftInfo> rewards = new List<GiftInfo>();

		public StoryLineRewardManager()
		{
			Service.Set(this);
		}

		public void SetStoryLineReward(List<GiftInfo> gifts)
		{
			rewards = gifts;
		}

		public List<GiftInfo> GetRewards()
		{
			return rewards;
		}
	}
}
