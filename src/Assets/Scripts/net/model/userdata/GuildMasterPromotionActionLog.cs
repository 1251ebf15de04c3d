namespace Assets.Scripts.net.model.userdata
{
    // A log that a new guild master was promoted.
    public class GuildMasterPromotionActionLog : BaseActionLog
    {
        public GuildMasterPromotionActionLog()
        {
            action = Action.PromoteGuildMaster;
            time = RotTime.GetCurrentTimeInSeconds().ToString();
        }
    }
}
