// Makes the loaded dungeon's reward group (the dungeon's id) the reward table's current one, for the dungeon's screens and its victory reward.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

namespace rot.command
{
	public class RewardGenerationCmd : Command
	{
		[Inject]
		public int dungeonID { get; set; }

		public override void Execute()
		{
			Service.Get<ConfigManager>().GetRewardConfig().GeneratReward(dungeonID);
		}
	}
}
