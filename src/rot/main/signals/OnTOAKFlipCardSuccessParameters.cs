// Parameter of OnTOAKFlipCardSuccessSignal: the revealed card and what runs when it has turned.
using rot.net;

namespace rot.main.signals
{
	public class OnTOAKFlipCardSuccessParameters
	{
		public MapItem mapItem;
		public EventDelegate callbackFlipDone;

		public OnTOAKFlipCardSuccessParameters(MapItem mapItem, EventDelegate callbackFlipDone)
		{
			this.mapItem = mapItem;
			this.callbackFlipDone = callbackFlipDone;
		}
	}
}
