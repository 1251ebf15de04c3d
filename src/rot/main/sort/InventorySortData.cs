namespace rot.main.sort
{
    // How to sort an inventory: the comparer, the direction, the team the inventory is shown for,
    // and a comparer applied first when set.
    public class InventorySortData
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
    }
}
