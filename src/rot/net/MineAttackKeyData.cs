namespace rot.net
{
    // The key stack for attacking mines.
    public class MineAttackKeyData : KeyData
    {
    }
}
