namespace rot.config
{
    // Difficulty column of the VIP point table.
    public enum VipPointByModeDifficulty
    {
        Casual,
        Advanced,
        Legendary
    }
}
