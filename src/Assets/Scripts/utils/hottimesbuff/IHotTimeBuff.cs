/*
 * Describes a time-window buff: a day of week, a from/to hour range, a rate and a resource type.
 */
namespace assets.scripts.utils.hottimesbuff
{
    public interface IHotTimeBuff
    {
        int dayOfWeek { get; set; }
        double fromHour { get; set; }
        double toHour { get; set; }
        float rate { get; set; }
        DoubleResoucesType ResourcesType { get; set; }
    }
}
