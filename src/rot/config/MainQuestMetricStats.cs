namespace rot.config
{
    // A main-quest metric and the quest properties it advances.
    public class MainQuestMetricStats
    {
        public int id { get; set; }
        public int[] propertyIds { get; set; }
    }
}
