namespace Assets.Scripts.net.model.userdata
{
    // A log that a member was kicked.
    public class KickActionLog : BaseActionLog
    {
        public KickActionLog()
        {
            action = Action.Kick;
            time = RotTime.GetCurrentTimeInSeconds().ToString();
        }
    }
}
