// Parameter of the two-of-a-kind receive popup: the item won and what runs on close.
using rot.net.model;

namespace rot.main.signals
{
	public class ShowTOAKReceivePopupParameters
	{
		public ItemInfo itemInfo;
		public EventDelegate callback;

		public ShowTOAKReceivePopupParameters(ItemInfo itemInfo, EventDelegate callback)
		{
			this.itemInfo = itemInfo;
			this.callback = callback;
		}
	}
}
