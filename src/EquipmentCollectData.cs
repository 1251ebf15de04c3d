using rot.main.views.collect;
using rot.net;

// An equipment the player owns: what it was generated as, its enhance level, the hero wearing it
// (-1 for none) and its gem sockets (each holds a gem collect id, 0 when empty).
public class EquipmentCollectData : ICollectData
{
    public int collectID { get; set; }
    public int ID { get; set; }
    public CollectType collectType { get; set; }
    public int enhanceLv;
    public EquipmentConfigId configId;
    public int[] sockets = new int[0];
    private int heroUse = -1;

    public EquipmentCollectData()
    {
        collectType = CollectType.EQUIPMENT;
    }

    /// <summary>Makes this a display-only equipment of the given config id.</summary>
    public void SetCustomConfigId(int id)
    {
        ID = id;
        configId = new EquipmentConfigId(id);
    }

    public EquipmentData GetEquipmentData()
    {
        return new EquipmentData(configId, collectID, enhanceLv);
    }

    public void SetHeroUse(int heroCollectID, bool notify)
    {
        heroUse = heroCollectID;
        if (notify && drataTo.Utils.Core.Service.IsSet<UserCollectData>())
        {
            drataTo.Utils.Core.Service.Get<UserCollectData>().NotifyObservers((int)UpdateType.EQUIP_EQUIPMENT);
        }
    }

    public int GetCurrentHeroUse()
    {
        return heroUse;
    }

    public bool HasSocket(int socket)
    {
        return socket >= 0 && socket < sockets.Length;
    }

    public bool HasGem()
    {
        for (int i = 0; i < sockets.Length; i++)
        {
            if (sockets[i] > 0)
            {
                return true;
            }
        }
        return false;
    }

    public int GetCurrentGemAdded(int socket)
    {
        return HasSocket(socket) ? sockets[socket] : 0;
    }
}
