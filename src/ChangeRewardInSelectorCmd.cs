// Makes a reward the one picked in the reward selector and tells the selector views.
using drataTo.Utils.Core;
using rot.main.signals;
using strange.extensions.command.impl;

public class ChangeRewardInSelectorCmd : Command
{
    [Inject]
    public int rewardId { get; set; }

    [Inject]
    public OnChangeRewardInSelectorSignal onChangeRewardInSelectorSignal { get; set; }

    public override void Execute()
    {
        Service.Get<RewardSelectorManager>().SetTargetReward(Service.Get<ConfigManager>().GetRewardSelectorConfig().GetRewardByConvertedId(rewardId).id);
        onChangeRewardInSelectorSignal.Dispatch();
    }
}
