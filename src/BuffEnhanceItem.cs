using assets.scripts.utils.hottimesbuff;

// A hot-time buff that gives better equipment enhance at rate on a weekday between two hours.
public class BuffEnhanceItem : IHotTimeBuff
{
    public int dayOfWeek { get; set; }
    public double fromHour { get; set; }
    public double toHour { get; set; }
    public float rate { get; set; }
    public DoubleResoucesType ResourcesType { get; set; }

    public BuffEnhanceItem()
    {
        ResourcesType = DoubleResoucesType.ITEM_ENHANCE;
    }
}
