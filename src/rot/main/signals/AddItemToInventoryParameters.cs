// Parameter of AddItemToInventorySignal: the item, a flag its dispatchers set, and why it was given.
using rot.net.model;

namespace rot.main.signals
{
	public class AddItemToInventoryParameters
	{
		public ItemInfo itemInfo;
		public bool notify;
		public Reasons reason;

		public AddItemToInventoryParameters(ItemInfo itemInfo, bool notify, Reasons reason)
		{
			this.itemInfo = itemInfo;
			this.notify = notify;
			this.reason = reason;
		}
	}
}
