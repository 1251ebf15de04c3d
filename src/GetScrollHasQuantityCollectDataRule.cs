// The inventory rule for selling scrolls: only stacks that still hold a scroll.
using rot.main.story;

public class GetScrollHasQuantityCollectDataRule : IGetCollectDataRule
{
	public bool IsSuitableConditions(ICollectData collectData)
	{
		CombineScrollCollectData scroll = collectData as CombineScrollCollectData;
		return scroll != null && scroll.quantity > 0;
	}
}
