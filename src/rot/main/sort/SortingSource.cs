namespace rot.main.sort
{
    // The screen an inventory sort belongs to; each keeps its own choice.
    public enum SortingSource
    {
        INVENTORY,
        ARENA_FORMATION_POPUP
    }
}
