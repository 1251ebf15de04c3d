/*
 * Records which equipment holds the gem. SetEquipmentUse stores that equipment's collect id and,
 * when asked, notifies UserCollectData's observers of a COLLECT_EQUIPMENT change; GetEquipmentUsed
 * reads the id back.
 */
using rot.main.views.collect;

// A socket gem the player owns, and the equipment it sits in (-1 for none).
public class GemCollectData : ICollectData
{
    public int collectID { get; set; }
    public int ID { get; set; }
    public CollectType collectType { get; set; }
    private int equipmentUse = -1;

    public GemCollectData()
    {
        collectType = CollectType.SOCKET_GEM;
    }

    public void SetEquipmentUse(int equipmentCollectID, bool notify)
    {
        equipmentUse = equipmentCollectID;
        // With no UserCollectData service set, the notify is skipped, but the stored value still
        // changes.
        if (notify && drataTo.Utils.Core.Service.IsSet<UserCollectData>())
        {
            drataTo.Utils.Core.Service.Get<UserCollectData>().NotifyObservers((int)UpdateType.COLLECT_EQUIPMENT);
        }
    }

    public int GetEquipmentUsed()
    {
        return equipmentUse;
    }
}
