// Parameter of the signal of the same feature; its popup, absent from this code base, would read it, and nothing here builds one.

namespace rot.main.signals
{
	public class ShowUpgradeSuccessParameter
	{
	}
}
