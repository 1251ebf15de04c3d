// What the inventory sorting panel sorts: where it is shown, the collection, and the rule and extra comparer.
using rot.main.views.collect;
using rot.main.story;

namespace rot.main.sort
{
	public class SetupSortingParameter
	{
		public SortingSource source;
		public CollectType collectType;
		public InventoryType inventoryType;
		public Purpose purpose;
		public IGetCollectDataRule rule;
		public CollectDataComparer addtionalComparer;
	}
}
