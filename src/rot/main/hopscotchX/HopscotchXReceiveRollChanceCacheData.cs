// The dice rolls received since the player last looked at the board, counted by where they came from.
using System.Collections.Generic;
using drataTo.Utils.Core;

namespace rot.main.hopscotchX
{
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
}
