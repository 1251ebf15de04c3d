namespace rot.main.releaseNewHero
{
    // A material of the release-new-heroes event.
    public class ReleaseNewHeroMaterialInfo
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
