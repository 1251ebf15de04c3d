namespace rot.main.starchest
{
    // A star chest is locked until enough stars, then unlocked, then claimed.
    public enum StarChestStatus
    {
        LOCK,
        UNLOCK,
        CLAIMED
    }
}
