// The order in which each battle side's heroes cast their skills: entity id by skill order, per group.
using System.Collections.Generic;
using drataTo.Utils.Core;

public class SkillOrderTelvoDexager
{
	public readonly Dictionary<string, SortedDictionary<int, int>> entitiesByOrder = new Dictionary<string, SortedDictionary<int, int>>();

	public SkillOrderTelvoDexager()
	{
		Service.Set(this);
	}

	public void Add(string group, int entityId, int skillOrder)
	{
		SortedDictionary<int, int> order;
		if (!entitiesByOrder.TryGetValue(group, out order)) entitiesByOrder[group] = order = new SortedDictionary<int, int>();
		order[skillOrder] = entityId;
	}

	public void Reset()
	{
		entitiesByOrder.Clear();
	}
}
