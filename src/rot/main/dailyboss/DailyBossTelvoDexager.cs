// The daily boss mode's manager; the daily boss screens are not in this code base, so it only registers itself.
using drataTo.Utils.Core;

namespace rot.main.dailyboss
{
	public class DailyBossTelvoDexager
	{
		public DailyBossTelvoDexager()
		{
			Service.Set(this);
		}
	}
}
