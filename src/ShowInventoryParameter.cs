// Parameter of ShowInventoryPopupSignal: the inventory view to fill, what it lists and how it filters and sorts.
using rot.main.views.collect;
using rot.main.story;

public class ShowInventoryParameter
{
	public AbstractInventoryView view;
	public CollectType collectType;
	public InventoryType inventoryType;
	public IGetCollectDataRule rule;
	public CollectDataComparer comparer;

	public ShowInventoryParameter(AbstractInventoryView view, CollectType collectType, InventoryType inventoryType, IGetCollectDataRule rule, CollectDataComparer comparer)
	{
		this.view = view;
		this.collectType = collectType;
		this.inventoryType = inventoryType;
		this.rule = rule;
		this.comparer = comparer;
	}
}
