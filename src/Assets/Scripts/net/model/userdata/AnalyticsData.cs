namespace Assets.Scripts.net.model.userdata
{
    // The analytics group the server put the player in.
    public class AnalyticsData
    {
        public string groupName;
    }
}
