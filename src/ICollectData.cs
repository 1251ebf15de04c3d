/*
 * Contract for a collectible entry: its collect id, its own ID and its CollectType, all settable.
 */
using rot.main.views.collect;
public interface ICollectData
{
    int collectID { get; set; }
    int ID { get; set; }
    CollectType collectType { get; set; }
}
