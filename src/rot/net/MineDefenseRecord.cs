namespace rot.net
{
    // A raid on one of the player's mines; reading it claims the key bonus once.
    public class MineDefenseRecord
    {
        public bool isClaimed;
    }
}
