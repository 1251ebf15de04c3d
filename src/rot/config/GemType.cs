namespace rot.config
{
    // Socket gem kinds.
    public enum GemType
    {
        Attack,
        Defense,
        Support
    }
}
