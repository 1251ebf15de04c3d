// Fills an inventory view with the player's items of one kind that pass its rule, in its sort order.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.views.collect;
using strange.extensions.command.impl;

/// <summary>
/// Derives from the plain strange Command rather than BaseShowPopupCmd, since the view to fill
/// arrives in the parameter and no prefab is loaded here.
/// </summary>
public class ShowInventoryPoupCmd : Command
{
	[Inject]
	public ShowInventoryParameter parameter { get; set; }

	public override void Execute()
	{
		List<ICollectData> items = new List<ICollectData>();
		foreach (ICollectData item in Collection(Service.Get<UserCollectData>(), parameter.collectType))
		{
			// A null rule lets every item of the kind through.
			if (parameter.rule == null || parameter.rule.IsSuitableConditions(item))
			{
				items.Add(item);
			}
		}
		// With no comparer the items stay in the order the collection's Values yield them.
		if (parameter.comparer != null)
		{
			items.Sort(parameter.comparer);
		}
		parameter.view.Show(items, parameter.collectType, parameter.rule, parameter.comparer);
	}

	static IEnumerable<ICollectData> Collection(UserCollectData collect, CollectType type)
	{
		switch (type)
		{
			case CollectType.HERO: return collect.hero.Values;
			case CollectType.EQUIPMENT: return collect.equipment.Values;
			case CollectType.SHARD: return collect.shard.Values;
			case CollectType.COMBINE_SCROLL: return collect.combineScroll.Values;
			case CollectType.RELEASE_HERO_MATERIAL: return collect.releaseHeroMaterial.Values;
			case CollectType.SOCKET_GEM: return collect.socketGem.Values;
			// Any other CollectType yields an empty array, so the view is shown an empty list.
			default: return new ICollectData[0];
		}
	}
}
