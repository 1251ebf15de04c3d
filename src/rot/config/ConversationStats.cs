namespace rot.config
{
    // One line of a main-quest dialog: who speaks (their portrait number) and what.
    public class ConversationStats
    {
        public int id { get; set; }
        public int character { get; set; }
        public string localizationCharName { get; set; }
        public string localizationDialog { get; set; }
    }
}
