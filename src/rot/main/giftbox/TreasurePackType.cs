namespace rot.main.giftbox
{
    // The special treasure packs, one row each.
    public enum TreasurePackType
    {
        Weekly,
        Monthly
    }
}
