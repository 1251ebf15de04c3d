namespace rot.net
{
    // The two-of-a-kind event: the board, the flips the player can make, the flips gained today and
    // the scenario clears counted towards the next flip.
    public class TwoOfAKindData
    {
        public Map map = new Map();
        public int flipChance;
        public int flipChanceAcquiredToday;
        public int scenarioClear;

        public void AddFlipChance(int count)
        {
            flipChance += count;
            flipChanceAcquiredToday += count;
        }

        public void AddScenarioClear(int count)
        {
            scenarioClear += count;
        }

        public int GetScenarioClear()
        {
            return scenarioClear;
        }
    }
}
