namespace rot.main.hopscotchX
{
    // The "EventHopscotchx" table; nothing in this code base reads its entries.
    public class HopscotchXConfig : IConfig
    {
        public void MapValue()
        {
        }
    }
}
