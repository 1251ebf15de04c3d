/*
 * Row for the combine grid that maps CombineInventoryItemView onto each instantiated item.
 */
using UnityEngine;

public class CombineInventoryRowView : BaseInventoryRowView
{
    protected override void OnInstantiateItem(GameObject item)
    {
        base.OnInstantiateItem(item);
        InventoryTools.MapClassValue<CombineInventoryItemView>(item);
    }
}
