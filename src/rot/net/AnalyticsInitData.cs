namespace rot.net
{
    // The analytics ids and group the server gives after sign-in.
    public class AnalyticsInitData
    {
        public string gaTrackingId;
        public string uaTrackingId;
        public string groupName;
    }
}
