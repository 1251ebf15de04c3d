namespace rot.net
{
    // The arena's key stack.
    public class ArenaKeyData : KeyData
    {
    }
}
