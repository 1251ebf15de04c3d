namespace rot.net
{
    // A stack of one combine scroll as the server sends it; the collect id is the scroll id.
    public class ScrollCollectItem
    {
        public int collectId;
        public int quantity;

        public CombineScrollCollectData ToCombineScrollCollectData()
        {
            CombineScrollCollectData data = new CombineScrollCollectData();
            data.collectID = collectId;
            data.ID = collectId;
            data.quantity = quantity;
            return data;
        }
    }
}
