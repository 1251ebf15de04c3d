namespace rot.net
{
    // A stack of one release-new-heroes material as the server sends it.
    public class MaterialCollectItem
    {
        public int collectId;
        public int configId;
        public int quantity;

        public ReleaseNewHeroMaterialCollectData ToCollectData()
        {
            ReleaseNewHeroMaterialCollectData data = new ReleaseNewHeroMaterialCollectData(configId, collectId);
            data.quantity = quantity;
            return data;
        }
    }
}
