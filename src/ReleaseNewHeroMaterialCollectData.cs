/*
 * The parameterless constructor sets the collect type and the id constructor chains to it, so both
 * leave it as RELEASE_HERO_MATERIAL; quantity starts at zero.
 */
using rot.main.views.collect;

// A stack of one material of the release-new-heroes event.
public class ReleaseNewHeroMaterialCollectData : ICollectData
{
    public int collectID { get; set; }
    public int ID { get; set; }
    public CollectType collectType { get; set; }
    public int quantity;

    public ReleaseNewHeroMaterialCollectData()
    {
        collectType = CollectType.RELEASE_HERO_MATERIAL;
    }

    public ReleaseNewHeroMaterialCollectData(int id, int collectID) : this()
    {
        ID = id;
        this.collectID = collectID;
    }
}
