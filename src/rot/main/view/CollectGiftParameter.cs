// Parameter of ShowCollectGiftPopupSignal: the gifts and the texts and close callback of the popup.
using System.Collections.Generic;

namespace rot.main.view
{
	public class CollectGiftParameter
	{
		public List<GiftInfo> gifts;
		public string title;
		public string description;
		public EventDelegate onClose;
		public bool sentToMail;

		public CollectGiftParameter(List<GiftInfo> gifts, string title, string description = null, EventDelegate onClose = null, bool sentToMail = false)
		{
			this.gifts = gifts;
			this.title = title;
			this.description = description;
			this.onClose = onClose;
			this.sentToMail = sentToMail;
		}
	}
}
