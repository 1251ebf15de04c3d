/*
 * Devil shard row that loads its items from the DevilPieceInventoryItem prefab.
 */
using UnityEngine;
public class DevilPieceInventoryRowView : BaseInventoryRowView
{
    protected override string GetItemAssetPath()
    {
        return "GUIPrefabs/Inventory/DevilPieceInventoryItem";
    }
}
