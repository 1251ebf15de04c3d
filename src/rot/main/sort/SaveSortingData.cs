namespace rot.main.sort
{
    // The sort a screen last used: the comparer chosen and the direction.
    public class SaveSortingData
    {
        public GroupComparer comparer;
        public SortOrder order;

        public SaveSortingData(GroupComparer comparer, SortOrder order)
        {
            this.comparer = comparer;
            this.order = order;
        }
    }
}
