namespace rot.net
{
    // The player's mining state: the raids on their mines.
    public class MiningData
    {
        public MineDefenseRecord[] defenseRecords = new MineDefenseRecord[0];
    }
}
