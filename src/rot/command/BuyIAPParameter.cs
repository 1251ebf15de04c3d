// Parameter of BuyIAPSignal: the store product and where the purchase started.
using rot.net.model.send;

namespace rot.command
{
	public class BuyIAPParameter
	{
		public string sku;
		public IapActionSource source;

		public BuyIAPParameter(string sku, IapActionSource source)
		{
			this.sku = sku;
			this.source = source;
		}
	}
}
