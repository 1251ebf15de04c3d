// Applies an achievement state the server reported to the achievement lists.
using drataTo.Utils.Core;
using rot.main.signals;
using strange.extensions.command.impl;

public class AchievementServerRespondCmd : Command
{
    [Inject]
    public AchievementData data { get; set; }

    public override void Execute()
    {
        Service.Get<ConfigManager>().GetAchievementConfig().UpdateAchievementData(data);
    }
}
