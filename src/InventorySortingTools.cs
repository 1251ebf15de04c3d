using System.Collections.Generic;
using rot.main.sort;
using rot.main.views.collect;
using UnityEngine;

// The sort criteria the inventories offer, each for one kind of item: the build's asset holds one
// for the heroes, which the team formation's sorting panel starts with.
public class InventorySortingTools : MonoBehaviour
{
    public GroupComparer[] groupComparers = { new GroupComparer { collectType = CollectType.HERO } };

    /// <summary>The criteria for the kind, in the asset's order (the first is the default).</summary>
    public List<GroupComparer> GetGroupComparerByCollectType(CollectType type)
    {
        List<GroupComparer> list = new List<GroupComparer>();
        foreach (GroupComparer comparer in groupComparers)
        {
            if (comparer.collectType == type) list.Add(comparer);
        }
        return list;
    }
}
