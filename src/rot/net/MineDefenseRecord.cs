namespace rot.net
{
    // A raid on one of the player's mines, kept until it is read.
    public class MineDefenseRecord
    {
        public int id;
        public int mineId;
        public string attackerName;
        public bool win;
        public bool isRead;
    }
}
