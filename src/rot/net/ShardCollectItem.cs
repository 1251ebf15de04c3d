namespace rot.net
{
    // A stack of one devil piece as the server sends it; the collect id is the piece id.
    public class ShardCollectItem
    {
        public int collectId;
        public int quantity;

        public ShardCollectData ToShardCollectData()
        {
            ShardCollectData data = new ShardCollectData();
            data.collectID = collectId;
            data.ID = collectId;
            data.quantities = quantity;
            return data;
        }
    }
}
