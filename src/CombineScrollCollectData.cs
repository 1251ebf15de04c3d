using drataTo.Utils.Core;
using rot.main.views.collect;

// A stack of one combine scroll; scrolls are counted, so the collect id is the scroll's id.
public class CombineScrollCollectData : ICollectData
{
    public int collectID { get; set; }
    public int ID { get; set; }
    public CollectType collectType { get; set; }
    public int quantity;

    public CombineScrollCollectData()
    {
        collectType = CollectType.COMBINE_SCROLL;
    }

    public CombineScrollInfo GetScrollInfo()
    {
        return Service.Get<ConfigManager>().GetCombineScrollConfig().GetCombineScrollInfo(ID);
    }
}
