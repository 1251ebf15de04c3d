/*
 * Holds one record for each of five running events; each field starts as a fresh empty instance
 * rather than null.
 */
using Assets.Scripts.net.model.userdata;

namespace rot.net
{
    // The player's state in the running events.
    public class EventData
    {
        public CheckInData checkInData = new CheckInData();
        public FirstTopUpData firstTopUpData = new FirstTopUpData();
        public FreeKeyData freeKeyData = new FreeKeyData();
        public ScenarioClearData scenarioClearData = new ScenarioClearData();
        public TwoOfAKindData twoOfAKindData = new TwoOfAKindData();
    }
}
