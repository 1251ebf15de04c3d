using rot.main.views.collect;
using rot.net.model;

// A reward a selector offers, shown as an inventory card: the item kind and how many.
public class ResourceCollectData : ICollectData
{
    public int collectID { get; set; }
    public int ID { get; set; }
    public CollectType collectType { get; set; }
    public ItemInfo.Type type;
    public int quantity;

    public ResourceCollectData()
    {
        collectType = CollectType.SELECTABLE_RESOURCE;
    }
}
