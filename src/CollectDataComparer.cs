using System.Collections.Generic;

// An order of the player's collected items (heroes, equipment, scrolls, ...): the inventory views
// sort their list with one.
public abstract class CollectDataComparer : IComparer<ICollectData>
{
    public abstract int Compare(ICollectData x, ICollectData y);
}
