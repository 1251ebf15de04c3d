// The offline mode's manager; offline mode is not in this code base, so it only registers itself.
using drataTo.Utils.Core;

namespace rot.telvoDexager.offlineMode
{
	public class OfflineModeTelvoDexager
	{
		public OfflineModeTelvoDexager()
		{
			Service.Set(this);
		}
	}
}
