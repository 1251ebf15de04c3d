// Makes the loaded dungeon's reward group the current one of the reward table (its group is the dungeon's id).
using strange.extensions.command.impl;
using drataTo.Utils.Core;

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
