// A preview wheel of what a chest may give: its item views show the chest's entries of one kind in turn, a step every interval.
using System.Collections.Generic;
using rot.config;
using UnityEngine;

public class ChestShopAutoScrollList : MonoBehaviour
{
	public ChestshopRandomItemView[] itemViews;
	public float interval = 0.2f;

	readonly List<ChestItemConfigInfo> items = new List<ChestItemConfigInfo>();
	int count;
	int first;
	float elapsed;

	// count: how many item views show at once. HERO takes the chest's heroes, any other type the rest.
	public void Init(int count, Dictionary<string, ChestItemConfigInfo> chestItems, GiftType type)
	{
		items.Clear();
		foreach (ChestItemConfigInfo info in chestItems.Values)
		{
			if ((info.type == "Hero") == (type == GiftType.HERO)) items.Add(info);
		}
		this.count = Mathf.Min(count, itemViews.Length);
		for (int i = 0; i < itemViews.Length; i++)
		{
			NGUITools.SetActive(itemViews[i].gameObject, i < this.count && items.Count > 0);
		}
		first = 0;
		elapsed = 0f;
		Refresh();
	}

	public void OnUpdate(float deltaTime)
	{
		elapsed += deltaTime;
		if (elapsed < interval || items.Count == 0) return;
		elapsed -= interval;
		first = (first + 1) % items.Count;
		Refresh();
	}

	void Refresh()
	{
		if (items.Count == 0) return;
		for (int i = 0; i < count; i++)
		{
			itemViews[i].Show(items[(first + i) % items.Count]);
		}
	}
}
