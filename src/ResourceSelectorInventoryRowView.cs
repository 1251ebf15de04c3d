// A row of a reward selector's rewards, in the selector's own item cards.
public class ResourceSelectorInventoryRowView : BaseInventoryRowView
{
	protected override string GetItemAssetPath()
	{
		return "GUIPrefabs/RewardSelector/ResourceSelectorInventoryItemView";
	}
}
