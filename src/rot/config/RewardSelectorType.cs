namespace rot.config
{
    // What a reward selector lets the player choose from (the config names it).
    public enum RewardSelectorType
    {
        Resource,
        Hero,
        Equipment
    }
}
