using rot.main.views.collect;

namespace rot.main.sort
{
    // A sort criterion offered by an inventory's sort tabs: the kind of item it sorts and the
    // localization key of its tab. This one orders by the item's config id; other criteria
    // override Compare.
    [System.Serializable]
    public class GroupComparer : CollectDataComparer
    {
        public CollectType collectType;
        public string localizeKey = string.Empty;

        public override int Compare(ICollectData x, ICollectData y)
        {
            return x.ID.CompareTo(y.ID);
        }
    }
}
