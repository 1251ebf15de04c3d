using System.Collections.Generic;

namespace rot.net.analytics
{
    // An analytics event the game tracks (SendTrackSignal hands it to the analytics wrapper): its
    // name and values.
    public class TrackingData
    {
        public string eventName;
        public Dictionary<string, object> values = new Dictionary<string, object>();

        public TrackingData(string eventName)
        {
            this.eventName = eventName;
        }
    }
}
