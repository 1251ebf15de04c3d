/*
 * Asks to put one collected equipment into one slot of a collected hero, and all three values are
 * sent as ints on top of the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // Putting an equipment on a hero: heroCollectId, slot, equipmentCollectId.
    public class SendHeroEquipItem : BaseReq
    {
        public int heroCollectId;
        public EquipmentSlot slot;
        public int equipmentCollectId;

        public SendHeroEquipItem(int heroCollectId, EquipmentSlot slot, int equipmentCollectId) : base(CmdId.HERO_EQUIP_ITEM.ToString())
        {
            this.heroCollectId = heroCollectId;
            this.slot = slot;
            this.equipmentCollectId = equipmentCollectId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("heroCollectId", heroCollectId);
            // The slot is cast to int, so what is sent is the EquipmentSlot member's numeric
            // value, not its name.
            param.PutInt("slot", (int)slot);
            param.PutInt("equipmentCollectId", equipmentCollectId);
            return param;
        }
    }
}
