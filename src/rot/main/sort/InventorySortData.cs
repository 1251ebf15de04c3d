namespace rot.main.sort
{
    // How to sort an inventory: the comparer, the direction, the team the inventory is shown for,
    // and a comparer applied first when set. The inventory sorts its items with it.
    public class InventorySortData : CollectDataComparer
    {
        public GroupComparer comparer;
        public SortOrder order;
        public Purpose purpose;
        public CollectDataComparer addtionalComparer;

        public InventorySortData(GroupComparer comparer, SortOrder order, Purpose purpose, CollectDataComparer addtionalComparer)
        {
            this.comparer = comparer;
            this.order = order;
            this.purpose = purpose;
            this.addtionalComparer = addtionalComparer;
        }

        /// <summary>The extra comparer decides first; ties go to the criterion, reversed when descending.</summary>
        public override int Compare(ICollectData x, ICollectData y)
        {
            int result = addtionalComparer != null ? addtionalComparer.Compare(x, y) : 0;
            if (result != 0 || comparer == null) return result;
            result = comparer.Compare(x, y);
            return order == SortOrder.DESCENDING ? -result : result;
        }
    }
}
