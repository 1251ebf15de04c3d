// Fills the achievement lists with the state of every achievement in the user's data.
using drataTo.Utils.Core;
using rot.config;
using rot.net;
using strange.extensions.command.impl;

public class PopulateAchievementFromUserDataCommand : Command
{
    [Inject]
    public AchievementData userAchievements { get; set; }

    public override void Execute()
    {
        AchievementConfig config = Service.Get<ConfigManager>().GetAchievementConfig();
        foreach (AchievementProgress progress in userAchievements.achievementProgresses)
        {
            // achievementId must be decimal text; int.Parse throws otherwise and ends the loop,
            // with earlier achievements already updated.
            int id = int.Parse(progress.achievementId);
            var state = new AchievementStateDefinition(progress.progress, id, progress.isUnlocked, progress.isClaimed, config).define();
            // Fully qualified because the unqualified AchievementData here names the injected user
            // data type; the state enum goes in as its int, with the raw progress.
            config.UpdateAchievementData(new rot.main.signals.AchievementData(id, (int)state, progress));
        }
    }
}
