/*
 * Combine material inventory with three items per row from the CombineInventoryRowView prefab,
 * tagged COMBINE. Its OnShowInventory hook is empty, so AbstractInventoryView.Show does all the
 * display work.
 */
using System.Collections.Generic;
using rot.main.views.collect;
using rot.main.story;

public class CombineInventoryView : AbstractInventoryView
{
    protected override void OnShowInventory(List<ICollectData> collectData, CollectType collectType,
        IGetCollectDataRule rule)
    {
    }

    public override string GetRowPath()
    {
        return "GUIPrefabs/Inventory/CombineInventoryRowView";
    }

    protected override int GetNumChildOfRow()
    {
        return 3;
    }

    protected override InventoryType GetInventoryType()
    {
        return InventoryType.COMBINE;
    }
}
