namespace Assets.Scripts.net.model.userdata
{
    // A log that the player's request to join a guild was accepted.
    public class JoinGuildActionLog : BaseActionLog
    {
        public JoinGuildActionLog()
        {
            action = Action.Join;
            time = RotTime.GetCurrentTimeInSeconds().ToString();
        }
    }
}
