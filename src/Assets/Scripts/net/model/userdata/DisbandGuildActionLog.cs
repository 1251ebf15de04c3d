namespace Assets.Scripts.net.model.userdata
{
    // A log that the guild was disbanded.
    public class DisbandGuildActionLog : BaseActionLog
    {
        public DisbandGuildActionLog()
        {
            action = Action.Disband;
            time = RotTime.GetCurrentTimeInSeconds().ToString();
        }
    }
}
