namespace rot.net
{
    // An equipment as it was generated: its config id, quality, and the bonus stats it rolled
    // (names and values in the order they show).
    public class EquipmentConfigId
    {
        public int id;
        public int quality;
        public string[] bonusStats = new string[0];
        public double[] bonusValues = new double[0];

        public EquipmentConfigId()
        {
        }

        public EquipmentConfigId(int id)
        {
            this.id = id;
        }

        public string[] GetBonusStats()
        {
            return bonusStats;
        }
    }
}
