using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.hopscotchX;

// Hopscotch roll chances received since the player last looked at the board, counted by where they
// came from; made at start and registered.
public class HopscotchXReceiveRollChanceCacheData
{
    public readonly Dictionary<ReceiveRollChanceSource, int> received = new Dictionary<ReceiveRollChanceSource, int>();

    public HopscotchXReceiveRollChanceCacheData()
    {
        Service.Set(this);
    }

    public void Add(int quantity, ReceiveRollChanceSource source)
    {
        int count;
        received.TryGetValue(source, out count);
        received[source] = count + quantity;
    }
}
