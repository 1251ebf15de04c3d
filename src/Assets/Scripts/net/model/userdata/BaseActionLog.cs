namespace Assets.Scripts.net.model.userdata
{
    // One line of a guild's activity log: who did what to whom, and when (seconds, as text).
    public class BaseActionLog
    {
        public Action action;
        public string subjectExtras;
        public string objectExtras;
        public string extras;
        public string time;
    }
}
