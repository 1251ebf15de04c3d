// The rewards a reward selector offers, four to a row.
using System.Collections.Generic;
using rot.main.story;
using rot.main.views.collect;

public class ResourceSelectorInventoryView : AbstractInventoryView
{
	/// <summary>
	/// Left empty, so showing this inventory adds no step of its own.
	/// </summary>
	protected override void OnShowInventory(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule)
	{
	}

	public override string GetRowPath()
	{
		return "GUIPrefabs/RewardSelector/ResourceSelectorInventoryRowView";
	}

	protected override int GetNumChildOfRow()
	{
		return 4;
	}

	/// <summary>
	/// Ties this view to the selectable-resource inventory, the same kind that ResourceCollectData
	/// reports as its collect type.
	/// </summary>
	protected override InventoryType GetInventoryType()
	{
		return InventoryType.SELECTABLE_RESOURCE;
	}
}
