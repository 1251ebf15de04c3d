namespace rot.config
{
    // One socket gem of the gem config: its kind, grade, the stat it adds and its option roll.
    public class GemStats
    {
        public int id { get; set; }
        public GemType type { get; set; }
        public int grade { get; set; }
        public int option { get; set; }
        public float optionChance { get; set; }
        public float optionValue { get; set; }
        public float optionDuration { get; set; }
        public float optionCooldown { get; set; }
        public double maxHp { get; set; }
        public double atkPW { get; set; }
        public double defPW { get; set; }
    }
}
