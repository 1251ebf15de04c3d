using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.views.collect;

// A hero the player owns: its collect id, config id, level, exp, enchant and the collect ids of
// the equipment in its five slots (0 is an empty slot).
public class HeroCollectData : ICollectData
{
    public int collectID { get; set; }
    public int ID { get; set; }
    public CollectType collectType { get; set; }
    public int lv;
    public int exp;
    public int enchantLv;
    public bool locked;
    public int[] equipmentIDs = new int[5];

    public HeroCollectData()
    {
        collectType = CollectType.HERO;
        lv = 1;
    }

    public HeroData GetHeroData()
    {
        List<EquipmentData> equipments = new List<EquipmentData>();
        UserCollectData collect = Service.IsSet<UserCollectData>() ? Service.Get<UserCollectData>() : null;
        for (int i = 0; collect != null && i < equipmentIDs.Length; i++)
        {
            EquipmentCollectData equipment = equipmentIDs[i] == 0 ? null : collect.GetEquipmentCollectData(equipmentIDs[i]);
            if (equipment != null)
            {
                equipments.Add(equipment.GetEquipmentData());
            }
        }
        HeroData data = new HeroData(ID, lv, enchantLv, equipments);
        data.collectID = collectID;
        data.exp = exp;
        return data;
    }
}
