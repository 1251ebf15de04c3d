// Claims on the server the achievement whose reward the player collected.
using rot.net;
using strange.extensions.command.impl;

public class AchievementRewardReceivedCmd : Command
{
    [Inject]
    public int achievementId { get; set; }

    [Inject]
    public ROTConnector connector { get; set; }

    public override void Execute()
    {
        connector.SendAchievementClaimRequest(achievementId);
    }
}
