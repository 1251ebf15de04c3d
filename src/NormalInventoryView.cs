// The hero and item screen's inventory: heroes and combine scrolls, four to a row; a saved scroll point keeps the list where it was on the next show.
using System.Collections.Generic;
using rot.main.story;
using rot.main.views.collect;

public class NormalInventoryView : AbstractInventoryView
{
	protected override void OnShowInventory(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule)
	{
	}

	public override string GetRowPath()
	{
		return "GUIPrefabs/Inventory/InventoryRowView";
	}

	protected override int GetNumChildOfRow()
	{
		return 4;
	}

	protected override InventoryType GetInventoryType()
	{
		return InventoryType.HERO_AND_SCROLL;
	}

	public void SaveScrollPoint()
	{
		isSavePoint = true;
	}
}
