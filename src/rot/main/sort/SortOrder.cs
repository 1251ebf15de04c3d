namespace rot.main.sort
{
    // Direction of an inventory sort.
    public enum SortOrder
    {
        ACCENDING,
        DESCENDING
    }
}
