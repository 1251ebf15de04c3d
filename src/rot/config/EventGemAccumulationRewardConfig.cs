namespace rot.config
{
    // The "EventGemAccumulationRewardConfig" table; nothing in this code base reads its entries.
    public class EventGemAccumulationRewardConfig : IConfig
    {
        public void MapValue()
        {
        }
    }
}
