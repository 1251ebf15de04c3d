// Parameter of SorInventoryWithCustomRule: a rule and comparer that replace the panel's own when not null.
using rot.main.story;

namespace rot.main.sort
{
	public class SortInventoryCustomParameter
	{
		public IGetCollectDataRule rule;
		public CollectDataComparer comparer;

		public SortInventoryCustomParameter(IGetCollectDataRule rule, CollectDataComparer comparer)
		{
			this.rule = rule;
			this.comparer = comparer;
		}
	}
}
