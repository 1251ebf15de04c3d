namespace rot.config
{
    // The "HandlerConfig" table; nothing in this code base reads its entries.
    public class HandlerConfig : IConfig
    {
        public void MapValue()
        {
        }
    }
}
