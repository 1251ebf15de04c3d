using assets.scripts.utils.hottimesbuff;

// A hot-time buff that gives more hero drops at rate on a weekday between two hours.
public class BuffHeroDrop : IHotTimeBuff
{
    public int dayOfWeek { get; set; }
    public double fromHour { get; set; }
    public double toHour { get; set; }
    public float rate { get; set; }
    public DoubleResoucesType ResourcesType { get; set; }

    public BuffHeroDrop()
    {
        ResourcesType = DoubleResoucesType.HERO;
    }
}
