namespace rot.net
{
    // A raid on one of the player's mines (id as the server numbers it); reading it claims the key
    // bonus once.
    public class MineDefenseRecord
    {
        public int id;
        public bool isClaimed;
    }
}
