/*
 * Asks to empty one equipment slot of a collected hero. Unlike the equip request, no equipment id
 * is sent.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // Taking an equipment off a hero: heroCollectId, slot.
    public class SendHeroUnequipItem : BaseReq
    {
        public int heroCollectId;
        public EquipmentSlot slot;

        public SendHeroUnequipItem(int heroCollectId, EquipmentSlot slot) : base(CmdId.HERO_UNEQUIP_ITEM.ToString())
        {
            this.heroCollectId = heroCollectId;
            this.slot = slot;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("heroCollectId", heroCollectId);
            // The slot goes out as the EquipmentSlot member's numeric value, not its name.
            param.PutInt("slot", (int)slot);
            return param;
        }
    }
}
