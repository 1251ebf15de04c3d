/*
 * Combine scroll inventory with four items per row from the CombineScrollInventoryRowView prefab,
 * tagged COMBINE_SCROLL. The empty OnShowInventory leaves all display to AbstractInventoryView.
 */
using System.Collections.Generic;
using rot.main.views.collect;
using rot.main.story;

public class CombineScrollInventoryView : AbstractInventoryView
{
    protected override void OnShowInventory(List<ICollectData> collectData, CollectType collectType,
        IGetCollectDataRule rule)
    {
    }

    public override string GetRowPath()
    {
        return "GUIPrefabs/Inventory/CombineScrollInventoryRowView";
    }

    protected override int GetNumChildOfRow()
    {
        return 4;
    }

    protected override InventoryType GetInventoryType()
    {
        return InventoryType.COMBINE_SCROLL;
    }
}
