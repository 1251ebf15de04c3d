/*
 * Row for the combine scroll grid that maps CombineScrollInventoryItemView onto each created item.
 */
using UnityEngine;

public class CombineScrollInventoryRowView : BaseInventoryRowView
{
    protected override void OnInstantiateItem(GameObject item)
    {
        base.OnInstantiateItem(item);
        InventoryTools.MapClassValue<CombineScrollInventoryItemView>(item);
    }
}
