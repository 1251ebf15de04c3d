// A row of an inventory: one card per item of its slice, made from the item prefab as needed.
using System.Collections.Generic;
using UnityEngine;

public class BaseInventoryRowView : MonoBehaviour
{
	readonly List<BaseInventoryItemView> items = new List<BaseInventoryItemView>();

	protected virtual string GetItemAssetPath()
	{
		return "GUIPrefabs/Inventory/InventoryItem";
	}

	// Runs on each card right after it is made, before it is shown; rows give it their own item view here.
	protected virtual void OnInstantiateItem(GameObject item)
	{
	}

	public void Show(List<ICollectData> rowData)
	{
		while (items.Count < rowData.Count)
		{
			GameObject item = NGUITools.AddChild(gameObject, Resources.Load<GameObject>(GetItemAssetPath()));
			OnInstantiateItem(item);
			items.Add(item.GetComponent<BaseInventoryItemView>());
		}
		for (int i = 0; i < items.Count; i++)
		{
			NGUITools.SetActive(items[i].gameObject, i < rowData.Count);
			if (i < rowData.Count)
			{
				items[i].Show(rowData[i]);
			}
		}
	}
}
