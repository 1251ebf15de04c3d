// The devil pieces of a tower: the shards the player holds, five to a row.
using System.Collections.Generic;
using rot.main.story;
using rot.main.views.collect;

public class DevilPieceInventoryView : AbstractInventoryView
{
	protected override void OnShowInventory(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule)
	{
	}

	public override string GetRowPath()
	{
		return "GUIPrefabs/Inventory/DevilPieceInventoryRowView";
	}

	protected override int GetNumChildOfRow()
	{
		return 5;
	}

	protected override InventoryType GetInventoryType()
	{
		return InventoryType.DEVIL_PIECE;
	}
}
