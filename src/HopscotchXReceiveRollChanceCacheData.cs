using drataTo.Utils.Core;

// Hopscotch roll chances received while the event screen is closed; made at start and registered, nothing in this code base reads it yet.
public class HopscotchXReceiveRollChanceCacheData
{
    public HopscotchXReceiveRollChanceCacheData()
    {
        Service.Set(this);
    }
}
