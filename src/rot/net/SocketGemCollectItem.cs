namespace rot.net
{
    // An owned socket gem as the server sends it.
    public class SocketGemCollectItem
    {
        public int collectId;
        public int configId;

        public GemCollectData ToCollectData()
        {
            GemCollectData data = new GemCollectData();
            data.collectID = collectId;
            data.ID = configId;
            return data;
        }
    }
}
