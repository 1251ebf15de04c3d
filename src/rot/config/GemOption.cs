namespace rot.config
{
    // A gem option: the script that runs it and how its value shows.
    public class GemOption
    {
        public int id { get; set; }
        public string script { get; set; }
        public string localizationKey { get; set; }
        public int multiple { get; set; }
    }
}
