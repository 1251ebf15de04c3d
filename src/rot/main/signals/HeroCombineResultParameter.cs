// Parameter of ShowHeroCombineResultPopupSignal: the combined hero and what runs when the popup closes.

namespace rot.main.signals
{
	public class HeroCombineResultParameter
	{
		public int heroConfigId;
		public EventDelegate onClose;

		public HeroCombineResultParameter(int heroConfigId, EventDelegate onClose)
		{
			this.heroConfigId = heroConfigId;
			this.onClose = onClose;
		}
	}
}
